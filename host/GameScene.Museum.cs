// The scene builder, part of the "Game" scene: the objects, panels and buttons of the museum jobs: time away, taps and visitors, rooms, building, upgrades, downstairs,
// with their components and references. It holds no game logic.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class GameScene
{
	static void BuildMuseum(GameManager manager, Transform hud, Transform prefabs)
	{
	}
}
