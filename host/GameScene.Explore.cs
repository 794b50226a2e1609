// The scene builder, part of the "Game" scene: the objects, panels and buttons of exploring a country: world map, travel, the card game, explorer levels, collection, unlocking countries,
// with their components and references. It holds no game logic.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using EnergyBarToolkit;
using UnityEngine;
using UnityEngine.UI;

public static partial class GameScene
{
	/// <summary>
	/// Builds the exploring side of the HUD and the world map, and writes the results into
	/// GameManager, CardHandler, ExploreScript and other scripts. A single CountryGame object
	/// serves every country, and each world button holds it. Array index i picks a country in
	/// countries and countryLabels and is cast straight into several country enums, so reordering
	/// the arrays changes which enum value each button, level text and panel gets.
	/// </summary>
	static void BuildExplore(GameManager manager, Transform hud, Transform prefabs)
	{
		// The countries in the game's order (China to Retro), as the scripts' save keys name them, and the map's labels.
		string[] countries = { "China", "Egypt", "Spain", "England", "America", "Russia", "Peru", "Greece", "Italy", "Skull", "Dino", "Retro" };
		string[] countryLabels = { "CHINA", "EGYPT", "SPAIN", "ENGLAND", "AMERICA", "RUSSIA", "PERU", "GREECE", "ITALY", "SKULL ISLAND", "JURASSIC ISLAND", "RETRO ISLAND" };
		// Faces and items of a country's cards, by card index (0 blank to 29 the last quest item).
		const int CardKinds = 30;

		// Explore already exists in the HUD; the effects part adds its TouchEffect, and this part
		// adds the flicker and a label.
		GameObject explore = hud.Find("Explore").gameObject;
		explore.AddComponent<flickerSprite>();
		Make("Label", explore.transform, typeof(Text));
		// Five rarity colours, handed to CardManager.rarityColor below.
		var colours = new[] { Color.white, Color.green, new Color(1f, 0.5f, 0f), Color.magenta, Color.red };
		manager.GetComponent<ItemsFound>().AmountColours = new[] { Color.white, Color.cyan, Color.green, Color.yellow, new Color(1f, 0.5f, 0f), Color.magenta };

		// The country being explored: the card game, shared by every country; CardHandler dresses it for the chosen one.
		GameObject country = Make("CountryGame", hud, typeof(CardHandler));
		// Starts hidden; every world button gets this same object as its CountryGO.
		country.SetActive(false);
		var handler = country.GetComponent<CardHandler>();
		// GetFields() with no flags returns the public fields, so every public Sprite[] field of
		// CardHandler gets 30 fresh sprites and any card index from 0 to 29 is in range.
		foreach (FieldInfo f in typeof(CardHandler).GetFields().Where(f => f.FieldType == typeof(Sprite[])))
			f.SetValue(handler, Enumerable.Range(0, CardKinds).Select(i => new Sprite()).ToArray());
		// Colour fields other than CountryColors differ only by name length, through the blue
		// channel: a six-letter field name gives 6 / 12 = 0.5.
		foreach (FieldInfo f in typeof(CardHandler).GetFields().Where(f => f.FieldType == typeof(Color) && f.Name != "CountryColors"))
			f.SetValue(handler, new Color(0.5f, 0.3f, f.Name.Length / 12f));
		handler.GameName = country;
		handler.CountryNameGO = Part<Text>("CountryName", country.transform);
		var backdrop = Part<Background>("Backdrop", country.transform, typeof(Image));
		// The backdrop shares the CountryName text that CardHandler holds.
		backdrop.countryname = handler.CountryNameGO;
		// One background sprite per entry of countries, 12 in all.
		backdrop.backgroundsprites = countries.Select(c => new Sprite()).ToArray();
		Part<DecideColor>("CountryColour", country.transform, typeof(Image));

		// RewardManager, DecideArtifacts, CorrectMatch and CardManager all sit on the one CardGame
		// object.
		GameObject game = Make("CardGame", country.transform, typeof(RewardManager), typeof(DecideArtifacts), typeof(CorrectMatch), typeof(CardManager));
		var cm = game.GetComponent<CardManager>();
		cm.CH = handler;
		cm.rarityColor = colours;
		cm.AttemptsText = Part<Text>("Attempts", game.transform, typeof(flicker));
		cm.CardParent = Make("CardParent", game.transform, typeof(Animator)).transform;
		cm.FoundMythicalGO = Part<Canvas>("FoundMythical", game.transform, typeof(Animator));
		// Twenty cards, Card0 to Card19, under CardParent; the next line points each of them back
		// at this CardManager.
		cm.cards = Enumerable.Range(0, 20).Select(i => Part<CardModel>("Card" + i, cm.CardParent, typeof(Image), typeof(Button), typeof(Animator))).ToArray();
		foreach (CardModel card in cm.cards) card.CM = cm;
		Transform topBar = Make("TopBar", game.transform).transform;
		cm.TopCardAnims = Enumerable.Range(0, 3).Select(i => Make("TopCard" + i, topBar, typeof(Image), typeof(Animator), typeof(TopBarCard))).ToArray();
		foreach (GameObject top in cm.TopCardAnims) { top.GetComponent<TopBarCard>().CM = cm; Make("Rarity", top.transform, typeof(Text)); }
		// ArtifactsChosen holds the Images of the same three top-bar objects, so index i of both
		// arrays is the same card.
		cm.ArtifactsChosen = cm.TopCardAnims.Select(t => t.GetComponent<Image>()).ToArray();
		cm.FoundScreen = Part<Canvas>("FoundScreen", game.transform);
		cm.FoundItemAmountText = Part<AmountText>("Amount", cm.FoundScreen.transform, typeof(Text), typeof(flicker));
		Part<ChangeText>("Cheer", cm.FoundScreen.transform, typeof(Text)).message = new[] { "WELL DONE!", "WHAT A FIND!", "AMAZING!" };
		Part<ChangeName>("Country", game.transform, typeof(Text)).CM = cm;
		cm.SummaryScreen = Make("Summary", game.transform);
		cm.FoundArtifactsGO = Enumerable.Range(0, 4).Select(i => Make("Found" + i, cm.SummaryScreen.transform)).ToArray();
		cm.FoundArtifacts = cm.FoundArtifactsGO.Select(go => Part<WhichArtifact>("Artifact", go.transform, typeof(Image)).GetComponent<Image>()).ToArray();
		foreach (Image found in cm.FoundArtifacts) found.GetComponent<WhichArtifact>().selftext = Part<Text>("Count", found.transform);
		// Of the four summary slots, slot 0 starts hidden, and so does the summary itself.
		cm.FoundArtifactsGO[0].SetActive(false);
		cm.SummaryScreen.SetActive(false);
		Transform history = Make("FoundHistory", game.transform).transform;
		cm.FoundArtifactsText = Enumerable.Range(0, 4).Select(i => Part<Text>("Rarity" + i, history)).ToArray();
		cm.RestartOptions = Make("RestartOptions", game.transform);
		var again = Part<PlayAgainManager>("PlayAgain", game.transform);
		again.CoinCost = 250;
		var question = Part<CopyText>("Question", again.transform, typeof(Text));
		question.ParentGO = again;
		question.ingame = true;
		// The Question text is set up to copy from PlayAgain before that panel is hidden.
		again.gameObject.SetActive(false);

		var level = Part<LevelManager>("ExplorerLevel", country.transform);
		// Nine reward slots, each with an Amount text, all starting hidden.
		level.RewardArray = Enumerable.Range(0, 9).Select(i => Make("Reward" + i, level.transform)).ToArray();
		level.RewardArrayAmount = level.RewardArray.Select(r => Part<Text>("Amount", r.transform)).ToArray();
		foreach (GameObject r in level.RewardArray) r.SetActive(false);

		// The world map: a button per country with its lock, the travel panel and the locked-country screen.
		Transform worldCanvas = GameObject.Find("WorldMenuCanvas").transform;
		// LockedCountries on the map later gets the locks of only the first nine countries.
		Transform map = Make("WorldMap", worldCanvas, typeof(LockedCountries)).transform;
		var es = manager.GetComponent<ExploreScript>();
		var locks = new List<GameObject>();
		for (int i = 0; i < countries.Length; i++)
		{
			string name = countries[i];
			// Indices 9 to 11 (Skull, Dino, Retro) are the islands, which have their own costs.
			bool island = i >= 9;
			var button = Part<WorldButtonsCheck>(name + "Info", map, typeof(Image), typeof(Button));
			Make("Name", button.transform, typeof(Text));
			Make("Shine", button.transform);
			Part<ExplorerLevel>("Level", button.transform, typeof(Text)).country = (ExplorerLevel.Country)i;
			button.whichcountry = (WorldButtonsCheck.WhichCountry)i;
			button.CountryName = countryLabels[i];
			button.CountryGO = country;
			button.RoomID = i;
			// Doubles with each country: China gets 50 to 400, and Retro (i = 11) gets 50 × 2048 =
			// 102400 to 819200.
			button.ItemValueMin = (int)(50 * Mathf.Pow(2, i));
			button.ItemValueMax = button.ItemValueMin * 8;
			// Artifacts needed to unlock: 0 for China, 14 for Egypt, 112 for Italy.
			button.ItemsAmountRequirement = i * 14;
			// Museum value: 0 for China, then 150, 600, 2400, growing fourfold.
			button.MuseumValueRequirement = i == 0 ? 0 : 150 * Mathf.Pow(4, i - 1);
			// Locked-screen coin price: 0 for China, then 3000, 9000, 27000, growing threefold.
			button.LockedScreenCoinCost = i == 0 ? 0 : 3000 * Mathf.Pow(3, i - 1);
			// Travel cost: 100 for China, 25600 for Italy (100 × 2^8), and a flat 1 on an island.
			int cost = island ? 1 : (int)(100 * Mathf.Pow(2, i));
			button.CoinCost = cost;
			// The ExploreScript field names come from the country, such as ChinaCost. GetField
			// returns null for a name that has no public field, and SetValue on null then throws,
			// so every country needs all three fields.
			typeof(ExploreScript).GetField(name + "Cost").SetValue(es, cost);
			// China gets 50 added per step with a maximum of 1000; islands get 1 added with a
			// maximum of 5.
			typeof(ExploreScript).GetField(name + "CostAdd").SetValue(es, island ? 1 : cost / 2);
			typeof(ExploreScript).GetField(name + "CostMax").SetValue(es, island ? 5 : cost * 10);
			// CardHandler's field name is lowercased, as with chinawbc, except at index 11, where
			// it keeps the capital: Retrowbc.
			typeof(CardHandler).GetField((i == 11 ? name : name.ToLower()) + "wbc").SetValue(handler, button);

			var locked = Part<LockedButtonScript>("Locked", button.transform, typeof(Image), typeof(Button));
			locked.WBC = button;
			locked.countrysavename = name + "Unlocked";
			// Both IDs are capped, so Italy gets 8 and 8, and each of the three islands gets 8 and
			// 9.
			locked.LockedButtonID = Math.Min(i, 8);
			locked.ReputationIDReq = Math.Min(i, 9);
			button.LockedButton = locked.gameObject;
			locks.Add(locked.gameObject);
			// Only China gets the unlock hint, tied to its lock.
			if (i == 0) Part<CheckUnlockedChina>("ChinaHint", map).lbs = locked;
		}
		// Take(9) leaves out the island locks.
		map.GetComponent<LockedCountries>().LockedCountriesGO = locks.Take(9).ToArray();

		var travel = Part<TravelInfo>("ChooseCountry", hud);
		travel.itemsImage = Enumerable.Range(0, 2).Select(i => Part<Image>("Item" + i, travel.transform)).ToArray();
		travel.gameObject.SetActive(false);
		// GameManager reaches the travel panel through ChooseCountryGO as well as through menu
		// slot 35.
		manager.ChooseCountryGO = travel.gameObject;

		var lockedScreen = Part<LockedScreenInfo>("LockedCountryScreen", hud);
		lockedScreen.reqColor = new[] { Color.green, Color.red };
		lockedScreen.ArtifactRequirementText = Part<Text>("Artifacts", lockedScreen.transform, typeof(Animator));
		lockedScreen.MuseumValueRequirementText = Part<Text>("Value", lockedScreen.transform, typeof(Animator));
		lockedScreen.ArtifactRequirementLeftText = Part<Text>("ArtifactsLeft", lockedScreen.transform, typeof(flicker));
		lockedScreen.MuseumValueRequirementLeftText = Part<Text>("ValueLeft", lockedScreen.transform, typeof(flicker));
		// These four texts were each made with a flicker component, and each flicker gets red as
		// its red colour. FoundItemAmountText is an AmountText, so the flicker is reached through
		// the Text on the same object.
		foreach (Text blinking in new[] { cm.AttemptsText, cm.FoundItemAmountText.GetComponent<Text>(), lockedScreen.ArtifactRequirementLeftText, lockedScreen.MuseumValueRequirementLeftText }) blinking.GetComponent<flicker>().red = Color.red;
		lockedScreen.UnlockButton = Part<Button>("Unlock", lockedScreen.transform);
		lockedScreen.BarUnlock = Part<Button>("BarUnlock", lockedScreen.transform);
		foreach (string error in new[] { "GeneralErrorText", "ArtifactsErrorText", "ValueErrorText" })
		{
			var text = Part<Text>(error, lockedScreen.transform);
			text.gameObject.SetActive(false);
			// The object name doubles as the LockedScreenInfo field name, so each name must match
			// a public field.
			typeof(LockedScreenInfo).GetField(error).SetValue(lockedScreen, text);
		}
		lockedScreen.gameObject.SetActive(false);
		manager.LockedCountryScreenGO = lockedScreen.gameObject;
		// GameManager's menus: the map is the panel its world button opens (1); CloseMenus closes the travel and locked screens, after the others' panels.
		GameObject[] menus = manager.MenuButtons;
		// Array.Resize keeps the existing entries and pads with null, and 37 places slots 35 and
		// 36. BuildMenus fills only the null slots, so entries set here before it runs keep their
		// objects.
		Array.Resize(ref menus, 37);
		menus[1] = map.gameObject;
		menus[35] = travel.gameObject;
		menus[36] = lockedScreen.gameObject;
		manager.MenuButtons = menus;

		// Explorer progress and the collection panels.
		Part<ExplorerExperience>("ExplorerRank", hud);
		GameObject regions = Make("RegionLevels", hud, typeof(CountryLevels));
		var levels = regions.GetComponent<CountryLevels>();
		// Every public instance int field of CountryLevels starts at 100.
		foreach (FieldInfo f in typeof(CountryLevels).GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.FieldType == typeof(int)))
			f.SetValue(levels, 100);
		// The five region arrays each have seven entries, and index i in every one of them belongs
		// to the same region.
		levels.LevelBars = Enumerable.Range(0, 7).Select(i => Part<EnergyBar>("RegionBar" + i, regions.transform)).ToArray();
		levels.CountryCanvas = Enumerable.Range(0, 7).Select(i => Part<Canvas>("RegionCanvas" + i, regions.transform)).ToArray();
		levels.LevelTexts = Enumerable.Range(0, 7).Select(i => Part<Text>("RegionLevel" + i, regions.transform)).ToArray();
		levels.LevelUPs = Enumerable.Range(0, 7).Select(i => Part<Animator>("RegionLevelUp" + i, regions.transform)).ToArray();
		levels.AS = Enumerable.Range(0, 7).Select(i => Part<AudioSource>("RegionAudio" + i, regions.transform)).ToArray();
		GameObject stats = Make("CountryLevelsStats", hud, typeof(CountryExplorerLevelsStats));
		// One bar per country (all 12), each with valueMax 25.
		stats.GetComponent<CountryExplorerLevelsStats>().EB = Enumerable.Range(0, 12).Select(i => Part<EnergyBar>(countries[i] + "Bar", stats.transform, typeof(FilledRendererUGUI))).ToArray();
		foreach (EnergyBar bar in stats.GetComponent<CountryExplorerLevelsStats>().EB) bar.valueMax = 25;
		stats.SetActive(false);
		// One mega object for each of the nine non-island countries, all hidden.
		worldCanvas.GetComponent<CountryMegas>().Megas = Enumerable.Range(0, 9).Select(i => Make(countries[i] + "Mega", worldCanvas)).ToArray();
		foreach (GameObject mega in worldCanvas.GetComponent<CountryMegas>().Megas) mega.SetActive(false);
		Transform collection = Make("Collection", hud).transform;
		// Collection panels exist only for the nine non-island countries; i is the CountryID and
		// is also cast into CheckingHowMuch.Country.
		for (int i = 0; i < 9; i++)
		{
			var panel = Part<CountryPanelHandler>(countries[i] + "Panel", collection);
			panel.CountryID = i;
			var amount = Part<CountryPanelInfoScript>("Artifacts", panel.transform, typeof(Text), typeof(CheckingHowMuch));
			amount.vt = CountryPanelInfoScript.ValueType.artifacts;
			amount.CountryParent = panel;
			amount.GetComponent<CheckingHowMuch>().whichcountry = (CheckingHowMuch.Country)i;
		}
	}
}
