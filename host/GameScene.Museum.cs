// The scene builder, part of the "Game" scene: the objects, panels and buttons of the museum jobs: time away, taps and visitors, rooms, building, upgrades, downstairs,
// with their components and references. It holds no game logic.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class GameScene
{
	/// <summary>
	/// Builds the museum: the tap and pickups, the visitor template, 15 rooms with their panels and
	/// tabs, the lobby, the upgrade, and the hidden downstairs with its room shop. Most references
	/// go to scripts already on the GameManager object.
	/// </summary>
	static void BuildMuseum(GameManager manager, Transform hud, Transform prefabs)
	{
		GameObject gm = manager.gameObject;
		gm.AddComponent<CharacterSprites>();
		gm.AddComponent<WorkerManager>();

		// Tap for coins, and the coin and bar pickups that visitors drop.
		GameObject tap = Make("TapForCoins", hud, typeof(Image), typeof(Button), typeof(Click));
		var click = tap.GetComponent<Click>();
		click.gpc = Make("CoinsPerClick", tap.transform, typeof(Text)).GetComponent<Text>();
		// The popup and both pickups are made under prefabs as templates.
		click.GPCGO = Make("CoinPopup", prefabs, typeof(Text)).transform;
		manager.pickupCoin = Make("PickupCoin", prefabs, typeof(Image), typeof(Button), typeof(Animator), typeof(DestroyMe)).transform;
		manager.pickupBroBar = Make("PickupBar", prefabs, typeof(Image), typeof(Button), typeof(Animator), typeof(DestroyMe)).transform;
		// The bar pickup's DestroyMe gets currency 1; the coin pickup keeps the field's default.
		manager.pickupBroBar.GetComponent<DestroyMe>().CurrencyID = 1;
		Transform person = gm.GetComponent<SpawningPeopleManager>().PersonToSpawn;
		var looks = person.Find("Sprite").gameObject.AddComponent<ChooseRandomCharacter>();
		looks.pickupCoin = manager.pickupCoin;
		looks.pickupBroBar = manager.pickupBroBar;
		looks.CoinMin = 20f;
		// A visitor's coin drop ranges from 20 to 100.
		looks.CoinMax = 100f;
		person.gameObject.AddComponent<DynamicSortingLayer>();
		var walk = person.gameObject.AddComponent<WalkCycleScript>();
		walk.childSprite = looks.GetComponent<SpriteRenderer>();
		walk.location = WalkCycleScript.Location.Roaming;
		var speech = person.gameObject.AddComponent<SpeechBubble>();
		speech.SpeechGO = Make("Speech", Make("SpeechCanvas", person, typeof(Canvas)).transform);
		speech.ChildText = Make("Line", speech.SpeechGO.transform, typeof(Text)).GetComponent<Text>();
		var lines = gm.GetComponent<SpeechManager>();
		// GetFields() returns the public fields, each given a one-line array: a field named
		// GreetList would get "Greet line". SetValue throws ArgumentException for any field that
		// cannot hold a string array.
		foreach (var f in typeof(SpeechManager).GetFields()) f.SetValue(lines, new[] { f.Name.Replace("List", "") + " line" });
		Make("GuestsNow", hud, typeof(Text), typeof(copystring));
		// Both guest counters copy a value; only the second has total set.
		Make("GuestsTotal", hud, typeof(Text), typeof(copystring)).GetComponent<copystring>().total = true;

		// The rooms: three rooms of the ground floor, then one room per country, shown once its first artifact is found;
		// each country room has the scaffolding of its construction.
		var swipe = gm.GetComponent<SwipePanels>();
		var building = gm.GetComponent<UnderContruction>();
		swipe.CameraGO = GameObject.FindWithTag("MainCamera").transform;
		// The rooms canvas sits at the scene root, outside the HUD.
		swipe.RoomParent = Make("Rooms", null, typeof(Canvas), typeof(turnoffCanvas), typeof(ArtifactsInMuseum)).transform;
		Make("FloorColourWheel", hud, typeof(FloorColours)).SetActive(false);
		swipe.PanelParent = Make("RoomPanels", hud).transform;
		swipe.speed = 100f;
		// Fifteen rooms: three ground rooms (0 to 2), then twelve country rooms (3 to 14), which
		// index the two 12-slot arrays as i - 3.
		swipe.RoomsShown = new Transform[15];
		var menu = Make("RoomMenu", hud, typeof(Canvas), typeof(HorizontalSize)).GetComponent<HorizontalSize>();
		Make("CanvasManager", hud, typeof(CanvasManager)).GetComponent<CanvasManager>().MenuCanvases = new[] { menu.GetComponent<Canvas>() };
		menu.Active = new[] { Color.white, Color.grey };
		building.RoomsOpen = new GameObject[12];
		building.ConstructionRooms = new Image[12];
		for (int i = 0; i < 15; i++)
		{
			// Country rooms take their name from the CountryRoom enum: i = 3 gives the name of the
			// enum's first value, plus Room.
			GameObject room = Make(i < 3 ? "Room" + i : (ConstructionScript.CountryRoom)(i - 3) + "Room", swipe.RoomParent, typeof(TurnOnPanelInfo));
			// Rooms are 20 units apart along x, so room 4 sits at x = 80.
			room.transform.position = new Vector3(i * 20f, 0f, 0f);
			room.GetComponent<TurnOnPanelInfo>().targetpanel = Make(room.name + "Panel", swipe.PanelParent);
			room.GetComponent<TurnOnPanelInfo>().targetpanel.SetActive(false);
			swipe.RoomsShown[i] = room.transform;
			swipe.PanelPos.Add(room.transform);
			// Each room gets one tab, in room order, so tab i matches RoomsShown[i] and
			// PanelPos[i].
			menu.MenuPanels.Add(Make(room.name + "Tab", menu.transform, typeof(Image)).GetComponent<Image>());
			var walls = room.AddComponent<SpriteManager>();
			walls.selfimage = room.AddComponent<Image>();
			walls.RoofImage = Make("Roof", room.transform, typeof(Image), typeof(CopyColours)).GetComponent<Image>();
			room.AddComponent<CheckLeft>().PrevImage = Make("LockedLeft", room.transform, typeof(Image)).GetComponent<Image>();
			// The ground rooms stay visible and have no scaffolding.
			if (i < 3) continue;
			room.SetActive(false);
			GameObject scaffolding = Make("Scaffolding", room.transform, typeof(Image), typeof(ConstructionScript));
			scaffolding.SetActive(false);
			var construction = scaffolding.GetComponent<ConstructionScript>();
			construction.RoomID = i - 3;
			construction.countryroom = (ConstructionScript.CountryRoom)(i - 3);
			construction.SpeedUpButton = Make("SpeedUp", scaffolding.transform, typeof(Image), typeof(Button)).GetComponent<Button>();
			construction.RoomTimerText = Make("RoomTimer", scaffolding.transform, typeof(Text)).GetComponent<Text>();
			building.RoomsOpen[i - 3] = room;
			building.ConstructionRooms[i - 3] = scaffolding.GetComponent<Image>();
		}

		Transform lobby = swipe.RoomParent.GetChild(2);
		GameObject door = Make("MuseumDoor", lobby, typeof(Image), typeof(MuseumDoor));
		door.GetComponent<MuseumDoor>().selfanim = Make("DoorAnimation", door.transform, typeof(Animator)).GetComponent<Animator>();
		Make("Shine", door.GetComponent<MuseumDoor>().selfanim.transform);
		door.GetComponent<MuseumDoor>().selfanim.gameObject.AddComponent<turnoffanim>();
		swipe.RoomParent.GetComponent<ArtifactsInMuseum>().artifactsWithScript = new[] { Make("Artifact", lobby, typeof(Image), typeof(ArtifactImage)).GetComponent<ArtifactImage>() };
		var statue = Make("RatingStatue", lobby, typeof(Image), typeof(Shadow), typeof(ChangeStatue)).GetComponent<ChangeStatue>();
		// Five statue sprites for ChangeStatue.
		statue.Statues = Enumerable.Range(0, 5).Select(i => new Sprite()).ToArray();

		// The museum upgrade and its stairs down.
		GameObject upgrade = Make("MuseumUpgrade", hud, typeof(MuseumUpgradeManager));
		var upgrades = upgrade.GetComponent<MuseumUpgradeManager>();
		upgrades.UpgradeButton = Make("UpgradeButton", upgrade.transform, typeof(Image), typeof(Button)).GetComponent<Button>();
		Make("Label", upgrades.UpgradeButton.transform, typeof(Text));
		upgrades.UpgradePanel = Make("UpgradePanel", upgrade.transform);
		upgrades.UpgradePanel.SetActive(false);
		// The stairs sit in the lobby, and the HUD's DownstairsButton watches them through
		// CheckTargetisOn.
		upgrades.Stairs = Make("Stairs", lobby, typeof(Image), typeof(Button));
		Make("DownstairsButton", hud, typeof(Image), typeof(Button), typeof(CheckTargetisOn)).GetComponent<CheckTargetisOn>().TargetGO = upgrades.Stairs;
		upgrades.upgradeparticle = Make("UpgradeParticle", prefabs).transform;

		// Downstairs: the room shop and the rooms it builds.
		GameObject downstairs = Make("Downstairs", null, typeof(DownstairsRoomManager));
		// Downstairs starts hidden, at the scene root, and GameManager holds it.
		downstairs.SetActive(false);
		manager.Downstairs = downstairs;
		var shop = downstairs.GetComponent<DownstairsRoomManager>();
		// Each of the three downstairs rooms costs 50000.
		shop.ResearchLabCost = 50000;
		shop.TraineeCost = 50000;
		shop.ArcadeCost = 50000;
		swipe.RoomParentDownstairs = Make("RoomsDownstairs", downstairs.transform).transform;
		shop.RoomBuildOptions = Make("RoomBuildOptions", swipe.RoomParentDownstairs);
		// Downstairs sits 30 units below the ground floor.
		shop.RoomBuildOptions.transform.position = new Vector3(0f, -30f, 0f);
		swipe.PanelPos2.Add(shop.RoomBuildOptions.transform);
		foreach (string name in new[] { "ResearchRoom", "TraineeRoom", "ArcadeRoom" })
		{
			GameObject room = Make(name, swipe.RoomParentDownstairs);
			room.SetActive(false);
			// The x position comes from PanelPos2.Count, which already holds the build options, so
			// the Research, Trainee and Arcade rooms sit at x = 20, 40 and 60.
			room.transform.position = new Vector3(swipe.PanelPos2.Count * 20f, -30f, 0f);
			// The object name is also the DownstairsRoomManager field name, here and for the
			// buttons below.
			typeof(DownstairsRoomManager).GetField(name).SetValue(shop, room);
			swipe.PanelPos2.Add(room.transform);
		}
		foreach (string name in new[] { "ResearchButton", "TraineeButton", "ArcadeButton" })
		{
			GameObject button = Make(name, shop.RoomBuildOptions.transform, typeof(Image), typeof(Button));
			Make("Label", button.transform, typeof(Text));
			typeof(DownstairsRoomManager).GetField(name).SetValue(shop, button.GetComponent<Button>());
		}
		Make("Price", shop.RoomBuildOptions.transform, typeof(Text), typeof(CopyPrices));
	}
}
