// The scene builder: does what the engine does when it loads the scene "Game". It creates the objects that the
// scripts find by name, puts on "GameManager" the components that scripts fetch from it, and sets the
// references and array sizes that the scripts read. Art and sound are blank placeholders. It holds no game logic.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static partial class GameScene
{
	public const string Name = "Game";
	/// <summary>
	/// Run advances game time in steps of this length, about 30 steps per second of game time.
	/// </summary>
	public const float FrameTime = 1f / 30f;

	/// <summary>Array sizes that the scripts index into, by "Component.field"; other arrays get DefaultArraySize.</summary>
	static readonly Dictionary<string, int> arraySizes = new Dictionary<string, int>
	{
		{ "Stats.Top", 5 }, { "Stats.Middle", 12 }, { "UnderContruction.RoomsOpen", 12 }, { "UnderContruction.ConstructionRooms", 12 },
		{ "GameManager.MenuButtons", 35 },
		{ "MagGlassHandler.magGlassSprite", 7 }, { "MagGlassHandler.CostsToShow", 5 }, { "MAGInfo.magsprites", 6 },
		{ "CraftNodesHandler.nodesprites", 7 }, { "SellNodeHandler.nodessprites", 7 }, { "MegaWheel.BigWheelSprites", 8 },
		{ "StatueManager.Wood", 5 }, { "StatueManager.Stone", 5 }, { "StatueManager.Plastic", 5 }, { "StatueManager.GeneralSprites", 5 },
	};
	/// <summary>
	/// An array with no entry in arraySizes gets this many placeholders, and so does every empty
	/// List.
	/// </summary>
	const int DefaultArraySize = 4;

	/// <summary>References that the scripts set themselves, by "Component.field": Fill leaves them unset.</summary>
	static readonly HashSet<string> setByGame = new HashSet<string> { "SpriteManager.NextRoom" };

	/// <summary>
	/// Gives the engine Build as the way to construct the scene called Name. Load calls it again
	/// after each reset.
	/// </summary>
	public static void Register() { Engine.RegisterScene(Name, Build); }

	/// <summary>Forgets the running scene and prefs (the data folder is left as it is) and loads "Game" afresh.</summary>
	public static GameManager Load()
	{
		Engine.Reset();
		Register();
		UnityEngine.SceneManagement.SceneManager.LoadScene(Name);
		return GameManager.GM;
	}

	/// <summary>Runs the player loop for the given seconds of game time, or until the game quits.</summary>
	public static void Run(float seconds)
	{
		// The loop adds FrameTime to t after each step, so Run(1) takes about 30 steps. It ends
		// early once a step raises QuitRequested.
		for (float t = 0f; t < seconds && !Engine.QuitRequested; t += FrameTime) Engine.Step(FrameTime);
	}

	/// <summary>
	/// Records each object that Make creates, so that Build can afterwards hand every script on
	/// them to Fill. Build empties it at the end, so the next load starts with an empty list.
	/// </summary>
	static readonly List<GameObject> made = new List<GameObject>();

	static GameObject Make(string name, Transform parent, params Type[] components)
	{
		var go = new GameObject(name, components);
		made.Add(go);
		// Passing false keeps the new object's local position, rotation and scale as they are,
		// without adjusting them to the parent.
		if (parent != null) go.transform.SetParent(parent, false);
		return go;
	}

	/// <summary>Makes an object with the given components and component T, and gives T.</summary>
	static T Part<T>(string name, Transform parent, params Type[] more) where T : Component
	{
		// T is added after the extra components, so GetComponent returns the T just made.
		return Make(name, parent, more.Concat(new[] { typeof(T) }).ToArray()).GetComponent<T>();
	}

	static void Build()
	{
		Transform prefabs = Make("Prefabs", null).transform;
		// An inactive root leaves every template parented to it, such as Person, inactive in the
		// hierarchy.
		prefabs.gameObject.SetActive(false);
		Make("Main Camera", null, typeof(Camera)).tag = "MainCamera";
		Make("CameraComponents", null, typeof(AudioSource), typeof(MusicController), typeof(CameraShake));
		Make("EventSystem", null, typeof(EventSystem));
		Transform hud = Make("HUD", null, typeof(Canvas), typeof(GraphicRaycaster)).transform;
		Make("LoadScreen", hud, typeof(Animator));
		Make("CurrencyParent", hud, typeof(Animator));
		Make("Explore", hud, typeof(Image), typeof(Button));
		Make("EntryDoor", hud);
		Make("TurnsInGame", hud, typeof(Text));
		Make("DemoText", hud, typeof(Text));
		Make("Pickups", null, typeof(AudioSource));
		Make("Pickups2", null, typeof(AudioSource));
		Make("PickupsWorldCanvas", null, typeof(Canvas));
		// BuildVisits finds this canvas by name, so it must exist before the part builders run.
		Make("WorldMenuCanvas", null, typeof(Canvas), typeof(CountryMegas));
		foreach (string audio in new[] { "GemRewardAudio", "HorrorAudio", "FoundItemAudio", "CoinRewardAudio", "XmasAudio", "WrongAudio",
			"LevelUpAudio", "FoundDogAudio" })
			Make(audio, null, typeof(AudioSource)).GetComponent<AudioSource>().clip = new AudioClip();

		GameObject gm = Make("GameManager", hud, typeof(CurrencyConverter), typeof(SampleTimer), typeof(ItemsFound), typeof(Stats),
			typeof(Reward), typeof(RoomSummary), typeof(PermitsManager), typeof(ResearchVariables), typeof(AchievementManager),
			typeof(SwipePanels), typeof(UnderContruction), typeof(SpawningPeopleManager), typeof(SpeechManager), typeof(SkullSequence),
			typeof(ExploreScript), typeof(FontManager), typeof(ifdemo), typeof(LockedButtonsSprites), typeof(GameManager));
		GameManager manager = gm.GetComponent<GameManager>();
		GameObject tutorial = Make("TutorialCanvas", hud, typeof(Animator), typeof(TutorialScript));
		var ts = tutorial.GetComponent<TutorialScript>();
		for (int stage = 1; stage <= 14; stage++)
			typeof(TutorialScript).GetField("Message" + stage).SetValue(ts, Enumerable.Range(1, 7).Select(line => "Tutorial stage " + stage + (line > 1 ? " line " + line : "")).ToArray());
		tutorial.SetActive(false);
		manager.TutorialCanvas = tutorial;
		manager.TS = ts;
		manager.CanvasRaycasters = Enumerable.Range(0, 2).Select(i => Make("WorldCanvas" + i, null, typeof(Canvas))).ToArray();
		manager.Guests = Make("Guests", hud, typeof(GuestCount));

		var reward = gm.GetComponent<Reward>();
		Transform rewards = Make("Rewards", hud).transform;
		foreach (string kind in new[] { "MegaToken", "Node", "Artifact", "Coin", "Token", "Exp", "Bar", "CPM", "Gem", "VALUE" })
		{
			GameObject popup = Make(kind + "Reward", rewards, typeof(Animator), typeof(RemoveSelf));
			popup.GetComponent<RemoveSelf>().enabled = false;
			// Names the text field for each reward kind. Exp maps to EXPTextt and VALUE to
			// ValueTextt, while others add "Textt", so Coin maps to CoinTextt. Each popup goes in
			// the field named kind plus "Reward".
			string text = kind == "Exp" ? "EXPTextt" : kind == "VALUE" ? "ValueTextt" : kind + "Textt";
			typeof(Reward).GetField(kind + "Reward").SetValue(reward, popup.transform);
			typeof(Reward).GetField(text).SetValue(reward, Make(text, popup.transform, typeof(Text)).GetComponent<Text>());
		}

		var people = gm.GetComponent<SpawningPeopleManager>();
		Transform museum = Make("Museum", null).transform;
		people.SpawnPosition = Make("SpawnPosition", museum).transform;
		people.SpawnPosition.position = new Vector3(-20f, 0f, 0f);
		people.WalkTarget = Make("WalkTarget", museum).transform;
		people.WalkTarget.position = new Vector3(0f, 4f, 0f);
		people.CharacterParent = Make("Characters", museum).transform;
		for (int i = 0; i < 42; i++)
		{
			people.WalkTargets.Add(Make("WalkTarget" + i, museum).transform);
			// Lays out a grid seven wide. x is i % 7 - 3, from -3 to 3, and y is 4 + i / 7, from 4
			// to 9, so i = 10 lands at (0, 5).
			people.WalkTargets[i].position = new Vector3(i % 7 - 3, 4 + i / 7, 0f);
		}
		GameObject person = Make("Person", prefabs, typeof(CharacterMovement));
		person.GetComponent<CharacterMovement>().childsprite = Make("Sprite", person.transform, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>();
		people.PersonToSpawn = person.transform;

		// The part builders run only after GameManager and its components exist, because they
		// write into manager and its siblings.
		BuildMuseum(manager, hud, prefabs);
		BuildExplore(manager, hud, prefabs);
		BuildResearch(manager, hud, prefabs);
		BuildVisits(manager, hud, prefabs);
		BuildMenus(manager, hud, prefabs);
		BuildEffects(manager, hud, prefabs);

		// The list is copied first because Fill's Create calls Make, which adds to made during the
		// loop. Objects created by Fill are left out of the copy, so they are not filled
		// themselves. Only scripts from the game's own assembly are filled.
		foreach (MonoBehaviour script in made.ToList().SelectMany(go => go.GetComponents<MonoBehaviour>()))
			if (script.GetType().Assembly == typeof(GameManager).Assembly) Fill(script);
		made.Clear();
	}

	/// <summary>Gives each engine-typed reference of a script that the scene leaves unset a placeholder object of its own.</summary>
	static void Fill(MonoBehaviour script)
	{
		// Created on the first placeholder that needs an object, then shared by all of this
		// script's placeholders. It is named after the script type plus " parts" and sits under
		// the script's object.
		Transform holder = null;
		foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
		{
			// Skips fields the engine would not serialize, fields whose type comes from the game's
			// assembly, and the references listed in setByGame.
			if (!(f.IsPublic || f.IsDefined(typeof(SerializeField), true)) || f.FieldType.Assembly == typeof(GameManager).Assembly
				|| setByGame.Contains(script.GetType().Name + "." + f.Name)) continue;
			Type t = f.FieldType;
			object value = f.GetValue(script);
			// Only an empty array is replaced. Stats.Top gets 5 placeholders named Top0 to Top4,
			// and an unlisted array gets DefaultArraySize.
			if (t.IsArray && Placeholder(t.GetElementType()) && ((Array)value).Length == 0)
			{
				int size;
				if (!arraySizes.TryGetValue(script.GetType().Name + "." + f.Name, out size)) size = DefaultArraySize;
				var array = Array.CreateInstance(t.GetElementType(), size);
				for (int i = 0; i < size; i++) array.SetValue(Create(t.GetElementType(), f.Name + i, ref holder, script), i);
				f.SetValue(script, array);
			}
			else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) && Placeholder(t.GetGenericArguments()[0]) && ((IList)value).Count == 0)
			{
				// A List is filled in place and only when it is empty; its length always comes
				// from DefaultArraySize.
				for (int i = 0; i < DefaultArraySize; i++) ((IList)value).Add(Create(t.GetGenericArguments()[0], f.Name + i, ref holder, script));
			}
			else if (value == null && Placeholder(t)) f.SetValue(script, Create(t, f.Name, ref holder, script));
		}
	}

	static bool Placeholder(Type t)
	{
		// Matches engine object types from outside the game's assembly. The bare
		// UnityEngine.Object is excluded because Create cannot pick a concrete type for it.
		return typeof(UnityEngine.Object).IsAssignableFrom(t) && t.Assembly != typeof(GameManager).Assembly && t != typeof(UnityEngine.Object);
	}

	static object Create(Type t, string name, ref Transform holder, MonoBehaviour script)
	{
		// Sprites, clips and fonts are bare assets with no GameObject, so they need no holder.
		if (t == typeof(Sprite)) return new Sprite();
		if (t == typeof(AudioClip)) return new AudioClip();
		if (t == typeof(Font)) return new Font();
		if (holder == null) holder = Make(script.GetType().Name + " parts", script.transform).transform;
		GameObject go = Make(name, holder);
		// Placeholder GameObjects start inactive.
		if (t == typeof(GameObject)) { go.SetActive(false); return go; }
		if (t == typeof(Transform) || t == typeof(RectTransform)) return go.transform;
		// GetComponent comes first, and AddComponent runs only when the object lacks that type.
		return go.GetComponent(t) ?? go.AddComponent(t);
	}

	/// <summary>The HUD texts that GameManager writes.</summary>
	public static IEnumerable<string> HudLines()
	{
		GameManager gm = GameManager.GM;
		// With no GameManager the sequence is simply empty.
		if (gm == null) yield break;
		yield return "Coins: " + gm.CoinsDisplay.text;
		yield return "Bars: " + gm.BroBarsDisplay.text;
		yield return "Coins per minute: " + gm.CoinsPerMinDisplay.text;
		yield return "Museum value: " + gm.MuseumValueDisplay.text;
		GuestCount guests = UnityEngine.Object.FindObjectOfType<GuestCount>();
		// The guest line appears only when a GuestCount exists in the scene.
		if (guests != null) yield return guests.CurrentAmountText.text + " (total " + guests.TotalAmountText.text + ")";
	}
}
