// The scene builder, part of the "Game" scene: the objects, panels and buttons of research, shops and mini-games: mag glass, nodes, loot crate, swap shop, wheel, slots, exchange, coin rush, statue, town cave,
// with their components and references. It holds no game logic.
using System;
using System.Collections.Generic;
using System.Linq;
using EnergyBarToolkit;
using UnityEngine;
using UnityEngine.UI;

public static partial class GameScene
{
	/// <summary>
	/// Builds the research lab, the shops and the mini-games with their starting numbers, and hides
	/// their messages through ErrorText.
	/// </summary>
	static void BuildResearch(GameManager manager, Transform hud, Transform prefabs)
	{
		GameObject gm = manager.gameObject;
		// The mag glass takes this GameManager SampleTimer, and the loot crate added below sits
		// beside it.
		var timer = gm.GetComponent<SampleTimer>();

		// The research lab: mag-glass upgrades, the machine that holds the power node, the node bench.
		Transform lab = Make("ResearchLab", hud).transform;
		var mag = Make("MagGlass", lab, typeof(MagGlassHandler)).GetComponent<MagGlassHandler>();
		mag.ST = timer;
		// Six two-number cost pairs, one for each of the mag-info entries in order.
		mag.RareCost = new[] { 5000f, 5f };
		mag.LegeCost = new[] { 20000f, 10f };
		mag.MegaCost = new[] { 100000f, 20f };
		mag.NodeCost = new[] { 10000f, 5f };
		mag.GemCost = new[] { 50000f, 10f };
		mag.TokenCost = new[] { 50000f, 10f };
		// Seven buy buttons and seven activate buttons, with every activate button hidden at the
		// start.
		mag.BuyButtons = Enumerable.Range(0, 7).Select(i => Make("Buy" + i, lab, typeof(Image), typeof(Button))).ToArray();
		mag.ActivateButtons = Enumerable.Range(0, 7).Select(i => Make("Activate" + i, lab, typeof(Image), typeof(Button))).ToArray();
		foreach (GameObject activate in mag.ActivateButtons) activate.SetActive(false);
		// The timer text is nested two levels down: MagTimerPanel, then Frame.
		mag.Timer = Make("MagTimer", Make("Frame", Make("MagTimerPanel", lab).transform).transform, typeof(Text)).GetComponent<Text>();
		mag.NoPowerNodeInserted = ErrorText("NoPowerNodeInserted", lab);
		mag.NotEnoughBlueprints = ErrorText("NotEnoughBlueprints", lab);
		GameObject info = Make("MagInfo", lab, typeof(MAGInfo));
		info.GetComponent<MAGInfo>().infostring = new[] { "RARE MAG", "LEGENDARY MAG", "MEGA MAG", "NODE MAG", "GEM MAG", "TOKEN MAG" };
		info.SetActive(false);
		mag.MagInfoGO = info;
		Make("Machine", lab, typeof(Animator), typeof(AudioSource), typeof(machineanimate));
		// The click listener is bound at build time to the ResearchVariables already on the
		// GameManager object.
		Make("InsertPowerNode", lab, typeof(Button)).GetComponent<Button>().onClick.AddListener(gm.GetComponent<ResearchVariables>().InsertPowerNode);

		var nodes = Make("NodeBench", lab, typeof(CraftNodesHandler)).GetComponent<CraftNodesHandler>();
		// Node prices rise from 250 for a common node to 100000 for a power node.
		nodes.commonNodePrice = 250f;
		nodes.rareNodePrice = 1000f;
		nodes.legendaryNodePrice = 5000f;
		nodes.megaNodePrice = 20000f;
		nodes.powerNodePrice = 100000f;
		nodes.errorText = ErrorText("NodeError", lab);
		GameObject sellScreen = Make("SellNodeScreen", lab, typeof(SellNodeHandler));
		sellScreen.GetComponent<SellNodeHandler>().cnh = nodes;
		sellScreen.SetActive(false);
		nodes.SellScreenGO = sellScreen;
		// One amount text per NodeAmount.WhichItem value, named after it.
		foreach (NodeAmount.WhichItem item in Enum.GetValues(typeof(NodeAmount.WhichItem)))
			Make(item + "Amount", lab, typeof(Text), typeof(NodeAmount)).GetComponent<NodeAmount>().whichitem = item;

		// The loot crate reads its cooldown through the GameManager's SampleTimer, beside which it sits.
		var crate = gm.AddComponent<LootCrateManager>();
		crate.LootCrateImage = Make("LootCrate", lab, typeof(Image), typeof(flickerSprite)).GetComponent<Image>();
		crate.Error = ErrorText("NoCrateKey", lab);

		// Shops and mini-games.
		Transform shops = Make("Shops", hud).transform;
		Make("SwapShop", shops, typeof(SwapShopManager)).GetComponent<SwapShopManager>().Error = ErrorText("NotEnoughMegaTokens", shops);
		Make("CoinExchange", shops, typeof(ExchangeCoinToken));

		var wheel = Make("PrizeWheel", shops, typeof(MegaWheel)).GetComponent<MegaWheel>();
		// A negative spin speed of -405.
		wheel.spinspeed = -405f;
		wheel.col = new[] { Color.green, Color.red };
		wheel.bttn = Make("SpinButton", wheel.transform, typeof(Image), typeof(Button)).GetComponent<Button>();

		Transform cabinet = Make("SlotCabinet", shops, typeof(AudioSource)).transform;
		var slots = Make("SlotMachine", cabinet, typeof(AudioSource), typeof(SlotMachine)).GetComponent<SlotMachine>();
		slots.GemCost = 5;
		slots.Error = ErrorText("SlotResult", cabinet);

		// The coin rush: the mega button and its timer, the coin-per-minute bar.
		var rush = Make("MegaButton", hud, typeof(MegaButton)).GetComponent<MegaButton>();
		manager.MegaButtonGO = rush.gameObject;
		rush.EB = Make("MegaBar", rush.transform, typeof(EnergyBar), typeof(FilledRendererUGUI)).GetComponent<EnergyBar>();
		rush.TimerHUD = Make("MegaTimer", Make("Frame", Make("MegaTimerPanel", hud).transform).transform, typeof(Text)).GetComponent<Text>();
		rush.MegaButtonImage = Make("MegaButtonImage", rush.transform, typeof(Image), typeof(Button), typeof(MegaButtonWorld)).GetComponent<Button>();
		// The world-map copy of the mega button lives on WorldMenuCanvas, not on the HUD.
		rush.MegaButtonImage.GetComponent<MegaButtonWorld>().worldButton = Make("MegaButtonWorld", GameObject.Find("WorldMenuCanvas").transform, typeof(Image), typeof(Button)).GetComponent<Button>();
		// A reactivation time of 3600 for the mega button.
		rush.reactivationTimer = 3600f;
		Make("CoinPerMinuteBar", hud, typeof(EnergyBar), typeof(FilledRendererUGUI), typeof(CoinPerMinute)).GetComponent<CoinPerMinute>().eventColour = new[] { Color.white, Color.yellow };

		var statue = Make("Statue", hud, typeof(StatueManager)).GetComponent<StatueManager>();
		statue.StatueHealthMaxStarting = 100;
		statue.TapAmount = 10;

		var cave = Make("TownCave", hud, typeof(AudioSource), typeof(TownCaveManager)).GetComponent<TownCaveManager>();
		// The town cave gets hour 20, a target of 10 digs, and a pickaxe from the start.
		cave.hour = 20;
		cave.DigTargetAmount = 10;
		cave.HasPickaxe = true;
		// The cave shakes the same camera rig that the effects part set up.
		cave.cs = GameObject.Find("CameraComponents").GetComponent<CameraShake>();
		cave.ResultText = Make("DigResult", cave.transform, typeof(Text)).GetComponent<Text>();
	}

	/// <summary>A message text that stays hidden until the code enables it.</summary>
	static Text ErrorText(string name, Transform parent)
	{
		var text = Make(name, parent, typeof(Text)).GetComponent<Text>();
		// Only the Text component is turned off, and the object stays active, so code can show the
		// message by enabling the component.
		text.enabled = false;
		return text;
	}
}
