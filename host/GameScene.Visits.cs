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
		Transform street = Make("Visitors", null).transform;
		Transform map = GameObject.Find("WorldMenuCanvas").transform;
		manager.minimumValueForBurglar = 2;
		manager.minimumRatingForInvestor = 3;
		manager.minimumValueForCelebrity = 4;

		// Burglar: walks from the street to the entrance and maybe to a room; the caught panels pay the bar or the fine.
		GameObject burglar = Make("Burglar", street, typeof(SpriteRenderer), typeof(Burglar));
		var thief = burglar.GetComponent<Burglar>();
		thief.sr = burglar.GetComponent<SpriteRenderer>();
		thief.ResetPosition = VisitPoint("BurglarStart", street, -20f, -2f);
		thief.Entrance = VisitPoint("BurglarEntrance", street, -12f, -2f);
		for (int i = 0; i < 4; i++) thief.targets.Add(VisitPoint("BurglarTarget" + i, street, 2f * i - 3f, 2f));
		thief.CatchPanel = new[] { VisitPanel("BurglarCaughtPanel", hud), VisitPanel("BurglarInnocentPanel", hud) };
		manager.Fine = Make("Fine", thief.CatchPanel[1].transform, typeof(Text)).GetComponent<Text>();
		burglar.SetActive(false);
		manager.Burglar = burglar;

		// Investor: walks in and opens his offer (Yes / No).
		GameObject investor = Make("Investor", street, typeof(SpriteRenderer), typeof(Investor));
		var offer = investor.GetComponent<Investor>();
		offer.sr = investor.GetComponent<SpriteRenderer>();
		offer.ResetPosition = VisitPoint("InvestorStart", street, -20f, 0f);
		offer.target = VisitPoint("InvestorTarget", street, -6f, 0f);
		offer.CatchPanel = VisitPanel("InvestorPanel", hud);
		offer.Offer = Make("Offer", offer.CatchPanel.transform, typeof(Text)).GetComponent<Text>();
		offer.BroBarCostText = Make("BarCost", offer.CatchPanel.transform, typeof(Text)).GetComponent<Text>();
		investor.SetActive(false);
		manager.Investor = investor;

		// Celebrity: the manager stays in the street; the celebrity walks in, the paparazzo asks for a picture.
		GameObject celebrities = Make("CelebrityManager", street, typeof(CelebrityManager));
		var celebrity = celebrities.GetComponent<CelebrityManager>();
		celebrity.Celebrity = Make("Celebrity", celebrities.transform, typeof(SpriteRenderer));
		celebrity.CelebSprite = celebrity.Celebrity.GetComponent<SpriteRenderer>();
		celebrity.Paparazzi = Make("Paparazzi", celebrities.transform);
		celebrity.Paparazzi.SetActive(false);
		celebrity.ResetPosition = VisitPoint("CelebrityStart", street, -20f, 1f);
		celebrity.target = VisitPoint("CelebrityTarget", street, -4f, 1f);
		celebrity.ObjectivePanel = new[] { "PictureObjective", "Donation", "PictureMissed", "PictureTaken" }.Select(n => VisitPanel(n + "Panel", hud)).ToArray();
		celebrity.Offer = Make("Offer", celebrity.ObjectivePanel[1].transform, typeof(Text)).GetComponent<Text>();
		celebrity.Celebrity.SetActive(false);
		manager.Celebrity = celebrity.Celebrity;
		// GameManager's menus: CloseMenus closes the burglar's caught panels and the celebrity's objective panels too.
		manager.MenuButtons = manager.MenuButtons.Concat(thief.CatchPanel).Concat(celebrity.ObjectivePanel).ToArray();

		// Seasonal event: the manager themes the museum; ten festive items lie in the museum; Santa's grotto at Christmas.
		GameObject festive = Make("FestiveManager", hud, typeof(FestiveManager));
		var season = festive.GetComponent<FestiveManager>();
		season.festcolors = season.festiveColours = new[] { new Color(1f, 0.5f, 0f), Color.red, Color.magenta };
		GameObject intro = VisitPanel("FestiveIntroPanel", hud, typeof(Image), typeof(FestiveIntroPanel));
		intro.GetComponent<FestiveIntroPanel>().intro = true;
		intro.GetComponent<FestiveIntroPanel>().background = intro.GetComponent<Image>();
		intro.GetComponent<FestiveIntroPanel>().FestiveColours = season.festcolors;
		season.Intros = new[] { intro };
		Transform items = Make("FestiveItems", street).transform;
		for (int i = 0; i < 10; i++)
			season.Collectioningame.Add(Make("FestiveItem" + i, items, typeof(Image), typeof(Button), typeof(FestiveItem)).GetComponent<Image>());
		Make("FestiveTutorial", hud, typeof(Image), typeof(FestiveTutorial));
		Make("DiscountBanner", hud, typeof(Image), typeof(DiscountBanner));
		season.SantasGrotto = VisitPanel("SantasGrotto", street, typeof(Gotosanta));
		GameObject grotto = Make("Grotto", null, typeof(ChristmasManager), typeof(ElfManager));
		grotto.transform.position = new Vector3(0f, -30f, 0f);
		grotto.GetComponent<ChristmasManager>().Parent = grotto.transform;
		grotto.SetActive(false);
		season.SantasGrotto.GetComponent<Gotosanta>().SantasGrotto = grotto;

		// Dog quest: the owner's two talks.
		GameObject dogQuest = Make("DogQuest", street, typeof(DogQuestManager));
		var dog = dogQuest.GetComponent<DogQuestManager>();
		dog.DialogueScreen = VisitPanel("DogDialogue", hud);
		dog.DialogueText = Make("Text", dog.DialogueScreen.transform, typeof(Text)).GetComponent<Text>();
		dog.textotshow = new[] { "Dog talk 1", "Dog talk 2", "Dog talk 3" };
		dog.textotshowFoundDog = new[] { "Dog found 1", "Dog found 2" };
		dog.dog = VisitPanel("Dog", street);

		// Temple quest: the dialogue, the temple's book and shard slots, its door and token, the island it opens.
		GameObject templeQuest = Make("TempleQuest", street, typeof(TempleQuestManager));
		var quest = templeQuest.GetComponent<TempleQuestManager>();
		quest.DialogueScreen = VisitPanel("TempleDialogue", hud);
		Make("Text", quest.DialogueScreen.transform, typeof(Text));
		quest.textotshow = new[] { "Temple talk 1", "Temple talk 2", "Temple talk 3" };
		GameObject temple = Make("Temple", street, typeof(Temple));
		temple.GetComponent<Temple>().HiddenDoor = Make("HiddenDoor", temple.transform, typeof(Animator)).GetComponent<Animator>();
		temple.GetComponent<Temple>().ActivateButton = VisitPanel("ActivateTempleButton", temple.transform, typeof(Button));
		temple.GetComponent<Temple>().TempleToken = Make("TempleToken", temple.transform, typeof(Button));
		manager.NintendoIsland = VisitPanel("TempleIsland", map);

		// Secret islands: the nine mega artifacts' switches, and the two islands on the map.
		Transform megas = Make("MegaArtifacts", street).transform;
		foreach (string country in new[] { "china", "egypt", "spain", "england", "america", "russia", "peru", "greece", "italy" })
		{
			GameObject mega = Make(country, megas, typeof(MegaArtifact), typeof(MegaSwitch));
			mega.GetComponent<MegaSwitch>().MA = mega.GetComponent<MegaArtifact>();
		}
		var sequence = manager.GetComponent<SkullSequence>();
		sequence.SkullIslandGO = Make("SkullIsland", map, typeof(SkullIsland));
		sequence.DinoIslandGO = Make("DinoIsland", map, typeof(DinoIsland));
		Make("SkullIslandButton", sequence.SkullIslandGO.transform, typeof(Button));
		Make("DinoIslandButton", sequence.DinoIslandGO.transform, typeof(Button));
	}

	static Transform VisitPoint(string name, Transform parent, float x, float y)
	{
		Transform point = Make(name, parent).transform;
		point.position = new Vector3(x, y, 0f);
		return point;
	}

	/// <summary>An object that the scene starts hidden.</summary>
	static GameObject VisitPanel(string name, Transform parent, params Type[] components)
	{
		GameObject panel = Make(name, parent, components);
		panel.SetActive(false);
		return panel;
	}
}
