// The scene builder, part of the "Game" scene: the objects, panels and buttons of research, shops and mini-games: mag glass, nodes, loot crate, swap shop, wheel, slots, exchange, coin rush, statue, town cave,
// with their components and references. It holds no game logic.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class GameScene
{
	static void BuildResearch(GameManager manager, Transform hud, Transform prefabs)
	{
	}
}
