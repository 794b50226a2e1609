// The scene builder, part of the "Game" scene: the objects, panels and buttons of visits, events and quests: burglar, investor, celebrity, seasonal event, dog quest, temple quest, secret islands,
// with their components and references. It holds no game logic.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class GameScene
{
	static void BuildVisits(GameManager manager, Transform hud, Transform prefabs)
	{
	}
}
