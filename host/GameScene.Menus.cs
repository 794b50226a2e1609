// The scene builder, part of the "Game" scene: the objects, panels and buttons of menus, settings and services: tutorial, panels, stats, artifact browser, avatar, sound, notifications, sign-in, share, analytics, localisation, music,
// with their components and references. It holds no game logic.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class GameScene
{
	static void BuildMenus(GameManager manager, Transform hud, Transform prefabs)
	{
	}
}
