/*
 * Tracks a saved experience total and a reputation rank, and drives an EnergyBar with them. Awake
 * loads both from PlayerPrefs and caps the rank at 9, then SetupExpBar turns the rank into a
 * title, the bar's lower bound and the next threshold. Other code sets the static Check flag.
 * Update answers it with one CheckingExperience call, which may promote the rank, save it and
 * raise ShowRepUp so the level-up screen appears later. RewardMegaBar is separate: it adds
 * currency to currencyVariables[1] and plays a floating text effect.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExplorerExperience : MonoBehaviour
{
	private void Awake()
	{
		// Replaced almost at once by SetupExpBar; a rank outside 0 to 9 matches no tier, so this 1
		// would stay.
		this.ExperienceRequired = 1;
		ExplorerExperience.Experience = PlayerPrefs.GetInt("ExplorerExperience");
		GameManager.ReputationID = PlayerPrefs.GetInt("GameManager.ReputationID");
		// Ranks 8 and 9 share the last tier in SetupExpBar, so capping at 9 keeps the saved rank
		// on a tier the bar can show. At the cap the exprequired label is hidden.
		if (GameManager.ReputationID >= 9)
		{
			this.exprequired.enabled = false;
			GameManager.ReputationID = 9;
		}
		this.SetupExpBar();
	}

	/// <summary>
	/// Maps the rank to a title, the bar's lower bound and the next threshold. For example, rank 2
	/// gives EXPERIENCED, 600 and 3000. Experience below the lower bound is raised to it, so rank 3
	/// with a saved 1000 starts at 3000.
	/// </summary>
	private void SetupExpBar()
	{
		switch (GameManager.ReputationID)
		{
		case 0:
			this.eb.valueMin = 0;
			 this.explorer.text = "NOVICE";
			this.ExperienceRequired = 200;
			break;
		case 1:
			this.eb.valueMin = 200;
			this.explorer.text = "BEGINNER";
			this.ExperienceRequired = 600;
			break;
		case 2:
			this.eb.valueMin = 600;
			 this.explorer.text = "EXPERIENCED";
			this.ExperienceRequired = 3000;
			break;
		case 3:
			this.eb.valueMin = 3000;
			 this.explorer.text = "MEGA EXPERIENCED";
			this.ExperienceRequired = 9000;
			break;
		case 4:
			this.eb.valueMin = 9000;
			this.explorer.text = "EXPERT";
			this.ExperienceRequired = 25000;
			break;
		case 5:
			this.eb.valueMin = 25000;
			 this.explorer.text = "MEGA EXPERT";
			this.ExperienceRequired = 50000;
			break;
		case 6:
			this.eb.valueMin = 50000;
			 this.explorer.text = "MASTER";
			this.ExperienceRequired = 100000;
			break;
		case 7:
			this.eb.valueMin = 100000;
			this.explorer.text = "MEGA MASTER";
			this.ExperienceRequired = 150000;
			break;
		}
		// Ranks 8 and up, including the capped 9, skip the switch and land on the final tier,
		// 150000 to 300000.
		if (GameManager.ReputationID >= 8)
		{
			this.eb.valueMin = 150000;
			 this.explorer.text = "MEGA EXPLORER";
			this.ExperienceRequired = 300000;
		}
		if (ExplorerExperience.Experience < this.eb.valueMin)
		{
			ExplorerExperience.Experience = this.eb.valueMin;
		}
	}

	private void Update()
	{
		// Once the rank is 8 or more and the threshold is met, MaxLevel is set and nothing here
		// clears it. After that, experience is pinned to the threshold every frame and further
		// Checks are ignored.
		if (ExplorerExperience.Experience >= this.ExperienceRequired && GameManager.ReputationID >= 8)
		{
			this.MaxLevel = true;
		}
		if (!this.MaxLevel)
		{
			// Check is cleared after one call, so each request promotes at most one rank.
			if (ExplorerExperience.Check)
			{
				this.CheckingExperience();
				ExplorerExperience.Check = false;
			}
		}
		else
		{
			ExplorerExperience.Experience = this.ExperienceRequired;
		}
		this.Experience2 = ExplorerExperience.Experience;
		this.eb.valueCurrent = ExplorerExperience.Experience;
		this.eb.valueMax = this.ExperienceRequired;
		// ShowRepUp stays raised until CardManager.Attempts is zero or less; only then is the
		// level-up screen shown.
		if (ExplorerExperience.ShowRepUp && CardManager.Attempts <= 0)
		{
			this.LevelUpScreen.SetActive(true);
			ExplorerExperience.ShowRepUp = false;
		}
	}

	/// <summary>
	/// Promotes by one rank when experience meets the threshold, rebuilds the bar, saves the rank
	/// and plays LevelUpAudio. For example, rank 0 with 700 experience moves to rank 1 with
	/// threshold 600. Reaching rank 2 needs another Check.
	/// </summary>
	private void CheckingExperience()
	{
		if (ExplorerExperience.Experience >= this.ExperienceRequired)
		{
			GameManager.ReputationID++;
			this.SetupExpBar();
			PlayerPrefs.SetInt("GameManager.ReputationID", GameManager.ReputationID);
			GameObject.Find("LevelUpAudio").GetComponent<AudioSource>().Play();
			ExplorerExperience.ShowRepUp = true;
		}
	}

	/// <summary>
	/// Adds amount to currencyVariables[1], saves the array and shows a white '+amount' text in an
	/// effect spawned from Reward.Bar.
	/// </summary>
	public void RewardMegaBar (int amount) {
		var textEffect = Reward.BarText.GetComponent<Text>();

		textEffect.text = "+" + CurrencyConverter.Instance.GetCurrencyIntoString(amount);
		textEffect.color = Color.white;
		var emitter = Reward.Bar.gameObject.transform.Spawn();
		emitter.GetComponent<RemoveSelf>().enabled = true;
		emitter.localScale = new Vector3 (1f, 1f, 1f);
		emitter.localPosition = Reward.Bar.gameObject.transform.localPosition;

		var emitterAnim = emitter.GetComponent<Animator> ();
		emitterAnim.SetTrigger ("Play");

		// Reward
		GameManager.currencyVariables[1] += amount;
		PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);

		// With worldPositionStays false the copied localPosition is kept under the new parent, so
		// the effect appears at the bar's own spot.
		emitter.SetParent(Reward.Bar.gameObject.transform.parent, false);
		GameObject.Find ("Pickups2").GetComponent<AudioSource> ().Play ();
	}

	public Text explorer;

	public Text exprequired;

	public EnergyBar eb;

	public static int Experience;

	public int Experience2;

	public int ExperienceRequired;

	public static bool Check;

	public GameObject LevelUpScreen;

	private bool MaxLevel;

	public static bool ShowRepUp;
}
