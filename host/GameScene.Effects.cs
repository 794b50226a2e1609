// The scene builder, part of the "Game" scene: the objects, panels and buttons of the effects and UI extensions that the Game scene holds,
// with their components and references. It holds no game logic.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class GameScene
{
	static void BuildEffects(GameManager manager, Transform hud, Transform prefabs)
	{
	}
}
