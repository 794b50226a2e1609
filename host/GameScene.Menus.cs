// The scene builder, part of the "Game" scene: the objects, panels and buttons of menus, settings and services: tutorial, panels, stats, artifact browser, avatar, sound, notifications, sign-in, share, analytics, localisation, music,
// with their components and references. It holds no game logic.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using milaTor.Widget;
using UnityEngine;
using UnityEngine.UI;

public static partial class GameScene
{
	/// <summary>How the scene is set up in a build: the demo build (ifdemo) and a sale (DiscountHandler).</summary>
	public static bool Demo, Discount;

	/// <summary>
	/// Every menu button gets an Image and a Button first, then any extra components, and the made
	/// object is returned.
	/// </summary>
	static GameObject MenusButton(string name, Transform parent, params Type[] components)
	{
		return Make(name, parent, new[] { typeof(Image), typeof(Button) }.Concat(components).ToArray());
	}

	/// <summary>
	/// Builds the menus, settings and services. It reuses objects found by name in made, and fills
	/// the null slots of GameManager.MenuButtons with generic panels, which the later steps dress
	/// by slot number.
	/// </summary>
	static void BuildMenus(GameManager manager, Transform hud, Transform prefabs)
	{
		// made.Find returns null when no object has that name, so the lines below need
		// CameraComponents, LoadScreen and DemoText to be built already.
		GameObject music = made.Find(go => go.name == "CameraComponents");
		music.GetComponent<AudioSource>().loop = true;
		music.tag = "Music";
		made.Find(go => go.name == "LoadScreen").AddComponent<LoadScreen>();
		made.Find(go => go.name == "DemoText").GetComponent<Text>().enabled = false;
		// Demo and Discount are read here only once, so they must be set before the scene is
		// built.
		manager.GetComponent<ifdemo>().demo = Demo;
		Make("Sale", hud, typeof(DiscountHandler)).GetComponent<DiscountHandler>().discoun = Discount;
		Make("WidgetManager", hud, typeof(WidgetManager));
		Make("NotificationHandler", hud, typeof(NotificationHandler));
		Make("Analytics", hud, typeof(ExampleAnalytics));
		Make("AudioHandler", hud, typeof(AudioHandler));
		Make("ConstructionSound", hud, typeof(AudioSource), typeof(constructionSound));
		Make("MenuTitle", hud, typeof(Text), typeof(LocalizedText)).GetComponent<LocalizedText>().localizedKey = "MENU_TITLE";
		Make("FPS", hud, typeof(Text), typeof(FPS));
		MenusButton("SkipButton", hud, typeof(skipAnim)).GetComponent<skipAnim>().anim = Part<Animator>("Intro", hud);
		Make("Restart", hud, typeof(GoToStart)).SetActive(false);
		MenusButton("MenuBackground", hud, typeof(Animator), typeof(MenuButtonsCheck)).GetComponent<MenuButtonsCheck>().GM = manager;

		var guy = Make("DialogueGuy", hud, typeof(Animator), typeof(DialogueGuy)).GetComponent<DialogueGuy>();
		guy.DialogueType = "LockedDialogue";
		guy.Dialogue = 1;
		guy.Message1 = new[] { "Dialogue line 1", "Dialogue line 2" };
		// The dialogue is set up with two lines and then hidden.
		guy.gameObject.SetActive(false);

		// GameManager's panels, by the number its buttons open them with (MenuButtonsManager); those another part made stay
		Transform menus = Make("Menus", hud).transform;
		GameObject[] panels = manager.MenuButtons;
		// Math.Max stops the array from shrinking: after the Explore part's 37 entries it stays at
		// 37, while a shorter array grows to 35.
		Array.Resize(ref panels, Math.Max(35, panels.Length));
		for (int i = 0; i < panels.Length; i++)
			if (panels[i] == null) Part<Text>("Label", MenusButton("Close", (panels[i] = Make("Menu" + i, menus)).transform, typeof(CloseButton)).transform);
		manager.MenuButtons = panels;
		// panel[n] is the panel that menu number n opens.
		Transform[] panel = panels.Select(m => m.transform).ToArray();
		panel[2].Find("Close/Label").GetComponent<Text>().text = "BACK";
		// Slot 1 holds the world map, and this button hides that map.
		MenusButton("CloseWorld", panel[1], typeof(DisableWorldMap)).GetComponent<DisableWorldMap>().WorldPanelOption = panel[1].gameObject;

		// Options (2): sound and music, vibration, notifications; audio pop-up (23); reset prompt (10)
		foreach (string volume in new[] { "SoundSlider", "MusicSlider" })
			Part<Slider>(volume, panel[2]).maxValue = 10f;
		panel[2].Find("SoundSlider").gameObject.AddComponent<ScrollbarHandler>().sound = true;
		panel[2].Find("MusicSlider").gameObject.AddComponent<ScrollbarHandler>();
		manager.VibrationButton = Part<Text>("VibrationLabel", MenusButton("Vibration", panel[2]).transform);
		manager.notifybuttontext = Part<Text>("NotificationsLabel", MenusButton("Notifications", panel[2]).transform);
		// Each widget gets its ID and its close or no button; see MenusWidget.
		MenusWidget(panel[2].gameObject.AddComponent<wGameSettings>(), WidgetName.GameSetting, "m_closeButton");
		MenusWidget(panel[23].gameObject.AddComponent<wAudioSettings>(), WidgetName.AudioSetting, "m_closeButton");
		MenusWidget(panel[10].gameObject.AddComponent<wSaveChanges>(), WidgetName.SaveSetting, "m_noButton");

		// Social (4): sign-in and the platform's boards
		manager.LeaderboardsError = Make("LeaderboardsError", panel[4]);
		// The error's close button turns the error object off, and the error starts hidden.
		MenusButton("CloseError", manager.LeaderboardsError.transform, typeof(turnOffButton)).GetComponent<turnOffButton>().Target = manager.LeaderboardsError;
		manager.LeaderboardsError.SetActive(false);
		// LOGIN's socialbuttons are built in the order Leaderboards, Achievements, SignIn.
		panel[4].gameObject.AddComponent<LOGIN>().socialbuttons = new[] { "Leaderboards", "Achievements", "SignIn" }
			.Select(b => MenusButton(b, panel[4])).ToArray();

		// Share (18), credits (7), prices in the bar shop (5), a button locked in the demo (26)
		panel[18].gameObject.AddComponent<GeneralSharing>();
		// Screenshot gets the share button's Image, taken from the same object as its
		// CooldownButton.
		panel[18].gameObject.AddComponent<Screenshot>().buttonShare = MenusButton("ShareButton", panel[18], typeof(CooldownButton)).GetComponent<Image>();
		MenusButton("CreditsLink", panel[7], typeof(Credits)).GetComponent<Credits>().ingame = true;
		// One price text per shop price, each with its own DiscountCheck.
		foreach (float price in new[] { 0.99f, 4.99f, 9.99f })
			Make("Price" + price, panel[5], typeof(Text), typeof(DiscountCheck)).GetComponent<DiscountCheck>().Price = price;
		MenusButton("BuyTokens", panel[26], typeof(LockedScript));

		// Permits (22): a count per explorer rank, the ranks that the locked country buttons set
		manager.GetComponent<PermitsManager>().PermitAmounts = Enumerable.Range(0, PermitsManager.Permits.Length).Select(i => Part<Text>("Permits" + i, panel[22])).ToArray();

		// Statistics (6): the totals, items per country, and a row per country that opens its own panel (25)
		var stats = manager.GetComponent<Stats>();
		Transform screens = Make("StatScreens", panel[6]).transform;
		// The dropdown switches between StatScreens[0], the totals, and StatScreens[1], the
		// per-country rows.
		var statScreens = Part<Dropdown>("StatsDropdown", panel[6]).gameObject.AddComponent<ChangeStatsScreen>();
		statScreens.StatScreens = new[] { Make("Totals", screens), Make("Countries", screens) };
		stats.Top = Enumerable.Range(0, 5).Select(i => Part<Text>("Top" + i, statScreens.StatScreens[0].transform)).ToArray();
		// Twelve rows, each with an Items text, one per country.
		stats.Middle = Enumerable.Range(0, 12).Select(i => Part<Text>("Items", Make("Row" + i, statScreens.StatScreens[0].transform).transform)).ToArray();
		for (int i = 0; i < 12; i++)
		{
			GameObject row = MenusButton("Country" + i, statScreens.StatScreens[1].transform, typeof(CountryPanelHandler), typeof(OpenStats));
			MenusCountryLabels(row.GetComponent<CountryPanelHandler>(), i);
			// RoomID is one above the row index, so the first country's row opens room 1, while
			// its CountryID is 0.
			row.GetComponent<OpenStats>().RoomID = i + 1;
		}
		CountryPanelHandler chosen = panel[25].gameObject.AddComponent<CountryPanelHandler>();
		MenusCountryLabels(chosen, 0);
		Slider slider = Make("ArtifactSlider", panel[25], typeof(Slider), typeof(updateValue)).GetComponent<Slider>();
		slider.image = Part<Image>("Fill", slider.transform);
		slider.GetComponent<updateValue>().target = panel[25].Find("artifacts").GetComponent<Text>();
		slider.GetComponent<updateValue>().ArtifactIDinList = 1;
		Make("Text", Make("MuseumRate", panel[25], typeof(MuseumRateCheck)).transform, typeof(Text));

		// Artifact browser: a button per country opens its artifacts; a found one shows its description
		manager.ArtifactsDescriptions = Make("ArtifactDescription", hud, typeof(ArtifactsInfo));
		manager.ArtifactsDescriptions.SetActive(false);
		var wcd = Make("ArtifactsOfCountry", hud, typeof(WhichCountryDesc)).GetComponent<WhichCountryDesc>();
		// Every public string[] field gets 13 entries named after the field, from "<field> 1" to
		// "<field> 13", and every Sprite[] field gets 13 sprites.
		foreach (FieldInfo f in typeof(WhichCountryDesc).GetFields(BindingFlags.Public | BindingFlags.Instance))
			if (f.FieldType == typeof(string[])) f.SetValue(wcd, Enumerable.Range(1, 13).Select(n => f.Name + " " + n).ToArray());
			else if (f.FieldType == typeof(Sprite[])) f.SetValue(wcd, Enumerable.Range(1, 13).Select(n => new Sprite()).ToArray());
		// IDs 3 to 15 inclusive give 13 artifact buttons, one for each of those 13 entries.
		for (int id = 3; id <= 15; id++)
		{
			var artifact = MenusButton("Artifact" + id, wcd.transform, typeof(ArtifactsPanel)).GetComponent<ArtifactsPanel>();
			Make("Amount", artifact.transform, typeof(Text));
			artifact.ArtifactID = id;
			artifact.WCD = wcd;
			artifact.ribbonsColor = new[] { Color.grey, Color.white };
		}
		wcd.gameObject.SetActive(false);
		manager.ArtifactsPanel = Make("Artifacts", hud);
		// One button per OpenArtifactScreen.WhichCountry value, named after it, each opening the
		// shared WhichCountryDesc.
		foreach (OpenArtifactScreen.WhichCountry country in Enum.GetValues(typeof(OpenArtifactScreen.WhichCountry)))
		{
			var open = MenusButton(country.ToString(), manager.ArtifactsPanel.transform, typeof(OpenArtifactScreen)).GetComponent<OpenArtifactScreen>();
			open.WCD = wcd;
			open.country = country;
		}
		manager.ArtifactsPanel.SetActive(false);
		var book = Make("Book", hud, typeof(BookPagesHandler)).GetComponent<BookPagesHandler>();
		book.OpenPage = Make("Page", book.transform);
		book.BookPage = Part<Image>("PageImage", book.OpenPage.transform);
		book.OpenPage.SetActive(false);
		manager.badgesPanel = Make("Badges", hud, typeof(BadgesInfo));
		manager.badgesPanel.SetActive(false);

		// The avatar on the HUD and its maker; each part has a few more than the free ones
		Transform avatar = Make("Avatar", hud).transform;
		var avatars = avatar.gameObject.AddComponent<AvatarManager>();
		// Five avatar IDs, with sprite lists of 12, 6, 8, 8 and 12.
		avatars.AvatarIDs = new int[5];
		avatars.Hair = MenusSprites(12); avatars.Face = MenusSprites(6); avatars.Eyes = MenusSprites(8); avatars.Beards = MenusSprites(8); avatars.Hats = MenusSprites(12);
		// One Image per Avatar.BodyPart value, named after the part.
		foreach (Avatar.BodyPart part in Enum.GetValues(typeof(Avatar.BodyPart)))
			Make(part.ToString(), avatar, typeof(Image), typeof(Avatar)).GetComponent<Avatar>().whichPart = part;

		// Places that change the music when they open
		Transform places = Make("MusicPlaces", hud).transform;
		Make("Museum", places, typeof(ChangeMusic));
		Make("SkullRoom", places, typeof(ChangeMusic)).GetComponent<ChangeMusic>().skull = true;
		Make("Shop", places, typeof(ChangeMusicPerScene));
		// Enumerating a Transform visits its direct children, so the three music places start
		// hidden.
		foreach (Transform place in places) place.gameObject.SetActive(false);
	}

	static Sprite[] MenusSprites(int count) { return Enumerable.Range(0, count).Select(i => new Sprite()).ToArray(); }

	/// <summary>
	/// Gives a country panel its ID and one text child per CountryPanelInfoScript.ValueType, named
	/// after the value and pointing back at the panel.
	/// </summary>
	static void MenusCountryLabels(CountryPanelHandler country, int id)
	{
		country.CountryID = id;
		foreach (CountryPanelInfoScript.ValueType value in Enum.GetValues(typeof(CountryPanelInfoScript.ValueType)))
		{
			GameObject label = Make(value.ToString(), country.transform, typeof(Text), typeof(CountryPanelInfoScript));
			label.GetComponent<CountryPanelInfoScript>().vt = value;
			label.GetComponent<CountryPanelInfoScript>().CountryParent = country;
		}
	}

	/// <summary>
	/// Sets the widget's ID, then writes a new button, named like CloseGameSetting, into the
	/// non-public field named closeField. GetField looks on the runtime type, so a field that is
	/// private in a base class is not found, and the null result makes SetValue throw.
	/// </summary>
	static void MenusWidget(Widget widget, WidgetName id, string closeField)
	{
		widget.Id = id;
		widget.GetType().GetField(closeField, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(widget, MenusButton("Close" + id, widget.transform).GetComponent<Button>());
	}
}
