// Visits, events and quests: the burglar, the investor and the celebrity that GameManager sends in, the seasonal
// event, the dog and temple quests, and the secret islands that the mega artifacts' switches unlock.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Drives the game through the GameTest harness. Each test seeds PlayerPrefs and statics, starts a
/// GameManager, advances simulated time with Run, RunUntil or Engine.Step, and calls the same
/// public handlers the buttons use. It then checks static state, currency slots, saved prefs and
/// which objects are active. Persistence is tested by calling Engine.Quit and starting again, so
/// anything still seen after that must come from saved prefs. currencyVariables is read as coins at
/// index 0, bars at 1 and coins per minute at 2, as the fine, bar and per-minute checks bear out.
/// </summary>
public class VisitsTests : GameTest
{
	/// <summary>Starts a museum of the given rating with the given coins and bars.</summary>
	static GameManager StartMuseum(float rating, float coins = 1000f, float bars = 0f)
	{
		// The rating is saved before Start so the new GameManager reads it on load. The visitor
		// theory below expects rating 2 to admit the burglar, 3 the investor and 4 the celebrity.
		PlayerPrefs.SetFloat("MuseumRating", rating);
		SaveCurrency(coins, bars);
		return Start();
	}

	[Fact]
	public void ABurglarCaughtStealingRaisesKarmaAndPaysABar()
	{
		GameManager gm = StartMuseum(2f);
		Burglar burglar = gm.Burglar.GetComponent<Burglar>();
		// Catching only after Burglar.Stealing turns true makes this a guilty catch, while the
		// innocent test below catches him before that.
		Assert.True(RunUntil(() => Burglar.Stealing, 300f));
		burglar.Catch();
		// The guilty catch is expected to bring karma to 1 and show CatchPanel[0], and collecting
		// from it adds one bar to the bars slot.
		Run(1.5f);

		Assert.Equal(1, GameManager.Karma);
		Assert.True(burglar.CatchPanel[0].activeSelf);
		gm.CollectBroRewardFromBurglar();
		Run(0.5f);
		Assert.False(burglar.CatchPanel[0].activeSelf);
		Assert.Equal(1f, GameManager.currencyVariables[1]);
		AssertNoErrors();
	}

	[Fact]
	public void ABurglarWhoStealsGoesStraightBackOut()
	{
		GameManager gm = StartMuseum(2f);
		Assert.True(RunUntil(() => Burglar.Stealing, 300f));
		// Once he starts stealing he must be inactive again within three seconds, with no catch in
		// between.
		Assert.True(RunUntil(() => !gm.Burglar.activeSelf, 3f));
		AssertNoErrors();
	}

	[Theory]
	[InlineData(1000f, "- 100", 100f)]
	[InlineData(1e10f, "- 1.000b", 1e9f)]
	public void ABurglarCaughtInnocentLowersKarmaAndCostsATenthOfTheCoins(float savedCoins, string fineText, float fine)
	{
		GameManager gm = StartMuseum(2f, savedCoins);
		Burglar burglar = gm.Burglar.GetComponent<Burglar>();
		Assert.True(RunUntil(() => gm.Burglar.activeSelf, 20f));
		// The test relies on 2.5 seconds after he appears being before he starts stealing, so this
		// catch counts as innocent.
		Run(2.5f);
		burglar.Catch();
		Run(1.5f);

		Assert.Equal(-1, GameManager.Karma);
		Assert.True(burglar.CatchPanel[1].activeSelf);
		// The fine is a tenth of the saved coins. 1000 gives 100, shown as "- 100", and 1e10 gives
		// 1e9, shown as "- 1.000b" with three decimals and a b suffix.
		Assert.Equal(fineText, gm.Fine.text);
		float coins = GameManager.currencyVariables[0];
		gm.PayFine();
		Assert.Equal(coins - fine, GameManager.currencyVariables[0]);
		Run(0.5f);
		Assert.False(burglar.CatchPanel[1].activeSelf);
		// Karma is also written to PlayerPrefs, so the penalty outlasts a restart.
		Assert.Equal(-1, PlayerPrefs.GetInt("Karma"));
		AssertNoErrors();
	}

	[Theory]
	[InlineData(1f, false, false, false)]
	[InlineData(2f, true, false, false)]
	[InlineData(3f, true, true, false)]
	[InlineData(4f, true, true, true)]
	public void EachVisitorComesOnlyToAMuseumRatedHighEnough(float rating, bool burglar, bool investor, bool celebrity)
	{
		GameManager gm = StartMuseum(rating);
		bool sawBurglar = false, sawInvestor = false, sawCelebrity = false;
		// Visitors arrive and leave, so each frame is stepped by hand and activity is OR-ed in,
		// since sampling only at the end could miss a visit. Every expected visitor must appear
		// within these twenty seconds.
		for (float t = 0f; t < 20f; t += GameScene.FrameTime)
		{
			Engine.Step(GameScene.FrameTime);
			sawBurglar |= gm.Burglar.activeSelf;
			sawInvestor |= gm.Investor.activeSelf;
			sawCelebrity |= gm.Celebrity.activeSelf;
		}
		Assert.Equal(new[] { burglar, investor, celebrity }, new[] { sawBurglar, sawInvestor, sawCelebrity });
	}

	[Fact]
	public void YesPaysTheInvestorBarsForCoinsPerMinuteAndDoublesHisPrice()
	{
		GameManager gm = StartMuseum(3f, 10000f, 3f);
		Investor investor = gm.Investor.GetComponent<Investor>();
		Assert.True(RunUntil(() => investor.CatchPanel.activeSelf, 30f));
		// With 3 bars saved, Yes buys 50 coins per minute for one bar. The bars drop from 3 to 2,
		// and both currencyVariables[2] and the per-minute display read 50.
		Assert.Equal("+ 50/min", investor.Offer.text);
		investor.Yes();
		Run(1f);

		Assert.False(investor.CatchPanel.activeSelf);
		Assert.Equal(2f, GameManager.currencyVariables[1]);
		Assert.Equal(50f, GameManager.currencyVariables[2]);
		Assert.Equal("50", gm.CoinsPerMinDisplay.text);
		Assert.True(RunUntil(() => !gm.Investor.activeSelf, 5f));
		AssertNoErrors();

		// After the restart the next offer costs 2 bars, double the first, and the bought 50 per
		// minute is still there, so both are loaded from saved prefs.
		Engine.Quit();
		investor = Start().Investor.GetComponent<Investor>();
		Assert.True(RunUntil(() => investor.CatchPanel.activeSelf, 30f));
		Assert.Equal("- 2", investor.BroBarCostText.text);
		Assert.Equal(50f, GameManager.currencyVariables[2]);
	}

	[Fact]
	public void WithoutBarsYesOpensTheBarShopAndNoSendsTheInvestorAway()
	{
		GameManager gm = StartMuseum(3f, 10000f, 0f);
		Investor investor = gm.Investor.GetComponent<Investor>();
		Assert.True(RunUntil(() => investor.CatchPanel.activeSelf, 30f));
		// With no bars, Yes shows menu button 5 instead of paying, leaves the saved price at 1 and
		// keeps the offer panel up.
		investor.Yes();
		Assert.True(gm.MenuButtons[5].activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("BroBarCost"));
		Run(1f);
		Assert.True(investor.CatchPanel.activeSelf);

		// No leaves coins per minute at 0, and the investor must be gone within five seconds.
		investor.No();
		Assert.True(RunUntil(() => !gm.Investor.activeSelf, 5f));
		Assert.Equal(0f, GameManager.currencyVariables[2]);
		AssertNoErrors();
	}

	static CelebrityManager CelebrityArrives()
	{
		// An arrival is detected by the paparazzi becoming active, and each call returns the same
		// manager.
		CelebrityManager celebrity = UnityEngine.Object.FindObjectOfType<CelebrityManager>();
		Assert.True(RunUntil(() => celebrity.Paparazzi.activeSelf, 30f));
		return celebrity;
	}

	[Theory]
	[InlineData(2, 1)]
	[InlineData(0, 0)]
	public void APictureOfTheCelebrityCostsKarmaAndEarnsABar(int karma, int karmaAfter)
	{
		// Karma is seeded before start. The picture costs one karma, so 2 becomes 1 but 0 stays 0,
		// whereas the innocent-burglar fine does take karma to -1.
		PlayerPrefs.SetInt("Karma", karma);
		GameManager gm = StartMuseum(4f);
		CelebrityManager celebrity = CelebrityArrives();
		Run(2f);
		// PictureObjective opens ObjectivePanel[0]. Yes then allows TakePicture, and a taken
		// picture shows panel 3, whose FinishObjective pays one bar.
		celebrity.PictureObjective();
		Assert.True(celebrity.ObjectivePanel[0].activeSelf);
		Run(2f);
		celebrity.Yes();
		Run(1f);
		celebrity.TakePicture();

		Assert.Equal(karmaAfter, GameManager.Karma);
		Assert.True(celebrity.ObjectivePanel[3].activeSelf);
		Run(2f);
		celebrity.FinishObjective();
		Assert.False(celebrity.ObjectivePanel[3].activeSelf);
		Assert.Equal(1f, GameManager.currencyVariables[1]);
		Assert.True(RunUntil(() => !gm.Celebrity.activeSelf, 10f));
		// On leaving she is moved back to within 0.1 units of ResetPosition, and the paparazzi are
		// hidden.
		Assert.True(Vector2.Distance(gm.Celebrity.transform.position, celebrity.ResetPosition.position) < .1f);
		Assert.False(celebrity.Paparazzi.activeSelf);
		AssertNoErrors();
	}

	[Fact]
	public void LeavingTheCelebrityAloneRaisesKarmaAndHerDonationGrowsWithIt()
	{
		PlayerPrefs.SetInt("Karma", 3);
		GameManager gm = StartMuseum(4f, 1000f);
		CelebrityManager celebrity = CelebrityArrives();
		Run(2f);
		celebrity.No();

		// No raises karma from 3 to 4, and the donation is the shown 50 times that karma, so 50 ×
		// 4 = 200 coins are added.
		Assert.Equal(4, GameManager.Karma);
		Assert.True(celebrity.ObjectivePanel[1].activeSelf);
		Assert.Equal("+ 50", celebrity.Offer.text);
		Run(1f);
		float coins = GameManager.currencyVariables[0];
		celebrity.CollectDonation();
		Assert.Equal(coins + 50 * 4, GameManager.currencyVariables[0]);
		// Collecting hides her at once, and the paparazzi show again within 30 seconds, so a new
		// visit follows.
		Assert.False(gm.Celebrity.activeSelf);
		Assert.False(celebrity.ObjectivePanel[1].activeSelf);
		Assert.Equal(4, PlayerPrefs.GetInt("Karma"));
		Assert.True(RunUntil(() => celebrity.Paparazzi.activeSelf, 30f));
		AssertNoErrors();
	}

	[Fact]
	public void ASaidYesButMissedPictureShowsItsPanelWhenTheCelebrityLeavesAfterAnEarlierPicture()
	{
		PlayerPrefs.SetInt("Karma", 3);
		GameManager gm = StartMuseum(4f);
		CelebrityManager celebrity = CelebrityArrives();
		// This first visit takes a picture and finishes, so the missed-picture panel 2 must stay
		// hidden.
		celebrity.Yes();
		Run(1f);
		celebrity.TakePicture();
		Run(1f);
		celebrity.FinishObjective();
		Assert.True(RunUntil(() => !gm.Celebrity.activeSelf, 10f));
		Assert.False(celebrity.ObjectivePanel[2].activeSelf);

		CelebrityArrives();
		// On the second visit Yes is given but no picture is taken, and panel 2 must show once she
		// leaves.
		celebrity.Yes();

		Assert.True(RunUntil(() => !gm.Celebrity.activeSelf, 30f));
		Assert.True(celebrity.ObjectivePanel[2].activeSelf);
		AssertNoErrors();
	}

	static FestiveManager StartSeason(DateTime date)
	{
		// Fixed pins the date the game sees, and the 0.5 seconds after Start let the season apply
		// before FestiveManager is looked up.
		UnbiasedTime.Fixed = date;
		PlayerPrefs.SetInt("TutorialStage4", 1);
		Start();
		Run(0.5f);
		return UnityEngine.Object.FindObjectOfType<FestiveManager>();
	}

	[Theory]
	[InlineData("2026-10-30", FestiveManager.Festive.Halloween, 1, "HAPPY HALLOWEEN!")]
	[InlineData("2026-12-18", FestiveManager.Festive.Christmas, 2, "MERRY CHRISTMAS!")]
	[InlineData("2027-02-14", FestiveManager.Festive.Valentines, 0, "")]
	[InlineData("2026-07-01", FestiveManager.Festive.Normal, 0, "")]
	[InlineData("2026-12-31", FestiveManager.Festive.Normal, 0, "")]
	public void TheDatePicksTheSeasonThatThemesTheMuseum(string date, FestiveManager.Festive season, int tutorialSprite, string introTitle)
	{
		FestiveManager festive = StartSeason(DateTime.Parse(date));
		// Valentines counts as festive for the overlay, intro, items and banner, but the test
		// expects an empty intro title and tutorial sprite 0, as in Normal. One of the December
		// rows is also expected to be Normal.
		bool festiveSeason = season != FestiveManager.Festive.Normal;

		Assert.Equal(season, FestiveManager.whichFestive);
		Assert.Equal(festiveSeason, festive.overlay.gameObject.activeSelf);
		Assert.Equal(festiveSeason, festive.Intros[0].activeSelf);
		Assert.Equal(festiveSeason, festive.Collectioningame[0].gameObject.activeSelf);
		Assert.Equal(season == FestiveManager.Festive.Christmas, festive.SantasGrotto.activeSelf);
		DiscountBanner banner = UnityEngine.Object.FindObjectOfType<DiscountBanner>();
		// The banner uses sprite 1 in any festive season and sprite 0 otherwise. The tutorial
		// sprite index comes from the row, with 1 for Halloween and 2 for Christmas.
		Assert.Same(banner.s[festiveSeason ? 1 : 0], banner.GetComponent<Image>().sprite);
		FestiveTutorial tutorial = UnityEngine.Object.FindObjectOfType<FestiveTutorial>();
		Assert.Same(tutorial.festives[tutorialSprite], tutorial.GetComponent<Image>().sprite);
		Assert.Equal(introTitle, festive.Intros[0].GetComponent<FestiveIntroPanel>().Title.text);
		// Only Halloween starts on the first horror track, and only Christmas on the first
		// Christmas track.
		AudioClip music = MusicController.MC.AS.clip;
		Assert.Equal(season == FestiveManager.Festive.Halloween, music == MusicController.MC.HorrorTrack[0]);
		Assert.Equal(season == FestiveManager.Festive.Christmas, music == MusicController.MC.XmasTrack[0]);
		AssertNoErrors();
	}

	[Fact]
	public void TenFestiveItemsFoundOpenTheRewardAndItIsPaidOnceASeason()
	{
		FestiveManager festive = StartSeason(new DateTime(2026, 12, 18));
		GameManager gm = GameManager.GM;
		// Each item is clicked through its Button, with a short run after each click so every
		// pickup is processed before the next.
		foreach (Image item in festive.Collectioningame)
		{
			item.GetComponent<Button>().onClick.Invoke();
			Run(0.1f);
		}

		// Ten pickups give the count 10/10, hide the last item and show menu button 29. RewardBar
		// then pays ten bars and hides that button.
		Assert.Equal("10/10", festive.FestiveItemAmount.text);
		Assert.False(festive.Collectioningame[9].gameObject.activeSelf);
		Assert.True(gm.MenuButtons[29].activeSelf);
		festive.RewardBar();
		Run(2.5f);
		Assert.Equal(10f, GameManager.currencyVariables[1]);
		Assert.False(gm.MenuButtons[29].activeSelf);
		AssertNoErrors();

		Engine.Quit();
		// The next day in the same season keeps the count and hidden items, and the reward button
		// stays closed, so the reward is paid once.
		festive = StartSeason(new DateTime(2026, 12, 19));
		Assert.Equal("10/10", festive.FestiveItemAmount.text);
		Assert.False(festive.Collectioningame[0].gameObject.activeSelf);
		Assert.False(GameManager.GM.MenuButtons[29].activeSelf);

		Engine.Quit();
		StartSeason(new DateTime(2027, 1, 10));
		Engine.Quit();
		// After one start on a date in between, the Valentines season shows its items again, so
		// the collection resets for a new season.
		festive = StartSeason(new DateTime(2027, 2, 14));
		Assert.True(festive.Collectioningame[0].gameObject.activeSelf);
	}

	[Fact]
	public void TheGemRewardAddsFiftyCoinsAMinute()
	{
		FestiveManager festive = StartSeason(new DateTime(2026, 10, 30));
		// RewardGem is the other reward: 50 coins per minute, with CollectedReward saved as 1.
		festive.RewardGem();
		Run(0.5f);

		Assert.Equal(50f, GameManager.currencyVariables[2]);
		Assert.Equal(1, PlayerPrefs.GetInt("CollectedReward"));
		AssertNoErrors();
	}

	[Fact]
	public void SantasGrottoIsVisitedAndLeftForTheMuseum()
	{
		FestiveManager festive = StartSeason(new DateTime(2026, 12, 18));
		GameManager gm = GameManager.GM;
		// The 2.5-second runs let each transition finish. While inside the grotto, Exploring is
		// true and the main HUD is hidden.
		festive.SantasGrotto.GetComponent<Gotosanta>().Press();
		Run(2.5f);
		GameObject grotto = festive.SantasGrotto.GetComponent<Gotosanta>().SantasGrotto;

		Assert.True(grotto.activeSelf);
		Assert.True(GameManager.Exploring);
		Assert.False(gm.MainMenuHUDOnly.activeSelf);
		// Museum brings the player back: the grotto closes, Exploring and amDownstairs are false,
		// and the HUD shows again.
		grotto.GetComponent<ChristmasManager>().Museum();
		Run(2.5f);

		Assert.False(grotto.activeSelf);
		Assert.False(GameManager.Exploring);
		Assert.False(DownstairsRoomManager.amDownstairs);
		Assert.True(gm.MainMenuHUDOnly.activeSelf);
		AssertNoErrors();
	}

	/// <summary>Opens a dialogue, checks its first line and pages through its lines to the end.</summary>
	static void Talk(Action open, Action next, Text text, GameObject screen, string firstLine, int lines = 3)
	{
		// The short run after opening lets the first line be set before it is checked. lines
		// counts presses of next, and the last press must close the screen.
		open();
		Run(0.1f);
		Assert.Equal(firstLine, text.text);
		for (int i = 0; i < lines; i++) { next(); Run(0.1f); }
		Assert.False(screen.activeSelf);
	}

	[Fact]
	public void TheDogOwnersFirstTalkLetsTheDogDropAndTheSecondPaysOnceItIsFound()
	{
		Start();
		DogQuestManager dog = UnityEngine.Object.FindObjectOfType<DogQuestManager>();
		Talk(dog.OpenDialogue, dog.NextText, dog.DialogueText, dog.DialogueScreen, "Dog talk 1");
		Assert.Equal(1, DogQuestManager.DogActivated);
		// While the quest is active, a second talk does not reopen the dialogue.
		dog.OpenDialogue();
		Assert.False(dog.DialogueScreen.activeSelf);

		// Finding the dog is simulated by setting both the static and the saved flag. The next
		// frame shows the dog and clears DogActivated.
		DogQuestManager.FoundDog = 1;
		PlayerPrefs.SetInt("FoundDog", 1);
		Run(0.1f);
		Assert.True(dog.dog.activeSelf);
		Assert.Equal(0, DogQuestManager.DogActivated);
		Talk(dog.OpenDialogue, dog.NextText, dog.DialogueText, dog.DialogueScreen, "Dog found 1", 2);
		// The 1.5-second wait lets the five-bar reward land, and after that the owner no longer
		// talks.
		Run(1.5f);

		Assert.Equal(5f, GameManager.currencyVariables[1]);
		dog.OpenDialogue();
		Assert.False(dog.DialogueScreen.activeSelf);
		AssertNoErrors();
	}

	[Fact]
	public void TheTempleQuestIsTalkedUpFilledWithItsItemsAndOpensTheSecretIsland()
	{
		GameManager gm = Start();
		TempleQuestManager quest = UnityEngine.Object.FindObjectOfType<TempleQuestManager>();
		Talk(quest.OpenDialogue, quest.NextText, quest.DialogueText, quest.DialogueScreen, "Temple talk 1");
		Assert.Equal(1, TempleQuestManager.TempleQuestActivated);

		Engine.Quit();
		// After a restart with every book and shard ID at 1, the quest is still active from saved
		// state, index 1 of each is shown and the activate button is available.
		PlayerPrefsX.SetIntArray("TempleBookID", new[] { 1, 1, 1, 1 });
		PlayerPrefsX.SetIntArray("TempleShardID", new[] { 1, 1, 1, 1 });
		gm = Start();
		Run(0.5f);
		Temple temple = UnityEngine.Object.FindObjectOfType<Temple>();
		Assert.Equal(1, TempleQuestManager.TempleQuestActivated);
		Assert.True(temple.GreenBooksToShow[1].activeSelf && temple.YellowShardsToShow[1].activeSelf);
		Assert.True(temple.ActivateButton.activeSelf);
		// Opening the door sets the animator bool Open. Taking the token then shows the secret
		// island on GameManager, hides the token and saves TempleToken as 1.
		temple.ActivateTempleDoor();
		Run(0.1f);
		Assert.True(temple.HiddenDoor.GetBool("Open"));

		temple.TakeTempleToken();
		Run(0.5f);
		Assert.True(gm.NintendoIsland.activeSelf);
		Assert.False(temple.TempleToken.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("TempleToken"));
		AssertNoErrors();
	}

	[Fact]
	public void TheTempleDoorStaysHiddenUntilAllFourShardsAreFound()
	{
		// With the third shard missing, the activate button and the purple shard stay hidden and
		// FoundAllShards stays 0.
		PlayerPrefsX.SetIntArray("TempleShardID", new[] { 1, 1, 0, 1 });
		Start();
		Run(0.5f);
		Temple temple = UnityEngine.Object.FindObjectOfType<Temple>();

		Assert.False(temple.ActivateButton.activeSelf);
		Assert.False(temple.PurpleShardsToShow[0].activeSelf);
		Assert.Equal(0, TempleQuestManager.FoundAllShards);
	}

	/// <summary>
	/// Both orders name the same nine switch objects, found with GameObject.Find, in different
	/// sequences.
	/// </summary>
	const string SkullOrder = "greece england italy spain egypt peru america china russia";
	const string DinoOrder = "china america russia egypt england italy spain peru greece";

	[Theory]
	[InlineData(SkullOrder, true, false)]
	[InlineData(DinoOrder, false, true)]
	[InlineData("greece " + SkullOrder, false, false)]
	[InlineData("china england italy spain egypt peru america greece russia", false, false)]
	public void TheRightSequenceOfMegaArtifactsUnlocksASecretIsland(string presses, bool skull, bool dino)
	{
		Start();
		Run(0.5f);
		// Presses go straight to MegaSwitch.press in the listed order. An extra leading greece
		// before the skull order, or the skull order with greece and china swapped, unlocks
		// neither island, so the whole sequence must match exactly.
		foreach (string country in presses.Split(' ')) GameObject.Find(country).GetComponent<MegaSwitch>().press();
		Run(0.5f);

		// Russia's spotlight is expected lit in every case. An island counts as shown when its
		// first child is active, and its unlock flag is saved as 1 only then.
		Assert.True(GameObject.Find("russia").GetComponent<MegaArtifact>().Spotlight.activeSelf);
		Assert.Equal(skull, GameObject.Find("SkullIsland").transform.GetChild(0).gameObject.activeSelf);
		Assert.Equal(dino, GameObject.Find("DinoIsland").transform.GetChild(0).gameObject.activeSelf);
		Assert.Equal(skull ? 1 : 0, PlayerPrefs.GetInt("SkullUnlocked"));
		Assert.Equal(dino ? 1 : 0, PlayerPrefs.GetInt("DinoUnlocked"));
		AssertNoErrors();
	}
}
