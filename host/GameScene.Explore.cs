// The scene builder, part of the "Game" scene: the objects, panels and buttons of exploring a country: world map, travel, the card game, explorer levels, collection, unlocking countries,
// with their components and references. It holds no game logic.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class GameScene
{
	static void BuildExplore(GameManager manager, Transform hud, Transform prefabs)
	{
	}
}
