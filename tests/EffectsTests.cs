// The plug-in samples, UI extensions and effects: each group runs on objects built as its scene holds them
// (the Game scene's through the host's scene builder, the samples' own scenes here).
using System;
using System.Linq;
using EnergyBarToolkit;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using Xunit;

public class EffectsTests : GameTest
{
	/// <summary>
	/// xUnit makes a new instance for each test, so this runs before every test. Input and
	/// VRInputModule keep their state in static fields, which would otherwise carry over from the
	/// previous test. ResetInputAxes leaves mousePosition as it was, so the next line clears it
	/// separately.
	/// </summary>
	public EffectsTests()
	{
		Input.ResetInputAxes();
		Input.mousePosition = default(Vector3);
		VRInputModule.targetObject = VRInputModule.submittedObject = null;
	}

	/// <summary>
	/// SetParent with false keeps the new object's local position, rotation and scale as they are,
	/// rather than adjusting them to hold its world placement. A null parent leaves the object at
	/// the root.
	/// </summary>
	static GameObject Make(string name, Transform parent, params Type[] components)
	{
		var go = new GameObject(name, components);
		if (parent != null) go.transform.SetParent(parent, false);
		return go;
	}

	[Fact]
	public void EnergyBarSamplesDriveTheirBars()
	{
		var bar = Make("Bar", null, typeof(EnergyBar)).GetComponent<EnergyBar>();
		var sliders = Make("Sliders", null, typeof(MultiBarSliders)).GetComponent<MultiBarSliders>();
		sliders.bars = new[] { new MultiBarSliders.Bar { bar = bar } };
		var slider = Make("Slider", null, typeof(Slider), typeof(EnergyBarUGUISlider));
		var loading = Make("Loading", null, typeof(FilledRenderer3D), typeof(LoadingScript)).GetComponent<FilledRenderer3D>();
		Transform circling = Make("Circling", null, typeof(GoCircles)).transform;
		circling.position = new Vector3(1f, 2f, 3f);
		// The spawner stays off until both components are added and barPrefab is set, so it only
		// starts once all of that is in place.
		GameObject spawner = Make("Spawner", null);
		spawner.SetActive(false);
		spawner.AddComponent<EnergyBarSpawnerUGUI>().barPrefab = Make("BarPrefab", null, typeof(EnergyBar)).GetComponent<EnergyBar>();
		// The prefab's value is 1000, but the range check below expects the spawned copy to land
		// in 0..100, so the copy does not keep the prefab's value.
		spawner.GetComponent<EnergyBarSpawnerUGUI>().barPrefab.valueCurrent = 1000;
		spawner.AddComponent<RandomInstantiatedValueChanger>();
		spawner.SetActive(true);
		Run(0.1f);
		EnergyBar spawned = spawner.GetComponentInChildren<EnergyBar>();
		Assert.InRange(spawned.valueCurrent, 0, 100);

		// This drags GUI control 0 to 0.25. The bar is then expected at 25, which is a quarter of
		// 0..100, and "Edit Me!" should be the only label drawn.
		GUILayout.Drag(0, 0.25f);
		Run(0.1f);
		Assert.Equal(25, bar.valueCurrent);
		Assert.Equal(new[] { "Edit Me!" }, GUI.Labels);
		// OnValueChanged is called by hand because nothing here adds a listener to the Slider's
		// onValueChanged. A value of 0.6 is expected to become 60 on the bar.
		slider.GetComponent<Slider>().value = 0.6f;
		slider.GetComponent<EnergyBarUGUISlider>().OnValueChanged();
		Run(0.1f);
		Assert.Equal(60, bar.valueCurrent);

		Run(1f);
		Assert.InRange(loading.radialOffset, 1.1f, 1.4f);
		// The circling object should stay 3 units from its start (checked to 3 decimals) at an
		// unchanged height, so it moves only in x and z.
		Assert.Equal(3f, Vector3.Distance(circling.position, new Vector3(1f, 2f, 3f)), 3);
		Assert.Equal(2f, circling.position.y);
		AssertNoErrors();
	}

	[Fact]
	public void UiExtensionsPlaceFollowAndSubmit()
	{
		GameObject group = Make("Accordion", null, typeof(Accordion));
		// Adding Accordion alone is expected to bring these three components with it.
		Assert.NotNull(group.GetComponent<VerticalLayoutGroup>());
		Assert.NotNull(group.GetComponent<ContentSizeFitter>());
		Assert.NotNull(group.GetComponent<ToggleGroup>());

		// The expected (250, 340) equals From's position minus the canvas position (300 - 50, 400
		// - 60).
		var from = Make("From", null).GetComponent<RectTransform>();
		from.position = new Vector3(300f, 400f, 0f);
		Transform canvas = Make("Canvas", null, typeof(Canvas)).transform;
		canvas.position = new Vector3(50f, 60f, 0f);
		var to = Make("To", canvas).GetComponent<RectTransform>();
		to.anchoredPosition = new Vector2(100f, 50f);
		to.sizeDelta = new Vector2(200f, 100f);
		Assert.Equal(new Vector2(250f, 340f), from.switchToRectTransform(to));

		Color color = Color.white;
		object[] args = { color, new Color(1f, 1f, 1f, 0.5f) };
		// SetColor is found by name through reflection. It is called with an args array so that
		// the colour it writes back can be read from args[0]. The first call changes the alpha to
		// 0.5 and returns true; the repeat call, with equal values, returns false.
		var setColor = typeof(Accordion).Assembly.GetType("UnityEngine.UI.Extensions.SetPropertyUtility").GetMethod("SetColor");
		Assert.True((bool)setColor.Invoke(null, args));
		Assert.Equal(0.5f, ((Color)args[0]).a);
		Assert.False((bool)setColor.Invoke(null, args));

		var cursor = Make("Cursor", null, typeof(VRCursor)).GetComponent<VRCursor>();
		// With a sensitivity of 0.01, a mouse x of 300 gives the cursor x of 3 asserted below.
		cursor.xSens = cursor.ySens = 0.01f;
		var button = Make("VRButton", null, typeof(Collider)).GetComponent<Collider>();
		Input.mousePosition = new Vector3(300f, 300f, 0f);
		Run(0.1f);
		Assert.Equal(new Vector3(3f, 2f, 0f), VRInputModule.cursorPosition);
		cursor.SendMessage("OnTriggerEnter", button);
		Input.SetMouseButton(0, true, true);
		Run(0.1f);
		Assert.Same(button.gameObject, VRInputModule.submittedObject);
		Assert.Same(button.gameObject, VRInputModule.targetObject);

		// submittedObject is cleared so the later null check shows that nothing is submitted again
		// after the exit. Button 0 is still set as held, because SetMouseButton state stays until
		// it is changed.
		VRInputModule.submittedObject = null;
		cursor.SendMessage("OnTriggerExit", button);
		Run(0.1f);
		Assert.Null(VRInputModule.targetObject);
		Assert.Null(VRInputModule.submittedObject);
		AssertNoErrors();
	}

	[Fact]
	public void DraggingTheHuePickerHandsTheColourToTheReceiver()
	{
		// The camera is tagged MainCamera so that Camera.main finds it.
		Make("Main Camera", null, typeof(Camera)).tag = "MainCamera";
		Transform picker = Make("ColorPicker", null, typeof(ColorPicker)).transform;
		GameObject hue = Make("Hue", picker, typeof(ColorHuePicker));
		Make("Receiver", picker, typeof(ExampleColorReceiver));
		Run(0.1f);
		Assert.Equal(new[] { "#000000" }, GUI.Labels);

		// A drag to x 0.5 on the hue picker is expected to change the receiver's label from
		// "#000000" to "#00FFFF".
		hue.SendMessage("OnDrag", new Vector3(0.5f, 0f, 0f));
		Run(0.1f);
		Assert.Equal(new[] { "#00FFFF" }, GUI.Labels);
		AssertNoErrors();
	}

	[Fact]
	public void TheGameSceneShakesTouchesFlickersAndFliesCoinsAndBars()
	{
		GameManager gm = Start();
		Run(0.5f);
		Transform cam = Camera.main.transform;
		Vector3 rest = cam.position;
		cam.GetComponentInParent<CameraShake>().shake();
		Run(0.1f);
		// After 0.1 s the camera should be shaken off its rest position, but by no more than 0.7.
		// One second later it should be back exactly at rest.
		Assert.InRange(Vector3.Distance(rest, cam.position), 0.0001f, 0.7f);
		Run(1f);
		Assert.Equal(rest, cam.position);

		// Invoking onClick is how a press is made, since no pointer input reaches Button. The
		// touch effect is expected as the first child of frontcanvasstatic, with the button's
		// position and size.
		gm.ExploreButton.onClick.Invoke();
		Transform effect = TouchEffectManager.frontcanvasstatic.GetChild(0);
		Assert.Equal(gm.ExploreButton.transform.position, effect.position);
		Assert.Equal(gm.ExploreButton.GetComponent<RectTransform>().sizeDelta, effect.GetComponent<RectTransform>().sizeDelta);

		var flicker = gm.ExploreButton.GetComponent<flickerSprite>();
		Sprite first = gm.ExploreButton.GetComponent<Image>().sprite;
		Run(0.6f);
		Assert.NotSame(first, gm.ExploreButton.GetComponent<Image>().sprite);
		// After 0.6 s the sprite should have switched to one of flicker's two sprites.
		Assert.Contains(gm.ExploreButton.GetComponent<Image>().sprite, new[] { flicker.original, flicker.Highlighted });

		Transform coins = GameObject.Find("FlyingCurrency").transform;
		float before = GameManager.currencyVariables[0];
		// Each burst expects 10 active coins, all at the CoinCounter. ItsDestroyTime is called on
		// each coin, and the currency is expected to rise by 20 over 2 bursts of 10 coins.
		for (int burst = 0; burst < 2; burst++)
		{
			GenerateCoin.spawncoins = true;
			Run(2.1f);
			Transform[] flying = coins.Cast<Transform>().Where(c => c.gameObject.activeSelf).ToArray();
			Assert.Equal(10, flying.Length);
			Assert.All(flying, c => Assert.Equal(GameObject.Find("CoinCounter").transform.position, c.position));
			foreach (Transform c in flying) c.GetComponent<DestroyMe>().ItsDestroyTime();
		}
		Assert.Equal(before + 20f, GameManager.currencyVariables[0]);

		// whichone 1 spawns a single FlyingBar, which is expected to end at the BarCounter.
		GenerateCoin.whichone = 1;
		GenerateCoin.spawncoins = true;
		Run(1.1f);
		Assert.Equal(GameObject.Find("BarCounter").transform.position, coins.Cast<Transform>().Single(c => c.name.StartsWith("FlyingBar")).position);
		AssertNoErrors();
	}

	[Fact]
	public void EffectsMoveBlinkAndHideOnTheirObjects()
	{
		Run(0.1f);
		// since is read after a first step, so the elapsed time used for Rotate below is measured
		// from before these objects exist.
		float since = Time.time;
		Transform scatter = Make("Scatter", null, typeof(ScatterEffect)).transform;
		var turning = Make("Turning", null, typeof(Rotate)).GetComponent<Rotate>();
		turning.foundScreen = true;
		turning.speed = 90f;
		Transform spin = Make("Spin", null, typeof(GOSpin)).transform;
		Transform target = Make("Target", null).transform;
		Transform follower = Make("Follower", null, typeof(moveposition)).transform;
		follower.GetComponent<moveposition>().Target = target;
		var sparkle = Make("Sparkle", null, typeof(SparkleScript)).GetComponent<SparkleScript>();
		sparkle.Shine = Make("Shine", null);
		sparkle.Shine.SetActive(false);
		var blinking = Make("Blinking", null, typeof(Text), typeof(flicker)).GetComponent<flicker>();
		blinking.red = Color.red;
		GameObject banner = Make("Banner", null, typeof(Image));
		var note = Make("Note", banner.transform, typeof(Text), typeof(TurnOffSelf)).GetComponent<Text>();

		// After 0.04 s the scatter object is expected above 0. After a total of 3.14 s it is
		// expected below 0.
		Run(0.04f);
		Assert.True(scatter.position.y > 0f);
		target.position = new Vector3(5f, 6f, 0f);
		sparkle.ShowShine();
		Assert.True(sparkle.Shine.activeSelf);
		Run(0.6f);
		Assert.Equal(new Vector3(5f, 6f, 0f), follower.position);
		Assert.Equal(Color.red, blinking.GetComponent<Text>().color);
		// Switching flicker off is expected to put the text back to white.
		blinking.enabled = false;
		Assert.Equal(Color.white, blinking.GetComponent<Text>().color);
		Assert.True(banner.GetComponent<Image>().enabled);
		Run(2.5f);
		Assert.True(scatter.position.y < 0f);
		// The z angle should equal the elapsed time × 90 mod 360, compared in whole degrees. For
		// example, 3.14 s × 90 = 282.6°.
		Assert.Equal((Time.time - since) * 90f % 360f, turning.transform.eulerAngles.z, 0);
		Assert.True(spin.eulerAngles.y > 0f);
		Assert.InRange(spin.position.y, 0f, 0.5f);
		Assert.False(sparkle.Shine.activeSelf);
		Assert.False(note.enabled);
		// The note's parent Banner image is expected to be switched off along with the note.
		Assert.False(banner.GetComponent<Image>().enabled);
		AssertNoErrors();
	}

	[Fact]
	public void LayoutEffectsFollowTheirSources()
	{
		var shadow = Make("Title", null, typeof(Text), typeof(TextShadow)).GetComponent<TextShadow>();
		var shadowText = Make("Shadow", shadow.transform, typeof(Text)).GetComponent<Text>();
		shadow.Text = "Museum";
		var width = Make("Row", null, typeof(AdjustWidth)).GetComponent<AdjustWidth>();
		width.ItemstoFindParent = Make("Items", null).transform;
		for (int i = 0; i < 3; i++) Make("Item" + i, width.ItemstoFindParent);
		width.ItemstoFindParent.GetChild(2).gameObject.SetActive(false);
		width.itemRect = Make("Item", null).GetComponent<RectTransform>();
		var capped = Make("Capped", null, typeof(LayoutElementMaxSize)).GetComponent<LayoutElementMaxSize>();
		// With a width of 300 over the 200 cap, preferredWidth should be 200. At a width of 150 it
		// goes back to -1, which LayoutUtility treats as unset.
		capped.controllWidth = true;
		capped.maxWidth = 200f;
		capped.GetComponent<RectTransform>().sizeDelta = new Vector2(300f, 50f);
		var slider = Make("Slider", null, typeof(Slider), typeof(fillCondition)).GetComponent<Slider>();
		slider.GetComponent<fillCondition>().fill = Make("Fill", slider.transform, typeof(Image)).GetComponent<Image>();
		// maxValue must be set first: Set clamps to min..max, so a value of 8 set while max is
		// still 1 would become 1. A value of 8 should enable the fill; 7 should disable it.
		slider.maxValue = 10f;
		slider.value = 8f;
		var fade = Make("Fade", null, typeof(CanvasGroup), typeof(copyCanvasGroup)).GetComponent<copyCanvasGroup>();
		fade.CG = Make("Source", null, typeof(CanvasGroup)).GetComponent<CanvasGroup>();
		// copyCanvasGroup is expected to copy this alpha of 0.3 onto its own CanvasGroup.
		fade.CG.alpha = 0.3f;
		Run(0.1f);

		Assert.Equal("Museum", shadow.GetComponent<Text>().text);
		// Setting TextShadow.Text should fill both its own Text and the child shadow Text.
		Assert.Equal("Museum", shadowText.text);
		Assert.Equal(new Vector2(300f, 100f), width.GetComponent<RectTransform>().sizeDelta);
		Assert.Equal(200f, capped.GetComponent<LayoutElement>().preferredWidth);
		Assert.True(slider.GetComponent<fillCondition>().fill.enabled);
		Assert.Equal(0.3f, fade.GetComponent<CanvasGroup>().alpha);

		capped.GetComponent<RectTransform>().sizeDelta = new Vector2(150f, 50f);
		slider.value = 7f;
		Run(0.1f);
		Assert.Equal(-1f, capped.GetComponent<LayoutElement>().preferredWidth);
		Assert.False(slider.GetComponent<fillCondition>().fill.enabled);
		AssertNoErrors();
	}

	/// <summary>
	/// With rectWidth 40, one digit gives 40, three digits give 60 and empty text gives 0. The
	/// height is 10 in each case.
	/// </summary>
	[Theory]
	[InlineData("7", 40f)]
	[InlineData("123", 60f)]
	[InlineData("", 0f)]
	public void ACounterPanelWidensWithItsDigits(string count, float expected)
	{
		var width = Make("Counter", null, typeof(AdjustWidth)).GetComponent<AdjustWidth>();
		width.counter = true;
		width.rectWidth = 40f;
		width.countertext = Make("Count", width.transform, typeof(Text)).GetComponent<Text>();
		width.countertext.text = count;
		Run(0.1f);
		Assert.Equal(new Vector2(expected, 10f), width.GetComponent<RectTransform>().sizeDelta);
	}

	/// <summary>
	/// timer is 6. An ordinary note hides at about 3.1 s, while a mega note keeps its own 6 s. Each
	/// case checks 0.2 s on either side of the expected time, then again after the text is switched
	/// back on.
	/// </summary>
	[Theory]
	[InlineData(false, 3.1f)]
	[InlineData(true, 6.1f)]
	public void OnlyAMegaNoteKeepsItsOwnShowingTime(bool meganeed, float hiddenAfter)
	{
		var note = Make("Note", null, typeof(Text), typeof(TurnOffSelf)).GetComponent<TurnOffSelf>();
		note.meganeed = meganeed;
		note.timer = 6f;
		Run(hiddenAfter - 0.2f);
		Assert.True(note.selfText.enabled);
		Run(0.2f);
		Assert.False(note.selfText.enabled);

		note.selfText.enabled = true;
		Run(hiddenAfter - 0.2f);
		Assert.True(note.selfText.enabled);
	}

	/// <summary>
	/// These are the world positions of every Transform with this name. Instantiated copies carry
	/// the "(Clone)" suffix.
	/// </summary>
	static Vector3[] Placed(string name)
	{
		return UnityEngine.Object.FindObjectsOfType<Transform>().Where(t => t.name == name).Select(t => t.position).ToArray();
	}

	[Fact]
	public void TileMapBuildsItsGrid()
	{
		var map = Make("Map", null, typeof(TileMap)).GetComponent<TileMap>();
		map.tileTypes = new[] { new TileType { tileVisualPrefab = Make("Floor", null) }, new TileType { tileVisualPrefab = Make("Wall", null) } };
		Run(0.1f);

		// 91 floors plus 9 walls make 100 tiles. The walls form a U: y 4 for x 4..8, plus x 4 and
		// x 8 at y 5 and 6. Both lists are sorted by x and then y, so the order in which tiles are
		// placed does not matter.
		Assert.Equal(91, Placed("Floor(Clone)").Length);
		Vector3[] walls = { new Vector3(4, 4, 0), new Vector3(5, 4, 0), new Vector3(6, 4, 0), new Vector3(7, 4, 0), new Vector3(8, 4, 0),
			new Vector3(4, 5, 0), new Vector3(8, 5, 0), new Vector3(4, 6, 0), new Vector3(8, 6, 0) };
		Assert.Equal(walls.OrderBy(v => v.x).ThenBy(v => v.y), Placed("Wall(Clone)").OrderBy(v => v.x).ThenBy(v => v.y));
		AssertNoErrors();
	}

	[Fact]
	public void TrailerCameraWaitsThenPansToItsTargetAndZoomsOut()
	{
		var trailer = Make("TrailerCamera", null, typeof(Camera), typeof(TrailerMovement)).GetComponent<TrailerMovement>();
		trailer.Target1 = Make("Museum", null).transform;
		trailer.Target1.position = new Vector3(20f, 5f, 0f);
		trailer.speed = 5f;
		trailer.speechBubble = Make("Speech", null, typeof(Text)).GetComponent<Text>();
		// For the first 3.9 s the camera is expected to hold at (30, 5) with size 24 and no speech
		// text. After 2.1 s more it should be near x 20 and zoomed to 80..85, and it should reach
		// exactly x 20 and at least size 85 within a further second.
		Run(3.9f);
		Assert.Equal(new Vector3(30f, 5f, 0f), trailer.transform.position);
		Assert.Equal(24f, trailer.GetComponent<Camera>().orthographicSize);
		Assert.Equal("", trailer.speechBubble.text);

		Run(2.1f);
		Assert.NotEqual("", trailer.speechBubble.text);
		Assert.InRange(trailer.GetComponent<Camera>().orthographicSize, 80f, 85f);
		Assert.Equal(20f, trailer.transform.position.x, 0);
		Assert.True(RunUntil(() => trailer.transform.position.x == 20f && trailer.GetComponent<Camera>().orthographicSize >= 85f, 1f));
		AssertNoErrors();
	}

	[Fact]
	public void BallAimsAtTheMouseAndShowsItsPathWhilePulled()
	{
		Make("Main Camera", null, typeof(Camera)).tag = "MainCamera";
		Transform sling = Make("Sling", null).transform;
		var ball = Make("Aim", sling, typeof(BallToFire)).GetComponent<BallToFire>();
		Make("BallToFire", sling);
		ball.CirclePrefabAiming = Make("AimCircle", null, typeof(Image)).transform;
		ball.TempBody = Make("TempBody", sling).transform;
		ball.fireStrength = 1f;
		Input.mousePosition = new Vector3(540f, 1160f, 0f);
		Run(0.1f);
		// A mouse at (540, 1160) is expected to turn the ball to 90° (checked to 3 decimals), with
		// every aiming circle hidden.
		Assert.Equal(90f, ball.transform.eulerAngles.z, 3);
		Assert.All(ball.aimingCircles, a => Assert.False(a.GetComponent<Image>().enabled));

		// The mouse callbacks are sent by hand, since no pointer input reaches the ball.
		ball.SendMessage("OnMouseDown");
		Input.mousePosition = new Vector3(240f, 760f, 0f);
		ball.SendMessage("OnMouseDrag");
		Run(0.1f);
		Vector3 pulled = Camera.main.ScreenToWorldPoint(new Vector3(240f, 760f, 0f));
		Assert.Equal(pulled, ball.transform.position);
		// While the ball is pulled, it should sit at the dragged point's world position. The first
		// aiming circle should be at the origin and the last below y 0.
		Assert.Equal(default(Vector3), ball.aimingCircles[0].position);
		Assert.True(ball.aimingCircles[ball.samples - 1].position.y < 0f);
		Assert.All(ball.aimingCircles, a => Assert.True(a.GetComponent<Image>().enabled));

		// Releasing should return the ball to the origin at once and hide the circles again.
		ball.SendMessage("OnMouseUp");
		Assert.Equal(default(Vector3), ball.transform.position);
		Assert.All(ball.aimingCircles, a => Assert.False(a.GetComponent<Image>().enabled));
		AssertNoErrors();
	}

	[Fact]
	public void ScrollableListLaysItsItemsOutInColumns()
	{
		var list = Make("List", null, typeof(ScrollableList)).GetComponent<ScrollableList>();
		list.ParentGO = Make("Content", null).transform;
		list.ParentGO.GetComponent<RectTransform>().sizeDelta = new Vector2(300f, 100f);
		list.itemPrefab = Make("Entry", null).transform;
		// Three items in three columns of a 300-wide parent give each item a width of 100,
		// starting 100 further right per index.
		list.itemCount = list.columnCount = 3;
		Run(0.1f);

		Assert.Equal(3, list.ParentGO.childCount);
		for (int i = 0; i < 3; i++)
		{
			var item = list.ParentGO.GetChild(i).GetComponent<RectTransform>();
			Assert.Equal("List item at (" + i + ",1)", item.name);
			Assert.Equal(100f, item.offsetMax.x - item.offsetMin.x);
			Assert.Equal(list.ParentGO.GetChild(0).GetComponent<RectTransform>().offsetMin.x + 100f * i, item.offsetMin.x);
		}
		AssertNoErrors();
	}

	/// <summary>
	/// With 305 children the oldest 5 are removed, so Pooled5 comes first. With exactly 300,
	/// nothing goes and Pooled0 stays first.
	/// </summary>
	[Theory]
	[InlineData(305, 300)]
	[InlineData(300, 300)]
	public void DestroyPoolTrimsItsOldestChildrenToThreeHundred(int children, int left)
	{
		Transform pool = Make("Pool", null, typeof(DestroyPool)).transform;
		for (int i = 0; i < children; i++) Make("Pooled" + i, pool);
		Run(0.1f);
		Assert.Equal(left, pool.childCount);
		Assert.Equal("Pooled" + (children - left), pool.GetChild(0).name);
	}

	[Fact]
	public void TestLayersOrdersTheGuestsByHeightAsTheyArrive()
	{
		var layers = Make("Layers", null, typeof(TestLayers)).GetComponent<TestLayers>();
		layers.GuestParent = Make("Guests", null);
		// The guests are made in the order 3, 1, 2 by height, and are expected to be ordered
		// lowest first.
		foreach (float y in new[] { 3f, 1f, 2f }) Make("Guest" + y, layers.GuestParent.transform).transform.position = new Vector3(0f, y, 0f);
		Run(0.1f);
		Assert.Equal(new[] { "Guest1", "Guest2", "Guest3" }, layers.guests.Select(g => g.name));

		// Guest0 keeps the default position, y 0, so it is expected to sort before the others.
		Make("Guest0", layers.GuestParent.transform);
		Run(0.1f);
		Assert.Equal(new[] { "Guest0", "Guest1", "Guest2", "Guest3" }, layers.guests.Select(g => g.name));
		AssertNoErrors();
	}
}
