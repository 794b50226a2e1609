/*
 * Tracks the explorer level and artifact progress of the country chosen in
 * CardHandler.whichcountry, persists it through PlayerPrefs, and pays out level-up rewards.
 * OnEnable loads the current country's four-int record into the static GeneralLevelManagerSave,
 * derives the starting attempts from the level, then reads every country's record for the
 * all-countries achievement. Each frame Update checks whether artifactsFound has reached the
 * target, levels up and grants rewards keyed by the old level, saves the record, pushes the level
 * to AchievementManager, and refreshes the label, attempts and progress bar. The level-up screen
 * opens only once attempts run out after a level-up.
 */
using UnityEngine.UI;
using UnityEngine;

public class LevelManager : MonoBehaviour {

	public Text LevelText;
	/// <summary>
	/// Progress record of the current country, shared statically: [0] level (capped at 25), [1] set
	/// to 1 on a new record, [2] artifacts needed for the next level, [3] step that grows that
	/// target. A new record starts as {1, 1, 5, 2}.
	/// </summary>
	public static int[] GeneralLevelManagerSave = new int[4];
	
	public int[] LevelManagerSave = new int[4];
	/// <summary>
	/// Per-country records; the current country's field is pointed at GeneralLevelManagerSave every
	/// frame (the same array, not a copy), while the others are filled from PlayerPrefs in
	/// LoadCountryLevelsAll.
	/// </summary>
	public int[] ChinaLevelManagerSave = new int[4];
	public int[] EgyptLevelManagerSave = new int[4];
	public int[] SpainLevelManagerSave = new int[4];
	public int[] EnglandLevelManagerSave = new int[4];
	public int[] AmericaLevelManagerSave = new int[4];
	public int[] RussiaLevelManagerSave = new int[4];
	public int[] PeruLevelManagerSave = new int[4];
	public int[] GreeceLevelManagerSave = new int[4];
	public int[] ItalyLevelManagerSave = new int[4];
	public int[] SkullLevelManagerSave = new int[4];
	public int[] DinoLevelManagerSave = new int[4];
	public int[] RetroLevelManagerSave = new int[4];

	public int artifactamount;
	/// <summary>
	/// Artifacts collected toward the next level of the current country; saved under the country
	/// name plus "artifactsFound" and set back to 0 on each level-up.
	/// </summary>
	public static int artifactsFound;
	/// <summary>
	/// Copied from artifactsFound every frame in Update.
	/// </summary>
	public int foundartifacts;
	public static bool check;

	public float CoinsToGive;
	public Text LevelUpgradeText;
	public Button ContinueButton;
	public GameObject LevelUpScreen;

	public EnergyBar ProgressBar;
	public int TargetAmount;

	//rewards
	public GameObject[] RewardArray;
	/// <summary>
	/// Parallel to RewardArray, whose slots are 0 coins, 1 gems, 2 mega bars, 3 to 7 research items
	/// 0 to 4, and 8 research item 5 in the level 25 reward; each text shows the amount granted in
	/// that slot.
	/// </summary>
	public Text[] RewardArrayAmount;
	/// <summary>
	/// Set by updatelevel on a level-up and cleared by Update once the level-up screen is shown.
	/// </summary>
	public static bool showLevelUp;

	int whichone;

    public GameObject IncreasedAttemptsGO;

	/// <summary>
	/// LoadLevel runs before LoadCountryLevelsAll, so the current country's record already exists
	/// in PlayerPrefs (LoadLevel ends with SaveLevel) when the all-countries check reads it.
	/// </summary>
	void OnEnable () {

		LoadLevel();
		LoadCountryLevelsAll();
		AchievementManager.CheckingAchievements();
	}

	void OnApplicationQuit()
	{
		SaveLevel();
	}
	
	/// <summary>
	/// Saves only when the app goes to the background; resuming does nothing.
	/// </summary>
	void OnApplicationPause(bool pausedStatus)
	{
		if (pausedStatus == true)
		{
			SaveLevel();
		}
	}


	/// <summary>
	/// Loads the current country's record into GeneralLevelManagerSave, or creates the default
	/// record when the key is missing, then sets the starting attempts from the level and restores
	/// artifactsFound. Every case follows the same pattern with its own key.
	/// </summary>
	void LoadLevel()
	{	
		switch (CardHandler.whichcountry) 
		{
		case CardHandler.Country.china:
			if(PlayerPrefs.HasKey("ChinaGameLevelManagerSave"))
			{
				GeneralLevelManagerSave = PlayerPrefsX.GetIntArray ("ChinaGameLevelManagerSave");
			}
			else
			{
				// SetGeneral writes the defaults into the array GeneralLevelManagerSave currently
				// references and saves it under this country's key; the country field then shares
				// that same array.
				SetGeneral();
				ChinaLevelManagerSave = GeneralLevelManagerSave;

			}
		break;
		
		case CardHandler.Country.egypt:
			if(PlayerPrefs.HasKey("EgyptGameLevelManagerSave"))
			{
				GeneralLevelManagerSave = PlayerPrefsX.GetIntArray ("EgyptGameLevelManagerSave");
			}
			else
			{
				SetGeneral();
				EgyptLevelManagerSave = GeneralLevelManagerSave;
				
			}
		break;
		
		case CardHandler.Country.spain:
			if(PlayerPrefs.HasKey("SpainGameLevelManagerSave"))
			{
				GeneralLevelManagerSave = PlayerPrefsX.GetIntArray ("SpainGameLevelManagerSave");
			}
			else
			{
				SetGeneral();
				SpainLevelManagerSave = GeneralLevelManagerSave;
				
			}
		break;
		
		case CardHandler.Country.england:
			if(PlayerPrefs.HasKey("EnglandGameLevelManagerSave"))
			{
				GeneralLevelManagerSave = PlayerPrefsX.GetIntArray ("EnglandGameLevelManagerSave");
			}
			else
			{
				SetGeneral();
				EnglandLevelManagerSave = GeneralLevelManagerSave;
				
			}
		break;
		
		case CardHandler.Country.america:
			if(PlayerPrefs.HasKey("AmericaGameLevelManagerSave"))
			{
				GeneralLevelManagerSave = PlayerPrefsX.GetIntArray ("AmericaGameLevelManagerSave");
			}
			else
			{
				SetGeneral();
				AmericaLevelManagerSave = GeneralLevelManagerSave;
				
			}
		break;
		
		case CardHandler.Country.russia:
			if(PlayerPrefs.HasKey("RussiaGameLevelManagerSave"))
			{
				GeneralLevelManagerSave = PlayerPrefsX.GetIntArray ("RussiaGameLevelManagerSave");
			}
			else
			{
				SetGeneral();
				RussiaLevelManagerSave = GeneralLevelManagerSave;
				
			}
		break;
		
		case CardHandler.Country.peru:
			if(PlayerPrefs.HasKey("PeruGameLevelManagerSave"))
			{
				GeneralLevelManagerSave = PlayerPrefsX.GetIntArray ("PeruGameLevelManagerSave");
			}
			else
			{
				SetGeneral();
				PeruLevelManagerSave = GeneralLevelManagerSave;
				
			}
		break;
		
		case CardHandler.Country.greece:
			if(PlayerPrefs.HasKey("GreeceGameLevelManagerSave"))
			{
				GeneralLevelManagerSave = PlayerPrefsX.GetIntArray ("GreeceGameLevelManagerSave");
			}
			else
			{
				SetGeneral();
				GreeceLevelManagerSave = GeneralLevelManagerSave;
				
			}
		break;
		
		case CardHandler.Country.italy:
			if(PlayerPrefs.HasKey("ItalyGameLevelManagerSave"))
			{
				GeneralLevelManagerSave = PlayerPrefsX.GetIntArray ("ItalyGameLevelManagerSave");
			}
			else
			{
				SetGeneral();
				ItalyLevelManagerSave = GeneralLevelManagerSave;
				
			}
		break;
		
		case CardHandler.Country.skull:
			if(PlayerPrefs.HasKey("SkullGameLevelManagerSave"))
			{
				GeneralLevelManagerSave = PlayerPrefsX.GetIntArray ("SkullGameLevelManagerSave");
			}
			else
			{
				SetGeneral();
				SkullLevelManagerSave = GeneralLevelManagerSave;
				
			}
		break;
		
		case CardHandler.Country.dino:
			if(PlayerPrefs.HasKey("DinoGameLevelManagerSave"))
			{
				GeneralLevelManagerSave = PlayerPrefsX.GetIntArray ("DinoGameLevelManagerSave");
			}
			else
			{
				SetGeneral();
				DinoLevelManagerSave = GeneralLevelManagerSave;
				
			}
		break;
		
		case CardHandler.Country.retro:
			if(PlayerPrefs.HasKey("RetroGameLevelManagerSave"))
			{
				GeneralLevelManagerSave = PlayerPrefsX.GetIntArray ("RetroGameLevelManagerSave");
			}
			else
			{
				SetGeneral();
				RetroLevelManagerSave = GeneralLevelManagerSave;
				
			}
		break;		
		}

		// Attempt tiers by level: 0 to 4 gives 7, 5 to 9 gives 8, 10 to 14 gives 9, 15 to 19 gives
		// 10, 20 to 24 gives 11, and 25 or more gives 12 and clamps the stored level to 25.
		// Example: level 12 falls in 10 to 14, so 9 attempts. A negative level matches no branch
		// and leaves AttemptsStarting as it was.
		if(GeneralLevelManagerSave[0] >= 0 && GeneralLevelManagerSave[0] < 5)
		{
			CardManager.AttemptsStarting = 7;
		}
		else if(GeneralLevelManagerSave[0] >= 5 && GeneralLevelManagerSave[0] < 10)
		{
			CardManager.AttemptsStarting = 8;
		}
		else if(GeneralLevelManagerSave[0] >= 10 && GeneralLevelManagerSave[0] < 15)
		{
			CardManager.AttemptsStarting = 9;
		}
		else if(GeneralLevelManagerSave[0] >= 15 && GeneralLevelManagerSave[0] < 20)
		{
			CardManager.AttemptsStarting = 10;
		}
		else if(GeneralLevelManagerSave[0] >= 20 && GeneralLevelManagerSave[0] < 25)
		{
			CardManager.AttemptsStarting = 11;
		}
		else if(GeneralLevelManagerSave[0] >= 25)
		{
			CardManager.AttemptsStarting = 12;
			GeneralLevelManagerSave[0] = 25;
		}

		// Resets the running attempts to the new starting value.
		CardManager.Attempts = CardManager.AttemptsStarting;

		// The key joins the enum name with "artifactsFound", so china gives "chinaartifactsFound";
		// a missing key reads as 0, and writing it back creates the key.
		artifactsFound = PlayerPrefs.GetInt(CardHandler.whichcountry + "artifactsFound");
		PlayerPrefs.SetInt(CardHandler.whichcountry + "artifactsFound", artifactsFound);

		// Persists the record so any clamp to 25 above is stored.
		SaveLevel();
	}

	/// <summary>
	/// Default record for a country with no save: level 1, a target of 5 artifacts, step 2. It is
	/// saved at once under the current country's key.
	/// </summary>
	void SetGeneral()
	{
		GeneralLevelManagerSave[0] = 1;
		GeneralLevelManagerSave[1] = 1;
		GeneralLevelManagerSave[2] = 5;
		GeneralLevelManagerSave[3] = 2;
		SaveLevel();
	}
	
	/// <summary>
	/// Writes GeneralLevelManagerSave under the current country's key; a country outside the twelve
	/// cases writes nothing.
	/// </summary>
	public void SaveLevel()
	{	
		switch (CardHandler.whichcountry) 
		{

		case CardHandler.Country.china:
			PlayerPrefsX.SetIntArray ("ChinaGameLevelManagerSave", GeneralLevelManagerSave);
			break;
			
		case CardHandler.Country.egypt:
			PlayerPrefsX.SetIntArray ("EgyptGameLevelManagerSave", GeneralLevelManagerSave);
			break;
			
		case CardHandler.Country.spain:
			PlayerPrefsX.SetIntArray ("SpainGameLevelManagerSave", GeneralLevelManagerSave);
			break;
			
		case CardHandler.Country.england:
			PlayerPrefsX.SetIntArray ("EnglandGameLevelManagerSave", GeneralLevelManagerSave);
			break;
			
		case CardHandler.Country.america:
			PlayerPrefsX.SetIntArray ("AmericaGameLevelManagerSave", GeneralLevelManagerSave);
			break;
			
		case CardHandler.Country.russia:
			PlayerPrefsX.SetIntArray ("RussiaGameLevelManagerSave", GeneralLevelManagerSave);
			break;
			
		case CardHandler.Country.peru:
			PlayerPrefsX.SetIntArray ("PeruGameLevelManagerSave", GeneralLevelManagerSave);
			break;
			
		case CardHandler.Country.greece:
			PlayerPrefsX.SetIntArray ("GreeceGameLevelManagerSave", GeneralLevelManagerSave);
			break;
			
		case CardHandler.Country.italy:
			PlayerPrefsX.SetIntArray ("ItalyGameLevelManagerSave", GeneralLevelManagerSave);
			break;
			
		case CardHandler.Country.skull:
			PlayerPrefsX.SetIntArray ("SkullGameLevelManagerSave", GeneralLevelManagerSave);
			break;
			
		case CardHandler.Country.dino:
			PlayerPrefsX.SetIntArray ("DinoGameLevelManagerSave", GeneralLevelManagerSave);
			break;
			
		case CardHandler.Country.retro:
			PlayerPrefsX.SetIntArray ("RetroGameLevelManagerSave", GeneralLevelManagerSave);
			break;
		}

	}

	/// <summary>
	/// Order matters: checkCountry points the country field at the shared record first, updatelevel
	/// may raise the level, and CheckAchievements then reports the updated level. SaveLevel runs
	/// inside updatelevel, so PlayerPrefs is written every frame.
	/// </summary>
	void Update () {

		checkCountry();
		updatelevel ();
		CheckAchievements();

		foundartifacts = artifactsFound;
		// The level-up screen waits until the player has no attempts left, then opens once.
		if (showLevelUp ==true && CardManager.Attempts <= 0) 
		{
			 LevelUpScreen.SetActive(true);
			 showLevelUp = false;
		}
		// Levels of 25 or more show the max label.
		if (GeneralLevelManagerSave[0] < 25) {

			 LevelText.text = "LVL " + GeneralLevelManagerSave[0].ToString ();
		}
		else
		{
			 LevelText.text = "LVL 25(MAX)";
		}
		
		// Recomputes only AttemptsStarting from the current level; the running Attempts count is
		// left alone.
		AttemptsHandler();

		// The bar runs from 0 to the current target; at level 25 it is forced full.
		ProgressBar.valueMax = GeneralLevelManagerSave[2];
		
		if(GeneralLevelManagerSave[0] >= 25)
		{ProgressBar.valueCurrent = ProgressBar.valueMax;}
		else
		{ProgressBar.valueCurrent = artifactsFound;}

	
	}

	/// <summary>
	/// Same tiers as in LoadLevel, including the clamp of the level to 25; running each frame makes
	/// a level-up change the next starting value.
	/// </summary>
	void AttemptsHandler()
	{
		if(GeneralLevelManagerSave[0] >= 0 && GeneralLevelManagerSave[0] < 5)
		{
			CardManager.AttemptsStarting = 7;
		}
		else if(GeneralLevelManagerSave[0] >= 5 && GeneralLevelManagerSave[0] < 10)
		{
			CardManager.AttemptsStarting = 8;
		}
		else if(GeneralLevelManagerSave[0] >= 10 && GeneralLevelManagerSave[0] < 15)
		{
			CardManager.AttemptsStarting = 9;
		}
		else if(GeneralLevelManagerSave[0] >= 15 && GeneralLevelManagerSave[0] < 20)
		{
			CardManager.AttemptsStarting = 10;
		}
		else if(GeneralLevelManagerSave[0] >= 20 && GeneralLevelManagerSave[0] < 25)
		{
			CardManager.AttemptsStarting = 11;
		}
		else if(GeneralLevelManagerSave[0] >= 25)
		{
			CardManager.AttemptsStarting = 12;
			GeneralLevelManagerSave[0] = 25;
		}
	}

	/// <summary>
	/// Publishes the current level into AchievementManager.countrylevel at the country's index
	/// (china 0 through retro 11), then has AchievementManager check level achievements, every
	/// frame.
	/// </summary>
	void CheckAchievements()
	{
		switch (CardHandler.whichcountry) 
		{
		case CardHandler.Country.china:
			AchievementManager.countrylevel[0] = GeneralLevelManagerSave[0];
		break;
		case CardHandler.Country.egypt:
			AchievementManager.countrylevel[1] = GeneralLevelManagerSave[0];
		break;
		case CardHandler.Country.spain:
			AchievementManager.countrylevel[2] = GeneralLevelManagerSave[0];
		break;
		case CardHandler.Country.england:
			AchievementManager.countrylevel[3] = GeneralLevelManagerSave[0];
		break;
		case CardHandler.Country.america:
			AchievementManager.countrylevel[4] = GeneralLevelManagerSave[0];
		break;
		case CardHandler.Country.russia:
			AchievementManager.countrylevel[5] = GeneralLevelManagerSave[0];
		break;
		case CardHandler.Country.peru:
			AchievementManager.countrylevel[6] = GeneralLevelManagerSave[0];
		break;
		case CardHandler.Country.greece:
			AchievementManager.countrylevel[7] = GeneralLevelManagerSave[0];
		break;
		case CardHandler.Country.italy:
			AchievementManager.countrylevel[8] = GeneralLevelManagerSave[0];
		break;
		case CardHandler.Country.skull:
			AchievementManager.countrylevel[9] = GeneralLevelManagerSave[0];
		break;
		case CardHandler.Country.dino:
			AchievementManager.countrylevel[10] = GeneralLevelManagerSave[0];
		break;
		case CardHandler.Country.retro:
			AchievementManager.countrylevel[11] = GeneralLevelManagerSave[0];
		break;
		}

		AchievementManager.CheckingLevel ();
	}

	/// <summary>
	/// Points the current country's field at the shared GeneralLevelManagerSave array, so changes
	/// to the record show up there without copying.
	/// </summary>
	void checkCountry()
	{
		switch (CardHandler.whichcountry) 
		{

		case CardHandler.Country.china:
		ChinaLevelManagerSave = GeneralLevelManagerSave;
		break;
		
		case CardHandler.Country.egypt:
		EgyptLevelManagerSave = GeneralLevelManagerSave;
		break;
		
		case CardHandler.Country.spain:
		SpainLevelManagerSave = GeneralLevelManagerSave;
		break;
		
		case CardHandler.Country.england:
		EnglandLevelManagerSave = GeneralLevelManagerSave;
		break;
		
		case CardHandler.Country.america:
		AmericaLevelManagerSave = GeneralLevelManagerSave;
		break;
		
		case CardHandler.Country.russia:
		RussiaLevelManagerSave = GeneralLevelManagerSave;
		break;
		
		case CardHandler.Country.peru:
		PeruLevelManagerSave = GeneralLevelManagerSave;
		break;
		
		case CardHandler.Country.greece:
		GreeceLevelManagerSave = GeneralLevelManagerSave;
		break;
		
		case CardHandler.Country.italy:
		ItalyLevelManagerSave = GeneralLevelManagerSave;
		break;
		
		case CardHandler.Country.skull:
		SkullLevelManagerSave = GeneralLevelManagerSave;
		break;
		
		case CardHandler.Country.dino:
		DinoLevelManagerSave = GeneralLevelManagerSave;
		break;
		
		case CardHandler.Country.retro:
		RetroLevelManagerSave = GeneralLevelManagerSave;
		break;
		}
	}

	/// <summary>
	/// Runs each frame. Below level 25 it saves artifactsFound and levels up once the target is
	/// reached; at 25 it keeps artifactsFound no higher than the target. Either way it flags
	/// ExplorerLevel and AchievementManager and saves the record.
	/// </summary>
	void updatelevel()
	{
		if (GeneralLevelManagerSave[0] < 25) {

						PlayerPrefs.SetInt (CardHandler.whichcountry + "artifactsFound", artifactsFound);

						// Level-up, worked from the default record {1,1,5,2}: 5 artifacts lead to
						// level 2, target 5 + 5*2 = 15, step 3; the next level needs 15 + 5*3 =
						// 30, step 4. artifactsFound is set to 0, so artifacts above the target
						// are not carried over; 7 of 5 leaves 0.
						if (artifactsFound >= GeneralLevelManagerSave[2]) {	
							showLevelUp = true;
							// Needs a scene object named LevelUpAudio with an AudioSource;
							// GameObject.Find returns null otherwise and this line throws.
							GameObject.Find ("LevelUpAudio").GetComponent <AudioSource>().Play();
							// Rewards are chosen before the increment, so leaving level N pays the
							// CheckingLevel case for N.
							RewardThem();

							GeneralLevelManagerSave[0]++;
							artifactsFound = 0;
							GeneralLevelManagerSave[2] = GeneralLevelManagerSave[2] + (5*GeneralLevelManagerSave[3]);
							GeneralLevelManagerSave[3]++;

							// Built after the increment, so it shows the new level and the
							// country's enum name in capitals.
							LevelUpgradeText.text = "YOU ARE NOW A LEVEL " + GeneralLevelManagerSave[0] + " EXPLORER IN " + CardHandler.whichcountry.ToString().ToUpper();

						}

		}
		else
		{
			// At the cap this is called every frame.
			CardManager.CM.WaitAfterContinue();
            if(artifactsFound > GeneralLevelManagerSave[2])
            {
                artifactsFound = GeneralLevelManagerSave[2];
            }
		}


		ExplorerLevel.check = true;
		SaveLevel ();
		AchievementManager.check = true;
	}

	/// <summary>
	/// Public entry that pays the reward table for the current level.
	/// </summary>
	public void RewardThem()
	{
		CheckingLevel();
	}

	/// <summary>
	/// Random.Range with ints excludes maxint, so maxint 3 picks only coins, gems or mega bars,
	/// while 8 picks any of the eight slots. amount scales the prize: coins 1000*amount, gems
	/// 5*amount, mega bars and research items 0 to 3 equal to amount. Example: RandomReward(8,2)
	/// landing on case 0 gives 2000 coins.
	/// </summary>
	void RandomReward(int maxint, int amount)
	{
		int plusAmount;
		switch( Random.Range(0,maxint))
		{
		case 0:
			plusAmount = 1000*amount;
			CoinReward(plusAmount);
			RewardArray[0].SetActive(true);
			RewardArrayAmount[0].text = plusAmount.ToString();
		break;
		case 1:
			plusAmount = 5*amount;
			GemReward(plusAmount);
			RewardArray[1].SetActive(true);
			RewardArrayAmount[1].text = plusAmount.ToString();
		break;
		case 2:
			plusAmount = 1*amount;
			MegaBarReward(plusAmount);
			RewardArray[2].SetActive(true);
			RewardArrayAmount[2].text = plusAmount.ToString();
		break;
		case 3:
			ResearchReward(amount, 0);	
			RewardArray[3].SetActive(true);
			RewardArrayAmount[3].text = amount.ToString();
		break;
		case 4:
			ResearchReward(amount, 1);	
			RewardArray[4].SetActive(true);
			RewardArrayAmount[4].text = amount.ToString();
		break;
		case 5:
			ResearchReward(amount, 2);	
			RewardArray[5].SetActive(true);
			RewardArrayAmount[5].text = amount.ToString();
		break;
		case 6:
			ResearchReward(amount, 3);	
			RewardArray[6].SetActive(true);
			RewardArrayAmount[6].text = amount.ToString();
		break;
		case 7:
			// Research item 4 gets one less than amount but at least 1: amount 1 gives 1, amount 4
			// gives 3.
			ResearchReward(Mathf.Max(amount-1, 1), 4);	
			RewardArray[7].SetActive(true);
			RewardArrayAmount[7].text = Mathf.Max(amount-1, 1).ToString();
		break;
		}
	}

	/// <summary>
	/// Hides the increased-attempts banner and every reward slot, then grants and shows the rewards
	/// for the current level. Each case calls grant methods that persist at once and sets the slot
	/// texts to match by hand, so an amount must be changed in both places. A level with no case
	/// grants nothing and leaves every slot hidden.
	/// </summary>
	void CheckingLevel()
	{	
		IncreasedAttemptsGO.SetActive(false);

        for (int i = 0;i<RewardArray.Length;i++)
        {
            RewardArray[i].SetActive(false);
        }
		switch(GeneralLevelManagerSave[0])
		{
		case 1:
			CoinReward(500);
			GemReward(1);
			ResearchReward(3, 1);
			RewardArray[0].SetActive(true);
			RewardArray[1].SetActive(true);
			RewardArray[4].SetActive(true);

			RewardArrayAmount[0].text = "500";
			RewardArrayAmount[1].text = "1";
			RewardArrayAmount[4].text = "3";
		break;
		case 2:
			CoinReward(750);
			GemReward(2);
			RewardArray[0].SetActive(true);
			RewardArray[1].SetActive(true);

			RewardArrayAmount[0].text = "750";
			RewardArrayAmount[1].text = "2";
		break;
		case 3:
			CoinReward(1000);
			GemReward(5);
			ResearchReward(1, 1);
			RewardArray[0].SetActive(true);
			RewardArray[1].SetActive(true);
			RewardArray[4].SetActive(true);

			RewardArrayAmount[0].text = "1000";
			RewardArrayAmount[1].text = "5";
			RewardArrayAmount[4].text = "1";
		break;
		case 4:
			ResearchReward(4, 1);
			GemReward(2);
			RewardArray[1].SetActive(true);
			RewardArray[4].SetActive(true);

			RewardArrayAmount[1].text = "2";
			RewardArrayAmount[4].text = "4";
		break;
		// Levels 5, 10, 15 and 20 show the increased-attempts banner and give one random prize;
		// level 5 draws from the first three kinds only.
		case 5:IncreasedAttemptsGO.SetActive(true);
			RandomReward (3,1); //random 3
		break;

			case 6:	
			ResearchReward(1, 2);
			GemReward(5);
			RewardArray[1].SetActive(true);
			RewardArray[5].SetActive(true);

			RewardArrayAmount[1].text = "5";
			RewardArrayAmount[5].text = "1";
		break;
		case 7:
			CoinReward(1000);
			ResearchReward(3, 1);
			ResearchReward(1, 2);
			GemReward(1);
			RewardArray[0].SetActive(true);
			RewardArray[1].SetActive(true);
			RewardArray[4].SetActive(true);
			RewardArray[5].SetActive(true);
			
			RewardArrayAmount[0].text = "1000";
			RewardArrayAmount[1].text = "1";
			RewardArrayAmount[4].text = "3";
			RewardArrayAmount[5].text = "1";
		break;
		case 8:
			CoinReward(1250);
			ResearchReward(2, 2);
			GemReward(1);
			RewardArray[0].SetActive(true);
			RewardArray[1].SetActive(true);
			RewardArray[5].SetActive(true);
			
			RewardArrayAmount[0].text = "1250";
			RewardArrayAmount[1].text = "1";
			RewardArrayAmount[5].text = "2";
		break;
		case 9:
			CoinReward(1500);
			ResearchReward(2, 1);
			ResearchReward(2, 2);
			GemReward(2);
			RewardArray[0].SetActive(true);
			RewardArray[1].SetActive(true);
			RewardArray[4].SetActive(true);
			RewardArray[5].SetActive(true);
			
			RewardArrayAmount[0].text = "1500";
			RewardArrayAmount[1].text = "2";
			RewardArrayAmount[4].text = "2";
			RewardArrayAmount[5].text = "2";
		break;
		case 10:IncreasedAttemptsGO.SetActive(true);
			RandomReward (8,1); //random 8
		break;

			case 11:
			ResearchReward(1, 3);
			ResearchReward(2, 2);
			GemReward(4);
			RewardArray[1].SetActive(true);
			RewardArray[6].SetActive(true);
			RewardArray[5].SetActive(true);
			
			RewardArrayAmount[1].text = "4";
			RewardArrayAmount[6].text = "1";
			RewardArrayAmount[5].text = "2";
		break;
		case 12:
			ResearchReward(3, 1);
			ResearchReward(4, 2);
			ResearchReward(1, 0);
			RewardArray[3].SetActive(true);
			RewardArray[4].SetActive(true);
			RewardArray[5].SetActive(true);
			
			RewardArrayAmount[3].text = "1";
			RewardArrayAmount[4].text = "3";
			RewardArrayAmount[5].text = "4";
		break;
		case 13:
			CoinReward(3000);
			ResearchReward(1, 3);
			ResearchReward(1, 0);
			RewardArray[0].SetActive(true);
			RewardArray[3].SetActive(true);
			RewardArray[6].SetActive(true);
			
			RewardArrayAmount[0].text = "3000";
			RewardArrayAmount[3].text = "1";
			RewardArrayAmount[6].text = "1";
		break;
		case 14:
			GemReward(4);
			ResearchReward(3, 0);
			RewardArray[1].SetActive(true);
			RewardArray[3].SetActive(true);
			
			RewardArrayAmount[1].text = "4";
			RewardArrayAmount[3].text = "3";
		break;
		// RandomReward(8,2) gives 2000 coins, 10 gems, 2 mega bars, 2 of research items 0 to 3, or
		// 1 of research item 4.
		case 15:IncreasedAttemptsGO.SetActive(true);
			RandomReward (8,2);
		break;

			case 16:	MegaBarReward(2);
			ResearchReward(2, 3);
			CoinReward(2000);
			RewardArray[2].SetActive(true);
			RewardArray[6].SetActive(true);
			RewardArray[0].SetActive(true);
			
			RewardArrayAmount[2].text = "2";
			RewardArrayAmount[6].text = "2";
			RewardArrayAmount[0].text = "2000";
		break;
		case 17:
			GemReward(10);
			ResearchReward(3, 2);
			CoinReward(3200);
			RewardArray[0].SetActive(true);
			RewardArray[1].SetActive(true);
			RewardArray[5].SetActive(true);
			
			RewardArrayAmount[0].text = "3200";
			RewardArrayAmount[1].text = "10";
			RewardArrayAmount[5].text = "3";
		break;
		case 18:
			GemReward(10);
			ResearchReward(1, 3);
			CoinReward(3500);
			RewardArray[0].SetActive(true);
			RewardArray[1].SetActive(true);
			RewardArray[6].SetActive(true);
			
			RewardArrayAmount[0].text = "3500";
			RewardArrayAmount[1].text = "10";
			RewardArrayAmount[6].text = "1";
		break;
		case 19:
			MegaBarReward(3);
			GemReward(10);
			ResearchReward(1, 2);
			RewardArray[2].SetActive(true);
			RewardArray[1].SetActive(true);
			RewardArray[5].SetActive(true);
			
			RewardArrayAmount[2].text = "3";
			RewardArrayAmount[1].text = "10";
			RewardArrayAmount[5].text = "1";
		break;
		case 20:IncreasedAttemptsGO.SetActive(true);
			RandomReward (8,3);
		break;

		case 21:
			ResearchReward(1, 0);
			ResearchReward(3, 1);
			ResearchReward(3, 2);
			CoinReward(5000);
			RewardArray[0].SetActive(true);
			RewardArray[3].SetActive(true);
			RewardArray[4].SetActive(true);
			RewardArray[5].SetActive(true);
			
			RewardArrayAmount[0].text = "5000";
			RewardArrayAmount[3].text = "1";
			RewardArrayAmount[4].text = "3";
			RewardArrayAmount[5].text = "3";
		break;
		case 22:
			ResearchReward(2, 0);
			ResearchReward(4, 1);
			ResearchReward(3, 2);
			MegaBarReward(2);
			RewardArray[2].SetActive(true);
			RewardArray[3].SetActive(true);
			RewardArray[4].SetActive(true);
			RewardArray[5].SetActive(true);
			
			RewardArrayAmount[2].text = "2";
			RewardArrayAmount[3].text = "2";
			RewardArrayAmount[4].text = "4";
			RewardArrayAmount[5].text = "3";
		break;
		case 23:
			MegaBarReward(3);
			ResearchReward(12, 1);
			RewardArray[2].SetActive(true);
			RewardArray[4].SetActive(true);
			
			RewardArrayAmount[2].text = "3";
			RewardArrayAmount[4].text = "12";
		break;
		case 24:
			ResearchReward(2, 4);
			ResearchReward(2, 2);
			MegaBarReward(1);
			RewardArray[7].SetActive(true);
			RewardArray[5].SetActive(true);
			RewardArray[2].SetActive(true);
			
			RewardArrayAmount[7].text = "2";
			RewardArrayAmount[5].text = "2";
			RewardArrayAmount[2].text = "1";
		break;

		// Adds a random prize scaled by 4, 50 gems and one research item 5 shown in slot 8, so
		// RewardArray and RewardArrayAmount need at least nine entries here.
		case 25:
			RandomReward (8,4);
			ResearchReward(1, 5);
			GemReward(50);
			RewardArray[8].SetActive(true);
			RewardArray[1].SetActive(true);
			
			RewardArrayAmount[8].text = "1";
			RewardArrayAmount[1].text = "50";

            IncreasedAttemptsGO.SetActive(true);
		break;
		}
		

	}

	/// <summary>
	/// Adds to index 0 of the float array GameManager.currencyVariables, passes the new total to
	/// GameManager.GM.WithheldCoinAmount and saves the whole array under "CurrencyVariables".
	/// </summary>
	void CoinReward (int amt)
	{
		GameManager.currencyVariables[0] += amt;
		 GameManager.GM.WithheldCoinAmount (GameManager.currencyVariables[0]);
		PlayerPrefsX.SetFloatArray ("CurrencyVariables", GameManager.currencyVariables);
	}
	
	/// <summary>
	/// Adds to ItemsFound.GemsAmount and saves it under "GemsAmount".
	/// </summary>
	void GemReward (int amt)
	{
		ItemsFound.GemsAmount += amt;
		PlayerPrefs.SetInt ("GemsAmount", ItemsFound.GemsAmount);
	}

	/// <summary>
	/// Uses index 1 of the same array as CoinReward and saves the whole array; also needs a scene
	/// object named Pickups2 with an AudioSource.
	/// </summary>
	void MegaBarReward (int amt)
	{
		GameManager.currencyVariables[1] += amt;
		PlayerPrefsX.SetFloatArray ("CurrencyVariables", GameManager.currencyVariables);
		//PlaySound
		GameObject.Find ("Pickups2").GetComponent <AudioSource>().Play();
	}

	/// <summary>
	/// ID indexes ResearchVariables.ResearchItems (0 to 5 in this class); an ID past the array's
	/// end throws.
	/// </summary>
	void ResearchReward (int amt, int ID)
	{
		ResearchVariables.ResearchItems[ID] += amt;
		PlayerPrefsX.SetIntArray ("ResearchItems", ResearchVariables.ResearchItems);
	}
	
	/// <summary>
	/// Only hides the panel; showLevelUp was already cleared when Update opened it.
	/// </summary>
	public void removeLevelUpScreen()
	{
		LevelUpScreen.SetActive(false);
	}

	/// <summary>
	/// Reads every country's saved record into its field; a country without a key keeps its current
	/// array. Then grants achievement 7 when China through Italy, nine countries, all have saves at
	/// level 25 or more; Skull, Dino and Retro do not count.
	/// </summary>
	void LoadCountryLevelsAll()
	{
		if(PlayerPrefs.HasKey("ChinaGameLevelManagerSave"))
		{
			ChinaLevelManagerSave = PlayerPrefsX.GetIntArray ("ChinaGameLevelManagerSave");
		}

		if(PlayerPrefs.HasKey("EgyptGameLevelManagerSave"))
		{
			EgyptLevelManagerSave = PlayerPrefsX.GetIntArray ("EgyptGameLevelManagerSave");
		}

		if(PlayerPrefs.HasKey("SpainGameLevelManagerSave"))
		{
			SpainLevelManagerSave = PlayerPrefsX.GetIntArray ("SpainGameLevelManagerSave");
		}

		if(PlayerPrefs.HasKey("EnglandGameLevelManagerSave"))
		{
			EnglandLevelManagerSave = PlayerPrefsX.GetIntArray ("EnglandGameLevelManagerSave");
		}

		if(PlayerPrefs.HasKey("AmericaGameLevelManagerSave"))
		{
			AmericaLevelManagerSave = PlayerPrefsX.GetIntArray ("AmericaGameLevelManagerSave");
		}

		if(PlayerPrefs.HasKey("RussiaGameLevelManagerSave"))
		{
			RussiaLevelManagerSave = PlayerPrefsX.GetIntArray ("RussiaGameLevelManagerSave");
		}

		if(PlayerPrefs.HasKey("PeruGameLevelManagerSave"))
		{
			PeruLevelManagerSave = PlayerPrefsX.GetIntArray ("PeruGameLevelManagerSave");
		}

		if(PlayerPrefs.HasKey("GreeceGameLevelManagerSave"))
		{
			GreeceLevelManagerSave = PlayerPrefsX.GetIntArray ("GreeceGameLevelManagerSave");
		}

		if(PlayerPrefs.HasKey("ItalyGameLevelManagerSave"))
		{
			ItalyLevelManagerSave = PlayerPrefsX.GetIntArray ("ItalyGameLevelManagerSave");
		}

		if(PlayerPrefs.HasKey("SkullGameLevelManagerSave"))
		{
			SkullLevelManagerSave = PlayerPrefsX.GetIntArray ("SkullGameLevelManagerSave");
		}

		if(PlayerPrefs.HasKey("DinoGameLevelManagerSave"))
		{
			DinoLevelManagerSave = PlayerPrefsX.GetIntArray ("DinoGameLevelManagerSave");
		}

		if(PlayerPrefs.HasKey("RetroGameLevelManagerSave"))
		{
			RetroLevelManagerSave = PlayerPrefsX.GetIntArray ("RetroGameLevelManagerSave");
		}

		// The HasKey checks come first, so the level tests run only once all nine keys exist.
		if(PlayerPrefs.HasKey("ChinaGameLevelManagerSave") &&
			PlayerPrefs.HasKey("EgyptGameLevelManagerSave") &&
			PlayerPrefs.HasKey("SpainGameLevelManagerSave") &&
			PlayerPrefs.HasKey("EnglandGameLevelManagerSave") &&
			PlayerPrefs.HasKey("AmericaGameLevelManagerSave") &&
			PlayerPrefs.HasKey("RussiaGameLevelManagerSave") &&
			PlayerPrefs.HasKey("PeruGameLevelManagerSave") &&
			PlayerPrefs.HasKey("GreeceGameLevelManagerSave") &&
			PlayerPrefs.HasKey("ItalyGameLevelManagerSave") &&
			ChinaLevelManagerSave[0] >= 25 &&
			EgyptLevelManagerSave[0] >= 25 &&
			SpainLevelManagerSave[0] >= 25 &&
			EnglandLevelManagerSave[0] >= 25 &&
			AmericaLevelManagerSave[0] >= 25 &&
			RussiaLevelManagerSave[0] >= 25 &&
			PeruLevelManagerSave[0] >= 25 &&
			GreeceLevelManagerSave[0] >= 25 &&
			ItalyLevelManagerSave[0] >= 25)
		{AchievementHandler.WhichAchievement(7);}

	}
}
