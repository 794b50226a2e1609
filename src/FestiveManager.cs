/*
 * Runs seasonal collection events. Start (once TutorialStage4 is 1) or the static manualcheck flag
 * runs CheckPrefs, CheckingFestiveDates and CheckFestive in that order. They load counts and
 * flags, choose the festival from UnbiasedTime's date, theme the UI and music, and open menu 29
 * when ten items are collected and the reward is unclaimed. FestiveItem presses set check; Update
 * then adds one to the active counter, saves it and may open the menu. RewardGem or RewardBar
 * grants the prize and sets CollectedReward, which hides the collectibles.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FestiveManager : MonoBehaviour
{
	private void Start()
	{
		// Festive checks run only after this tutorial stage is saved as 1. Until then whichFestive
		// keeps its default, Normal.
		TutorialScript.TutorialStage4 = PlayerPrefs.GetInt("TutorialStage4");
		if (TutorialScript.TutorialStage4 == 1)
		{
			// The order matters. The date check reads the Seen flags and the resets read the
			// counts loaded by CheckPrefs. CheckFestive reads whichFestive set by the date check.
			this.CheckPrefs();
			this.CheckingFestiveDates();
			this.CheckFestive();
		}
	}

	/// <summary>
	/// Runs the same three steps as Start but skips the tutorial gate; Update calls it when
	/// manualcheck is set.
	/// </summary>
	private void ManualCheck()
	{
		this.CheckPrefs();
		this.CheckingFestiveDates();
		this.CheckFestive();
	}

	/// <summary>
	/// Loads the static counters and this instance's intro flags from PlayerPrefs; a missing int
	/// key reads as 0.
	/// </summary>
	private void CheckPrefs()
	{
		FestiveManager.HalloweenItemsCollected = PlayerPrefs.GetInt("HalloweenItemsCollected");
		FestiveManager.ChristmasItemsCollected = PlayerPrefs.GetInt("ChristmasItemsCollected");
		FestiveManager.EasterItemsCollected = PlayerPrefs.GetInt("EasterItemsCollected");
		FestiveManager.ValentinesItemsCollected = PlayerPrefs.GetInt("ValentinesItemsCollected");
		this.SeenHalloweenIntro = PlayerPrefs.GetInt("SeenHalloweenIntro");
		this.SeenXmasIntro = PlayerPrefs.GetInt("SeenXmasIntro");
		this.SeenEasterIntro = PlayerPrefs.GetInt("SeenEasterIntro");
		this.SeenValentinesIntro = PlayerPrefs.GetInt("SeenValentinesIntro");
		FestiveManager.CollectedReward = PlayerPrefs.GetInt("CollectedReward");
		// With no saved key, halloweencompleted defaults to 1 without being stored. The Halloween
		// count just loaded is written back.
		if (PlayerPrefs.HasKey("halloweencompleted")) {
			FestiveManager.halloweencompleted = PlayerPrefs.GetInt("halloweencompleted");
		} else {
			FestiveManager.halloweencompleted = 1;
			PlayerPrefs.SetInt("HalloweenItemsCollected", FestiveManager.HalloweenItemsCollected);
		}
		FestiveManager.christmascompleted = PlayerPrefs.GetInt("christmascompletedd");
		FestiveManager.eastercompleted = PlayerPrefs.GetInt("eastercompleted");
		FestiveManager.valentinecompleted = PlayerPrefs.GetInt("valentinecompleted");
	}

	private void CheckingFestiveDates()
	{
		// Halloween runs from October 29 to November 5. Christmas below runs from December 1 to
		// 30, and Valentines from February 14 to 20.
		if ((UnbiasedTime.Instance.Now().Month == 10 && UnbiasedTime.Instance.Now().Day > 28 && UnbiasedTime.Instance.Now().Day <= 31) || (UnbiasedTime.Instance.Now().Month == 11 && UnbiasedTime.Instance.Now().Day > 0 && UnbiasedTime.Instance.Now().Day <= 5))
		{
			FestiveManager.whichFestive = FestiveManager.Festive.Halloween;
			 this.PanelTitles[0].text = "HAPPY HALLOWEEN";
			 this.PanelTitles[1].text = "HAPPY HALLOWEEN";
			 this.Messages[0].text = "WE NEED YOUR HELP FINDING ALL OF THE LOST PUMPKINS!";
			 this.Messages[1].text = "YOU FOUND ALL OF THE LOST PUMPKINS!";
			for (int i = 0; i < this.icons.Length; i++)
			{
				this.icons[i].sprite = this.pumpkins[0];
			}
			this.backgrounds[0].color = this.festcolors[0];
			this.backgrounds[1].color = this.festcolors[0];
			this.Particles[0].SetActive(true);
			MusicController.MC.AS.clip = MusicController.MC.HorrorTrack[0];
			MusicController.MC.AS.Play();
			// The Seen flag is written to PlayerPrefs only; the field updates on the next
			// CheckPrefs. Every festival opens the same Intros[0] panel.
			if (this.SeenHalloweenIntro == 0)
			{
				this.Intros[0].SetActive(true);
				PlayerPrefs.SetInt("SeenHalloweenIntro", 1);
			}
		}
		else if ((UnbiasedTime.Instance.Now().Month == 12 && UnbiasedTime.Instance.Now().Day > 0 && UnbiasedTime.Instance.Now().Day < 31))
		{
			FestiveManager.whichFestive = FestiveManager.Festive.Christmas;
			 this.PanelTitles[0].text = "MERRY CHRISTMAS";
			 this.PanelTitles[1].text = "MERRY CHRISTMAS";
			 this.Messages[0].text = "WE NEED YOUR HELP FINDING ALL OF SANTAS' LOST PRESENTS!";
			 this.Messages[1].text = "YOU FOUND ALL OF SANTAS' LOST PRESENTS!";
			for (int j = 0; j < this.icons.Length; j++)
			{
				this.icons[j].sprite = this.presents[0];
			}
			this.backgrounds[0].color = this.festcolors[1];
			this.backgrounds[1].color = this.festcolors[1];
			this.Particles[1].SetActive(true);
			MusicController.MC.AS.clip = MusicController.MC.XmasTrack[0];
			MusicController.MC.AS.Play();
			this.SantasGrotto.SetActive(true);
			if (this.SeenXmasIntro == 0)
			{
				this.Intros[0].SetActive(true);
				PlayerPrefs.SetInt("SeenXmasIntro", 1);
			}
		}
		else if ((UnbiasedTime.Instance.Now().Month == 2 && UnbiasedTime.Instance.Now().Day > 13 && UnbiasedTime.Instance.Now().Day < 21))
		{
			FestiveManager.whichFestive = FestiveManager.Festive.Valentines;
			 this.PanelTitles[0].text = "HAPPY VALENTINES DAY";
			 this.PanelTitles[1].text = "HAPPY VALENTINES DAY";
			 this.Messages[0].text = "WE NEED YOUR HELP FINDING ALL OF CUPIDS' LOST ARROWS!";
			 this.Messages[1].text = "YOU FOUND ALL OF CUPIDS' LOST ARROWS!";
			for (int k = 0; k < this.icons.Length; k++)
			{
				this.icons[k].sprite = this.arrows[0];
			}
			this.backgrounds[0].color = this.festcolors[2];
			this.backgrounds[1].color = this.festcolors[2];
			this.Particles[2].SetActive(true);

			if (this.SeenValentinesIntro == 0)
			{
				this.Intros[0].SetActive(true);
				PlayerPrefs.SetInt("SeenValentinesIntro", 1);
			}
		}
		else
		{
			// Outside every window, all collectibles are hidden, every count and Seen flag is
			// reset, and the reward is marked unclaimed, so the next event starts from zero.
			FestiveManager.whichFestive = FestiveManager.Festive.Normal;
			for (int l = 0; l < this.Collectioningame.Count; l++)
			{
				this.Collectioningame[l].gameObject.SetActive(false);
			}
			this.ResetHalloween();
			this.ResetXmas();
			this.ResetEaster();
			this.ResetValentines();
			FestiveManager.CollectedReward = 0;
			PlayerPrefs.SetInt("CollectedReward", 0);
		}
		// A claimed reward hides the collectibles even while an event is running.
		if (FestiveManager.CollectedReward == 1)
		{
			for (int m = 0; m < this.Collectioningame.Count; m++)
			{
				this.Collectioningame[m].gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Applies the overlay for the current festival. Each festival opens menu 29 when its count is
	/// 10 or more and the reward is unclaimed, and stores a completed flag at 10 or more. Counts of
	/// 11 or less are saved back.
	/// </summary>
	private void CheckFestive()
	{
		switch (FestiveManager.whichFestive)
		{
		case FestiveManager.Festive.Normal:
			this.overlay.gameObject.SetActive(false);
			// Normal hides the overlay but still resets its colour to index 0.
			this.overlay.color = this.festiveColours[0];
			break;
		case FestiveManager.Festive.Halloween:
			this.overlay.gameObject.SetActive(true);
			this.overlay.color = this.festiveColours[0];
			if (FestiveManager.HalloweenItemsCollected >= 10 && FestiveManager.CollectedReward == 0)
			{
				GameManager.GM.CloseMenus();
				GameManager.GM.MenuButtonsManager(29);
				MenuButtonsCheck.MenusOpen = true;
			}
			if (FestiveManager.HalloweenItemsCollected >= 10) {
				FestiveManager.halloweencompleted = 1;
				PlayerPrefs.SetInt("halloweencompleted", FestiveManager.halloweencompleted);
			}
			if (FestiveManager.HalloweenItemsCollected <= 11)
			{
				PlayerPrefs.SetInt("HalloweenItemsCollected", FestiveManager.HalloweenItemsCollected);
			}
			break;
		case FestiveManager.Festive.Christmas:
			this.overlay.gameObject.SetActive(true);
			this.overlay.color = this.festiveColours[1];
			if (FestiveManager.ChristmasItemsCollected >= 10 && FestiveManager.CollectedReward == 0)
			{
				GameManager.GM.CloseMenus();
				GameManager.GM.MenuButtonsManager(29);
				MenuButtonsCheck.MenusOpen = true;
			}
			if (FestiveManager.ChristmasItemsCollected >= 10) {
				FestiveManager.christmascompleted = 1;
				PlayerPrefs.SetInt("christmascompletedd", FestiveManager.christmascompleted);			
			}
			if (FestiveManager.ChristmasItemsCollected <= 11)
			{
				PlayerPrefs.SetInt("ChristmasItemsCollected", FestiveManager.ChristmasItemsCollected);
			}
			break;
		case FestiveManager.Festive.Valentines:
			this.overlay.gameObject.SetActive(true);
			this.overlay.color = this.festiveColours[2];
			if (FestiveManager.ValentinesItemsCollected >= 10 && FestiveManager.CollectedReward == 0)
			{
				GameManager.GM.CloseMenus();
				GameManager.GM.MenuButtonsManager(29);
				MenuButtonsCheck.MenusOpen = true;
			}
			if (FestiveManager.ValentinesItemsCollected >= 10) {
				FestiveManager.valentinecompleted = 1;
				PlayerPrefs.SetInt("valentinecompleted", FestiveManager.valentinecompleted);			
			}
			if (FestiveManager.ValentinesItemsCollected <= 11)
			{
				PlayerPrefs.SetInt("ValentinesItemsCollected", FestiveManager.ValentinesItemsCollected);
			}
			break;
		case FestiveManager.Festive.Easter:
			this.overlay.gameObject.SetActive(true);
			// Easter shares overlay colour index 2 with Valentines.
			this.overlay.color = this.festiveColours[2];
			if (FestiveManager.EasterItemsCollected >= 10 && FestiveManager.CollectedReward == 0)
			{
				GameManager.GM.CloseMenus();
				GameManager.GM.MenuButtonsManager(29);
				MenuButtonsCheck.MenusOpen = true;
			}
			if (FestiveManager.EasterItemsCollected >= 10) {
				FestiveManager.eastercompleted = 1;
				PlayerPrefs.SetInt("eastercompleted", FestiveManager.eastercompleted);			
			}
			if (FestiveManager.EasterItemsCollected <= 11)
			{
				PlayerPrefs.SetInt("EasterItemsCollected", FestiveManager.EasterItemsCollected);
			}
			break;
		}
	}

	private void Update()
	{
		// Other code can set manualcheck to rerun the full check; it is cleared after one run.
		if (FestiveManager.manualcheck)
		{
			this.ManualCheck();
			FestiveManager.manualcheck = false;
		}
		if (FestiveManager.whichFestive != FestiveManager.Festive.Normal)
		{
			switch (FestiveManager.whichFestive)
			{
			case FestiveManager.Festive.Halloween:
				this.FestiveHUDIcon.sprite = this.pumpkins[0];
				FestiveManager.ItemsCollected = FestiveManager.HalloweenItemsCollected;
				break;
			case FestiveManager.Festive.Christmas:
				this.FestiveHUDIcon.sprite = this.presents[0];
				FestiveManager.ItemsCollected = FestiveManager.ChristmasItemsCollected;
				break;
			case FestiveManager.Festive.Easter:
				this.FestiveHUDIcon.sprite = this.eggs[0];
				FestiveManager.ItemsCollected = FestiveManager.EasterItemsCollected;
				break;
			case FestiveManager.Festive.Valentines:
				this.FestiveHUDIcon.sprite = this.arrows[0];
				FestiveManager.ItemsCollected = FestiveManager.ValentinesItemsCollected;
				break;
			}
			// The HUD shows the active count out of ten, e.g. "7/10". It is not updated under
			// Normal.
			this.FestiveItemAmount.text = FestiveManager.ItemsCollected + "/10";
		}
		// Handles one FestiveItem press per frame at most; check is cleared afterwards.
		if (FestiveManager.check)
		{
			switch (FestiveManager.whichFestive)
			{
			case FestiveManager.Festive.Halloween:
				FestiveManager.HalloweenItemsCollected++;
				// Halloween and Christmas open the menu only on the exact step to 10, whether or
				// not the reward was claimed. Easter also requires the reward to be unclaimed.
				if (FestiveManager.HalloweenItemsCollected == 10)
				{
					GameManager.GM.CloseMenus();
					GameManager.GM.MenuButtonsManager(29);
					MenuButtonsCheck.MenusOpen = true;
				}
				// Counts above 11 are not saved. For example, presses taking Halloween from 11 to
				// 12 leave 11 stored, so a reload reads 11.
				if (FestiveManager.HalloweenItemsCollected <= 11)
				{
					PlayerPrefs.SetInt("HalloweenItemsCollected", FestiveManager.HalloweenItemsCollected);
				}
				break;
			case FestiveManager.Festive.Christmas:
				FestiveManager.ChristmasItemsCollected++;
				if (FestiveManager.ChristmasItemsCollected == 10)
				{
					GameManager.GM.CloseMenus();
					GameManager.GM.MenuButtonsManager(29);
					MenuButtonsCheck.MenusOpen = true;
				}
				if (FestiveManager.ChristmasItemsCollected <= 11)
				{
					PlayerPrefs.SetInt("ChristmasItemsCollected", FestiveManager.ChristmasItemsCollected);
				}
				break;
			case FestiveManager.Festive.Easter:
				FestiveManager.EasterItemsCollected++;
				if (FestiveManager.EasterItemsCollected == 10 && FestiveManager.CollectedReward == 0)
				{
					GameManager.GM.CloseMenus();
					GameManager.GM.MenuButtonsManager(29);
					MenuButtonsCheck.MenusOpen = true;
				}
				if (FestiveManager.EasterItemsCollected <= 11)
				{
					PlayerPrefs.SetInt("EasterItemsCollected", FestiveManager.EasterItemsCollected);
				}
				break;
			case FestiveManager.Festive.Valentines:
				// Valentines stops at 10. A press at 10 keeps the count and reopens the menu if
				// the reward is still unclaimed.
				if (FestiveManager.ValentinesItemsCollected < 10)
				{
					FestiveManager.ValentinesItemsCollected++;
				}
				if (FestiveManager.ValentinesItemsCollected >= 10 && FestiveManager.CollectedReward == 0)
				{
					GameManager.GM.CloseMenus();
					GameManager.GM.MenuButtonsManager(29);
					MenuButtonsCheck.MenusOpen = true;
				}
				if (FestiveManager.ValentinesItemsCollected >= 10) {
					FestiveManager.valentinecompleted = 1;
					PlayerPrefs.SetInt("valentinecompleted", FestiveManager.valentinecompleted);
				}
				if (FestiveManager.ValentinesItemsCollected <= 11)
				{
					PlayerPrefs.SetInt("ValentinesItemsCollected", FestiveManager.ValentinesItemsCollected);
				}
				break;
			}
			FestiveManager.check = false;
		}
	}

	/// <summary>
	/// Gives each collectible a random sprite from the active festival's set. Random.Range with
	/// ints excludes the upper bound, so the index stays within the array. Under Normal the sprites
	/// are left as they are.
	/// </summary>
	private void UpdateSprites () {
		for (int loops = 0; loops < Collectioningame.Count; loops++) {
			switch (FestiveManager.whichFestive) {
			case FestiveManager.Festive.Halloween:
				Collectioningame [loops].sprite = pumpkins [UnityEngine.Random.Range (0, pumpkins.Length)];
				break;
			case FestiveManager.Festive.Christmas:
				Collectioningame [loops].sprite = presents [UnityEngine.Random.Range (0, presents.Length)];
				break;
			case FestiveManager.Festive.Easter:
				Collectioningame [loops].sprite = eggs [UnityEngine.Random.Range (0, eggs.Length)];
				break;
			case FestiveManager.Festive.Valentines:
				Collectioningame [loops].sprite = arrows [UnityEngine.Random.Range (0, arrows.Length)];
				break;
			}
		}
	}

	/// <summary>
	/// The Seen flag is reset in PlayerPrefs only, and the count only when it is above zero.
	/// ResetXmas, ResetEaster and ResetValentines follow the same pattern.
	/// </summary>
	private void ResetHalloween()
	{
		if (this.SeenHalloweenIntro == 1)
		{
			PlayerPrefs.SetInt("SeenHalloweenIntro", 0);
		}
		if (FestiveManager.HalloweenItemsCollected > 0)
		{
			FestiveManager.HalloweenItemsCollected = 0;
			PlayerPrefs.SetInt("HalloweenItemsCollected", FestiveManager.HalloweenItemsCollected);
		}
	}

	private void ResetXmas()
	{
		if (this.SeenXmasIntro == 1)
		{
			PlayerPrefs.SetInt("SeenXmasIntro", 0);
		}
		if (FestiveManager.ChristmasItemsCollected > 0)
		{
			FestiveManager.ChristmasItemsCollected = 0;
			PlayerPrefs.SetInt("ChristmasItemsCollected", FestiveManager.ChristmasItemsCollected);
		}
	}

	private void ResetEaster()
	{
		if (this.SeenEasterIntro == 1)
		{
			PlayerPrefs.SetInt("SeenEasterIntro", 0);
		}
		if (FestiveManager.EasterItemsCollected > 0)
		{
			FestiveManager.EasterItemsCollected = 0;
			PlayerPrefs.SetInt("EasterItemsCollected", FestiveManager.EasterItemsCollected);
		}
	}

	private void ResetValentines()
	{
		if (this.SeenValentinesIntro == 1)
		{
			PlayerPrefs.SetInt("SeenValentinesIntro", 0);
		}
		if (FestiveManager.ValentinesItemsCollected > 0)
		{
			FestiveManager.ValentinesItemsCollected = 0;
			PlayerPrefs.SetInt("ValentinesItemsCollected", FestiveManager.ValentinesItemsCollected);
		}
	}

	/// <summary>
	/// Adds 50 to ItemsFound.GemsCoinsPerminute, saves it and shows '+50' in an effect spawned from
	/// Reward.CPM. It then marks the reward claimed, closes the menus and plays GemRewardAudio.
	/// </summary>
	public void RewardGem () {
		ItemsFound.GemsCoinsPerminute += 50f;
		PlayerPrefs.SetFloat ("GemsCoinsPerminute", ItemsFound.GemsCoinsPerminute);

		// currencyVariables is saved as it stands; this method does not change it.
		PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);

			var textEffect = Reward.CPMText.GetComponent<Text>();

			textEffect.text = "+" + CurrencyConverter.Instance.GetCurrencyIntoString(50);
			textEffect.color = Color.white;
			var emitter = Reward.CPM.gameObject.transform.Spawn();
			emitter.GetComponent<RemoveSelf>().enabled = true;
			emitter.localScale = new Vector3 (1f, 1f, 1f);
			emitter.localPosition = Reward.CPM.gameObject.transform.localPosition;

			var emitterAnim = emitter.GetComponent<Animator> ();
			emitterAnim.SetTrigger ("Play");

		// worldPositionStays false keeps the localPosition copied from Reward.CPM under its
		// parent.
		emitter.SetParent(Reward.CPM.gameObject.transform.parent, false);
		FestiveManager.CollectedReward = 1;
		PlayerPrefs.SetInt ("CollectedReward", 1);
		GameManager.GM.CloseMenus ();
		MenuButtonsCheck.MenusOpen = false;
		GameObject.Find ("GemRewardAudio").GetComponent<AudioSource> ().Play ();
	}

	/// <summary>
	/// Schedules delayBarReward two seconds later. The IsInvoking guard means repeated taps inside
	/// that delay grant the reward once.
	/// </summary>
	public void RewardBar () {
		if (!base.IsInvoking ("delayBarReward")) {
			base.Invoke ("delayBarReward", 2f);
		}
	}

	/// <summary>
	/// Adds 10 to currencyVariables[1] and saves it, shows '+10' from Reward.Bar, then marks the
	/// reward claimed and closes the menus.
	/// </summary>
	private void delayBarReward ()
	{
		GameManager.currencyVariables[1] += 10f;
		PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);

			var textEffect = Reward.BarText.GetComponent<Text>();

			textEffect.text = "+" + CurrencyConverter.Instance.GetCurrencyIntoString(10);
			textEffect.color = Color.white;
			var emitter = Reward.Bar.gameObject.transform.Spawn();
			emitter.GetComponent<RemoveSelf>().enabled = true;
			emitter.localScale = new Vector3 (1f, 1f, 1f);
			emitter.localPosition = Reward.Bar.gameObject.transform.localPosition;

			var emitterAnim = emitter.GetComponent<Animator> ();
			emitterAnim.SetTrigger ("Play");

		emitter.SetParent(Reward.Bar.gameObject.transform.parent, false);
		FestiveManager.CollectedReward = 1;
		PlayerPrefs.SetInt ("CollectedReward", 1);
		GameManager.GM.CloseMenus ();
		MenuButtonsCheck.MenusOpen = false;
		GameObject.Find ("Pickups2").GetComponent<AudioSource> ().Play ();
	}

	public Transform FestiveParent;

	/// <summary>
	/// Collectible images hidden outside an event or once the reward is claimed; UpdateSprites
	/// re-skins them.
	/// </summary>
	public List<Image> Collectioningame;

	private int randomspawnchance;

	public Sprite[] pumpkins;

	public Sprite[] presents;

	public Sprite[] eggs;

	public Sprite[] arrows;

	public Image overlay;

	public Color[] festiveColours;

	/// <summary>
	/// 1 once a festival reward is claimed, 0 otherwise; it is saved as CollectedReward and cleared
	/// outside every event window.
	/// </summary>
	public static int CollectedReward;

	private int SeenHalloweenIntro;

	private int SeenXmasIntro;

	private int SeenEasterIntro;

	private int SeenValentinesIntro;

	/// <summary>
	/// Set by FestiveItem and consumed by Update.
	/// </summary>
	public static bool check;

	/// <summary>
	/// The current festival, shared statically with FestiveIntroPanel, FestiveTutorial and
	/// FestiveItem's press handling.
	/// </summary>
	public static FestiveManager.Festive whichFestive;

	public Image FestiveHUDIcon;

	public Text FestiveItemAmount;

	/// <summary>
	/// Copy of the active festival's count, used for the HUD text.
	/// </summary>
	public static int ItemsCollected;

	public static int HalloweenItemsCollected;

	public static int ChristmasItemsCollected;

	public static int EasterItemsCollected;

	public static int ValentinesItemsCollected;

	public static int halloweencompleted = 1;

	public static int christmascompleted;

	public static int eastercompleted;

	public static int valentinecompleted;

	private int halstored;

	private int xmasstored;

	private int easterstored;

	private int valstored;

	public GameObject[] Intros;

	public Text[] PanelTitles;

	public Text[] Messages;

	public Image[] icons;

	public Color[] festcolors;

	public Image[] backgrounds;

	public GameObject[] Particles;

	public GameObject SantasGrotto;

	public static bool manualcheck;

	public enum Festive
	{
		Normal,
		Halloween,
		Christmas,
		Easter,
		Valentines
	}
}
