/*
 * Runs the main museum scene of an idle game. It loads saved progress from PlayerPrefs, pays coin
 * income once per in-game minute, animates the on-screen coin counter and opens or closes menu
 * panels by index. Most state sits in static fields, above all the currencyVariables array, which
 * other scripts reach through the static GM reference. Awake reads settings and signs in to Google
 * Play Games, then OnEnable pools pickups, loads saves and may start the tutorial. Update
 * refreshes text, income and random visitors each frame, and pausing or quitting writes the
 * currency back and reports scores.
 */
using GooglePlayGames;
using UnityEngine.UI;
using System;
using System.Collections;
using UnityEngine;
using Assets.SimpleAndroidNotifications;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake. Because it is static, other scripts reach this manager without a lookup, and
    /// the instance whose Awake runs last is the one they get.
    /// </summary>
    public static GameManager GM;
    public static GameObject GMGO;                              //The actual GameManager GameObject
    /// <summary>
    /// Leaving hides this object at once and Left shows it again after the fade. GoDownStairs
    /// assigns it, but ChosenCountry does not, so it must already be set when ChosenCountry runs.
    /// </summary>
    public static GameObject CountryGO;

    [Header("Lists")]
    public System.Collections.Generic.List<Transform> Pickups;

    AudioSource PickupCoinGO;                                   //Audio that FX is managed on

    /// <summary>
    /// Index meanings as this class uses them: 0 coins, 1 bars, 2 coin rate per minute, 3 museum
    /// value, 4 skull count. GetPrefs swaps in the saved array, so after loading, the length
    /// follows whatever was saved.
    /// </summary>
    public static float[] currencyVariables = new float[6];     //Coins and bros

    public static float MuseumValue;                            //derived from total coins spent
    public static float MuseumRating;
    /// <summary>
    /// CoinUpdate adds 1 at each payout and saves it. OpenMuseum sets it back to 0.
    /// </summary>
    public static float MinutesInGame;                            //how long this game has played. resets minutes collectible
    /// <summary>
    /// Seconds left until the next payout. It is saved on pause and quit and read back in GetPrefs,
    /// so a partly elapsed minute carries over. With no saved key it loads as 0, and the first
    /// frame pays at once.
    /// </summary>
    public static float CoinPerMinTimer;                        //coins to give player every minute within this game

    /// <summary>
    /// Scales the countdown in CoinUpdate. At 2, the 60-second timer runs out after about 30 real
    /// seconds.
    /// </summary>
    public static int coinperminMul = 1;

    /// <summary>
    /// Update assigns the static array to this field every frame, so both names refer to the same
    /// array, not to a copy.
    /// </summary>
    public float[] currency;                                    //Displaying the coins as a float array

    /// <summary>
    /// The figure CoinsDisplay shows. It trails the real coin slot while ChangeCoins eases it
    /// toward the new total.
    /// </summary>
    private float CoinsToShow;                                  //Rounded up coins value as actual coins
    private float CoinTimer;                                    //Timer before being able to update coins
    private float saveTimer;                                    //Timer for saving game state. Not used at the moment

    [Header("Text Components")]
    public Text CoinsDisplay;             //shows coins
    public Text BroBarsDisplay;           //shows bar
    public Text CoinsPerMinDisplay;       //shows coin per minute potential
    public Text MuseumValueDisplay;       //Shows museum value. Old 
    public Text KarmaDisplay;             //Shows how nice we are
    public Text CoinsToCollectText;       //Shows how many idle coins to collect
    public Text MuseumValueText;          //Shows museum value
    public Text Fine;                     //Fine for burglar game
    public Text SkullUI;                  //Shows Skull total in Options
    public Text notifybuttontext;

    [Header("Transforms")]
    public Transform pickupCoin;                                //A golden coin l;ike Mario coins
    public Transform pickupBroBar;                              //A rare broBar streaked like a Wonka bar
    public Transform BroBarCollect;                             //Sets up the Art Man- Stars
    public Transform CoinCollect;                               //Sets up the Art Manager - Coins art
    public Transform HUD;                                       //Main HUD that holds all this game's panels
    public Transform MenuPanel;

    [Header("Animators")]
    public Animator BlackFade;                            //This shows museum has closed and user can collect cois
    public Animator						CoinCounter;

    [Header("Sprite Array")]
    public Sprite[] ConditionSprites;     //condition 0 to 10 sprites in an array

    /// <summary>
    /// CoinsGatheredWhileAway sets this and CollectIdleCoins adds it to the coin slot.
    /// </summary>
    private long CoinsToCollect;                                //How much the player will earn when opening the building
    /// <summary>
    /// BurglarHandler sets this each time it runs, to one tenth of the current coins, and PayFine
    /// subtracts it.
    /// </summary>
    private long fine;
    private int randomBroBarChance;

    [Header("Floats")]
    public float MinCoinSpawn;          //how quickly a coin will spawn for the player to collect
    public float MaxCoinSpawn;          //Max time a coin be will spawn
    /// <summary>
    /// Awake loads this from PlayerPrefs and falls back to 30 when the key is missing.
    /// </summary>
    public float TimeOpenFor;

    bool IntroComplete;                 //check to see if the tutorial intro has been completed

    [Header("GameObjects")]
    public GameObject badgesPanel;
    public GameObject ArtifactsPanel;
    public GameObject ArtifactsDescriptions;
    public GameObject Burglar;
    public GameObject MegaButtonGO;               //the game object holding the script
    public GameObject Investor;
    public GameObject Celebrity;
    public GameObject GoToCountryPanel;
    public GameObject ChooseCountryGO;
    public GameObject LockedCountryScreenGO;
    public GameObject LockedCountryScreenGOPreview;
    public GameObject WorldMenuCanvas;
    public GameObject MainMenuHUDOnly;
    public GameObject NoAdvertGO;
    public GameObject TutorialCanvas;
    public GameObject Gift;
    public GameObject Downstairs;
    public GameObject Inventory;
    public GameObject MegaTown;
    public GameObject NintendoIsland;

    [Header("Booleans")]
    public bool startBurglar;            //decides whether the Burglar will appear
    public bool startInvestor;
    public bool startCelebrity;

    [Header("Ints")]
    public int MinutesDifference;       //how many minutes has gone since player left
    /// <summary>
    /// This threshold and the two below are compared with MuseumRating, which MuseumRatingJudge
    /// keeps in the range 0 to 10.
    /// </summary>
    public int minimumValueForBurglar;
    public int minimumRatingForInvestor;
    public int minimumValueForCelebrity;
    public int MegaTokens;
    public int LootCrateKeys;

    public static int megabarsspent;
    public static int Vibration;
    public static int ReputationID;
    public static int Karma;
    public static int timesgonetomusuem;
    public static int Rated;
    public static int ResearchBuilt;
    public static int Notifications;

    public static int TempleToken;

    /// <summary>
    /// While true, CoinUpdate pays nothing and the rate text reads CLOSED. OpenMuseum clears it.
    /// </summary>
    public static bool MuseumClosed;                    //check to see if  the museum is open or closed
    public static bool ShowingMenu;
    /// <summary>
    /// Leaving sets this to true and OnEnable sets it to false. While it is true, Update skips
    /// ShowEverything and CloseMenus leaves the world canvases off.
    /// </summary>
    public static bool Exploring;
    /// <summary>
    /// True from MuseumRatingJudge until MuseumRateDone. While it is set, CoinUpdate still pays out
    /// but spawns no floating coin text.
    /// </summary>
    public static bool rating;
    /// <summary>
    /// The saved Vibration value is stored the other way round: 0 means vibration on and 1 means
    /// off.
    /// </summary>
    public static bool vib = true;

    public Button ExploreButton;

    [Header("GameObject Arrays")]
    public GameObject[] MenuButtons;                    //menus array for performance and reduces 'if' statements & memory
    public GameObject[] GameWorlds;
    public GameObject[] CanvasRaycasters;
    /// <summary>
    /// Indices used here: 0 is the loyalty reward panel, 1 the idle coin panel, 2 the panel
    /// OpenMuseum hides, and 3 the panel shown while the rating is judged.
    /// </summary>
    public GameObject[] CollectGOs;

    [Header("Scroll Rect")]
    public ScrollRect WMCSR;

    [Header("Canvases")]
    public Canvas LockedRoomsParent;
    public Canvas pickupCanvas;

    [Header("Scripts")]
    public TutorialScript TS;
    /// <summary>
    /// Supplies the difference and daydifference values that MuseumRateDone reads, and the
    /// timestamp writing.
    /// </summary>
    private SampleTimer RealTimeScript;                 //this reference the Sampletimer script
    private GameObject ES;
    private SpawningPeopleManager SPM;

    /// <summary>
    /// Adds up frame time so UITextVariables refreshes text about ten times a second instead of
    /// every frame.
    /// </summary>
    float texttimer;
    float tempCPM;

    public static float TargetCoins;
    public static float TargetBars;

    public AudioSource moneyTick, moneyTick2;
    public AudioClip[] ticks;

    /// <summary>
    /// Set by ChangeCoins when the counter rises or snaps into place. It decides whether the
    /// closing tick sound plays.
    /// </summary>
    bool wasbelow;

    public GameObject LeaderboardsError;
    public Text VibrationButton;

    /// <summary>
    /// Each visitor handler adds frame time to its own timer until a random threshold is passed.
    /// </summary>
    private float BurgleTimer;
    private float InvestorTimer;
    public float CelebTimer;

    public GameObject Guests;

    /// <summary>
    /// MusicVolume fades the listener volume up while HearMusic is true and down while it is false,
    /// so setting it to false during a fade dims the audio.
    /// </summary>
    public static bool HearMusic, ShowWorldTrigger;

    void Awake()                     //Everything happens in awake to sync up the main game settings: Prefs and timers etc
    {
        // GetComponent on the object's own GameObject returns this script's component, which
        // becomes the shared GM reference.
        GMGO = gameObject;
        GM = GMGO.GetComponent<GameManager>();

        Rated = PlayerPrefs.GetInt("Rated");
        timesgonetomusuem = PlayerPrefs.GetInt("timesgonetomusuem");
        megabarsspent = PlayerPrefs.GetInt("megabarsspent");
        ReputationID = PlayerPrefs.GetInt("GameManager.ReputationID");
        // Vibration 0, which is also what GetInt returns for a missing key, means on. So a fresh
        // install starts with vibration on.
        Vibration = PlayerPrefs.GetInt("Vibration");

        if(Vibration == 0)
        {
            vib = true;
            VibrationButton.text = "VIBRATION ON";
        }
        else
        {
            vib = false;
            VibrationButton.text = "VIBRATION OFF";
        }

        ResearchBuilt = PlayerPrefs.GetInt("ResearchBuilt");

        // A missing key gives a 30 default here instead of GetFloat's 0.
        if (PlayerPrefs.HasKey("TimeOpenFor"))
        {
            TimeOpenFor = PlayerPrefs.GetFloat("TimeOpenFor");
        }
        else
        {
            TimeOpenFor = 30;
        }

        // Makes Play Games the active Social platform, so the Social calls below and elsewhere go
        // through it.
        PlayGamesPlatform.Activate();

        //--------------------

        if (!Application.isEditor)
        {
            // Sign-in runs only in a device build. On success it reports the coin total and the
            // slot 2 rate, both cut to whole numbers by the long casts.
            Social.localUser.Authenticate((bool success) =>
            {
                if (success)
                {
                    long coins = (long)currencyVariables[0];
                    Social.ReportScore(coins, "YOUR_COINS_LEADERBOARD_ID", null);

                    long broBars = (long)currencyVariables[2];
                    Social.ReportScore(broBars, "YOUR_COINS_PER_MINUTE_LEADERBOARD_ID", null);
                }
            });
        }

        // Update also sets this every frame.
        Application.targetFrameRate = 300;
    }

    //--------------------Sorting Panels

    void EnablePanels()
    {
     
        // Switches every panel on once, which lets Unity run its first-activation callbacks.
        // CloseMenus in OnEnable then hides them all again.
        for (int i = 0; i < MenuButtons.Length; i++)
        {
            MenuButtons[i].SetActive(true);
        }
    }
    
    //---------------------------

    void OnEnable()                  //This is attached to GameManagerPrefab (as a child of HUD) and is deactivated when game ends [resetexplore]
    {
        // GetPrefs overwrites this from its own saved key a few lines later, and Update resyncs it
        // from slot 3 every frame.
        MuseumValue = currencyVariables[3];

        EnablePanels();

        RealTimeScript = GetComponent<SampleTimer>();                       //get the sampleTimer script

        // Must run before the TutorialStage6 check at the end of OnEnable, which reads the stage
        // values loaded here.
        TutorialPrefs();

        SPM = GetComponent<SpawningPeopleManager>();

        CloseMenus();

        Exploring = false;

        ES = GameObject.Find("EventSystem");

        // GameObject.Find returns only active objects, so the Explore and Pickups objects must be
        // active when this runs.
        ExploreButton = GameObject.Find("Explore").GetComponent<Button>();

        PickupCoinGO = GameObject.Find("Pickups").GetComponent<AudioSource>();   //only gets this audiosource once instead instead of coins spawning

        //Setup Pools for the rewards
        pickupCoin.CreatePool();
        CoinCollect.CreatePool();

        // Loads currency, tokens, settings and timers. The CoinsToShow line below depends on the
        // coin slot loaded here.
        GetPrefs();                                 //get the saved preferences

        // No saved TutorialStage1 key means first launch. HUD clicks and swiping are blocked until
        // IntroTut runs two seconds later, turns them back on and shows stage 1.
        if (!PlayerPrefs.HasKey("TutorialStage1"))
        {
            GameObject.Find("HUD").GetComponent<GraphicRaycaster>().enabled = false;
            GetComponent<SwipePanels>().enabled = false;

            Invoke("IntroTut", 2);
        }

        // Starts silent. With audio enabled, MusicVolume then fades up at 0.5 per second, reaching
        // full volume in about two seconds.
        AudioListener.volume = 0;

        HearMusic = true;

        // Starting the counter at the saved total stops ChangeCoins from counting up from zero on
        // the first payout.
        CoinsToShow = Mathf.Round(currencyVariables[0]);

        // Stage 6 is offered only once the player has played more than twice and found more than
        // three items. After stage 6 is recorded, free play is turned on instead.
        if(TutorialScript.TutorialStage6 == 0)
        {
            if (PlayerPrefs.GetInt("timesplayed") > 2 && ItemsFound.ItemsAmount > 3)
            {
                ShowTutorial(6);
            }
        }
        else
        {
            CardManager.freeplay = 1;
        }
     
    }

    public void ShowTutorial(int whichstage)
    {
        // Only sets the shared tutorial flags and shows the canvas. The tutorial script reads
        // TutorialMessages to pick which stage's messages to show.
        TutorialCanvas.SetActive(true);
        TutorialScript.ActivateTutorial = true;
        TutorialScript.TutorialMessages = whichstage;
    }

    //template for saving when application quits
    private void OnApplicationQuit()
    {
        // Scores are reported only in a device build. The currency and payout timer below are
        // saved either way.
        if (!Application.isEditor)
        {
            long coins = (long)currencyVariables[0];


            Social.ReportScore(coins, "YOUR_COINS_LEADERBOARD_ID", (bool success) =>
            {
                if (success)
                {
                }
            });

            long broBars = (long)currencyVariables[2];

            Social.ReportScore(broBars, "YOUR_COINS_PER_MINUTE_LEADERBOARD_ID", (bool success) =>
            {
                if (success)
                {
                }
            });
        }

        PlayerPrefs.SetFloat("CoinPerMinTimer", CoinPerMinTimer);
        // Only the currency array and the payout timer are written here.
        PlayerPrefsX.SetFloatArray("CurrencyVariables", currencyVariables);
    }

    void OnApplicationPause(bool pausedStatus)
    {

        // True when the app goes to the background. It shows notifications, reports scores, saves
        // currency and the timer, and closes menus. On resume, every scheduled notification is
        // cancelled.
        if (pausedStatus)
        {
            NotificationHandler.NH.ShowNotififications();

            long coins = (long)currencyVariables[0];

            if (!Application.isEditor)
            {
                Social.ReportScore(coins, "YOUR_COINS_LEADERBOARD_ID", (bool success) =>
                {
                    if (success)
                    {
                    }
                });

                long broBars = (long)currencyVariables[2];

                Social.ReportScore(broBars, "YOUR_COINS_PER_MINUTE_LEADERBOARD_ID", (bool success) =>
                {
                    if (success)
                    {
                    }
                });
            }

            PlayerPrefs.SetFloat("CoinPerMinTimer", CoinPerMinTimer);
            PlayerPrefsX.SetFloatArray("CurrencyVariables", currencyVariables);

            // Closing menus before suspending means the app resumes with no panel open.
            CloseMenus();


        }
        else
        {
            NotificationManager.CancelAll();

        }
    }


    void IntroTut()
    {
        GameObject.Find("HUD").GetComponent<GraphicRaycaster>().enabled = true;
        GetComponent<SwipePanels>().enabled = true;
        ShowTutorial(1);
    }

    // Update is called once per frame

    void Update()
    {

        // A TempleToken of 1 turns the island object on. Nothing in this class turns it off again.
        if (TempleToken == 1)
        {
            if (!NintendoIsland.activeInHierarchy)
            {
                NintendoIsland.SetActive(true);
            }
        }

        currency = currencyVariables;

        // The label follows the Notifications value on the next frame after NotificationsButton
        // toggles it.
        if (Notifications == 1)
        {
            notifybuttontext.text = "NOTIFICATIONS ON";
        }
        else
        {
            notifybuttontext.text = "NOTIFICATIONS OFF";
        }
        
        // Slot 2 is rebuilt from the item total every frame and cut to a whole number, so 12.7
        // becomes 12. Any other write to slot 2 lasts one frame at most.
        currencyVariables[2] = (int)ItemsFound.CoinsPerMinuteTotal;

        SkullUI.text = currencyVariables[4].ToString();

        // Checked every frame, so achievement 23 is requested again each frame while the coin
        // total stays at or above this value.
        if(currencyVariables[0] >= 4.52E+10)
        {
            AchievementHandler.WhichAchievement(23);
        }

        MuseumValue = currencyVariables[3];

        // Shows the inventory as soon as any research item count is above zero. This loop never
        // hides it.
        for (int i = 0; i < ResearchVariables.ResearchItems.Length; i++)
        {
            if (ResearchVariables.ResearchItems[i] > 0)
            {
                Inventory.SetActive(true);
            }
        }
        //Music Volume 

        MusicVolume();
            
        // Set again every frame, so a frame-rate change made elsewhere lasts only until the next
        // Update.
        Application.targetFrameRate = 300;
        
        UITextVariables();
        
        // Runs whether or not the player is exploring, so income keeps coming in away from the
        // museum view.
        CoinUpdate();                    //keep those coins coming in!

        //Menus
        if (!Exploring)
        {
            // Re-enables the museum view every frame while at home. HideEverything undoes the same
            // steps when leaving.
            ShowEverything();
        }

        else
        {

        }
    }
    /// <summary>
    /// Visitors are tied to the rating: each visitor handler runs only once MuseumRating reaches
    /// its inspector threshold and the visitor object is assigned.
    /// </summary>
    public void ShowEverything()
    {
        HorizontalSize.updatepanel = true;
        SPM.enabled = true;
        ShowWorldMenu();
        LockedRoomsParent.enabled = true;
        pickupCanvas.enabled = true;
        MainMenuHUDOnly.SetActive(true);
        if (MuseumRating >= minimumValueForBurglar)
        {
            if (Burglar)
            {
                BurglarHandler();
            }

        }
        if (MuseumRating >= minimumRatingForInvestor)
        {
            if (Investor)
            {
                InvestorHandler();
            }
        }
        if (MuseumRating >= minimumValueForCelebrity)
        {
            if (Celebrity)
            {
                CelebHandler();
            }
        }
        ShowCharacters();
    }

    /// <summary>
    /// Reverses ShowEverything. Left calls it after the fade so the museum view is off while a
    /// country is shown.
    /// </summary>
    void HideEverything()
    {
        LockedRoomsParent.enabled = false;
        pickupCanvas.enabled = false;
        MainMenuHUDOnly.SetActive(false);
        RemoveCharacters();
        SPM.enabled = false;
        HideWorldMenu();
    }

    void UITextVariables()                          //updates the coins, bristol coins and museumValue Text components
    {
        // Once more than 0.1 seconds have built up, all labels refresh and the timer goes back to
        // zero. Otherwise only the timer grows.
        if (texttimer > 0.1f)
        {
            // The long cast drops any fraction from the coin slot before it is displayed, so
            // 1500.9 is stored back as 1500.
            currencyVariables[0] = (long)currencyVariables[0];
            if (CoinsDisplay)
            {
                CoinsDisplay.text = CurrencyConverter.Instance.GetCurrencyIntoString((long)CoinsToShow, false, false);
            }

            if (BroBarsDisplay)
            {
                BroBarsDisplay.text = CurrencyConverter.Instance.GetCurrencyIntoString(currencyVariables[1], false,true);
            }

            if (MuseumValueText)
            {
                MuseumValueText.text = "MUSEUM VALUE: " + CurrencyConverter.Instance.GetCurrencyIntoString(currencyVariables[3], false, false);
            }

            if (MuseumValueDisplay)
            {
                MuseumValueDisplay.text = CurrencyConverter.Instance.GetCurrencyIntoString(currencyVariables[3], false, false);
            }
        
            if (!MuseumClosed)
            {
                // The label shows the base rate only when the MegaButton value is exactly 1 and
                // doubles it otherwise. For example, 50 per minute shows as 100.
                if (MegaButton.CoinsPerMinute == 1)
                {
                    CoinsPerMinDisplay.text = CurrencyConverter.Instance.GetCurrencyIntoString((int)ItemsFound.CoinsPerMinuteTotal, false, false);
                }
                else
                {
                    CoinsPerMinDisplay.text = CurrencyConverter.Instance.GetCurrencyIntoString((int)ItemsFound.CoinsPerMinuteTotal * 2, false, false);
                }

            }
            else
            {
                CoinsPerMinDisplay.text = "CLOSED";
            }
            if (KarmaDisplay)
            {
                KarmaDisplay.text = CurrencyConverter.Instance.GetCurrencyIntoString(Karma, false, true);
            }
            texttimer = 0;
        }
        else
        {
            texttimer += Time.deltaTime;
        }
    }

    public void MuseumRatingJudge()                 // the bigger the number, the smaller the MuseumRating scale fraction gets, which then lightens the colour of the building
    {
        // The flag keeps CoinUpdate's floating text hidden until MuseumRateDone clears it.
        rating = true;

        // Bands are upper-exclusive. For example, 45000 falls in the fourth band and gets rating
        // 4, while 20000 gets 3. A negative value matches no band and leaves the old rating in
        // place.
        if (MuseumValue >= 0 && MuseumValue < 2000)
        {
            MuseumRating = 0;
        }
        else if (MuseumValue >= 2000 && MuseumValue < 5000)
        {
            MuseumRating = 1;

        }
        else if (MuseumValue >= 5000 && MuseumValue < 15000)
        {
            MuseumRating = 2;
        }
        else if (MuseumValue >= 15000 && MuseumValue < 45000)
        {
            MuseumRating = 3;
        }
        else if (MuseumValue >= 45000 && MuseumValue < 120000)
        {
            MuseumRating = 4;
        }
        else if (MuseumValue >= 120000 && MuseumValue < 300000)
        {
            MuseumRating = 5;
        }
        else if (MuseumValue >= 300000 && MuseumValue < 900000)
        {
            MuseumRating = 6;
        }
        else if (MuseumValue >= 900000 && MuseumValue < 2100000)
        {
            MuseumRating = 7;
        }
        else if (MuseumValue >= 2100000 && MuseumValue < 4500000)
        {
            MuseumRating = 8;
        }
        else if (MuseumValue >= 4500000 && MuseumValue < 9500000)
        {
            MuseumRating = 9;
        }
        else if (MuseumValue >= 9500000)
        {
            // Only the top band, from 9,500,000 up, also grants achievement 10.
            MuseumRating = 10;
            AchievementHandler.WhichAchievement(10);
        }
        // Shows the rating panel, saves the rating, then grants achievement 9 whatever band was
        // chosen.
        CollectGOs[3].SetActive(true);
        PlayerPrefs.SetFloat("MuseumRating", MuseumRating);

        AchievementHandler.WhichAchievement(9);
    }

    /// <summary>
    /// Called when the rating panel is dismissed. It picks the return reward, stamps the current
    /// time, hides the panel and clears the rating flag.
    /// </summary>
    public void MuseumRateDone()
    {
        //Check to see if the player has played the game over a single day and if so, do the old loyalty bonus
        if (RealTimeScript.daydifference.Days == 1)
        {
            // Only a gap of exactly one whole day gives the loyalty reward. Two or more days fall
            // through to the minute check below.
            CollectLoyaltyReward();

            //check to see if the player has played the game over a minute
        }
        else if (RealTimeScript.difference.TotalMinutes >= 1 && currencyVariables[2] > 0)
        {
            CoinsGatheredWhileAway();
        }


        // UnbiasedTime supplies the clock, and its value is saved under DayPref as the reference
        // time for the next day check.
        RealTimeScript.currentDay = UnbiasedTime.Instance.Now();
        RealTimeScript.WriteTimestamp("DayPref", RealTimeScript.currentDay);
      
        CollectGOs[3].SetActive(false);
        rating = false;
    }

    public void CollectLoyaltyReward()
    {
        // Opens the loyalty panel and the idle coin panel together. CollectBroReward later closes
        // the loyalty one.
        CollectGOs[0].SetActive(true);
        CoinsGatheredWhileAway();
    }

    public void CollectBroReward()
    {
        // Adds one bar, then shows a floating +1 popup spawned from the bar prefab at the coin
        // popup's position.
        currencyVariables[1]++;
        Text temptext = Reward.BarText.GetComponent<Text>();
        temptext.text = "+" + CurrencyConverter.Instance.GetCurrencyIntoString(1f, false, false);
        temptext.color = Color.white;

        Transform temp = Reward.Bar.gameObject.transform.Spawn();
        temp.GetComponent<RemoveSelf>().enabled = true;
        temp.localScale = new Vector3(1,1,1);
        temp.localPosition = Reward.Coin.gameObject.transform.localPosition;

        // With worldPositionStays set to false, the local scale and position set above are kept
        // relative to the new parent.
        temp.SetParent(Reward.Coin.gameObject.transform.parent, false);

        Animator tempanimator = temp.GetComponent<Animator>();
        tempanimator.SetTrigger("Play");

        CollectGOs[0].SetActive(false);
        GameObject.Find("Pickups2").GetComponent<AudioSource>().Play();

        // Reopens the idle coin panel when at least a minute has passed and the rate is above
        // zero. The amount is computed again the same way, so it matches the earlier figure.
        if (RealTimeScript.difference.TotalMinutes >= 1 && currencyVariables[2] > 0)
        {
            CoinsGatheredWhileAway();
        }
    }

    public void CoinsGatheredWhileAway()
    {
        // Minutes away times the whole-number rate. For example, 90 minutes at 25 per minute gives
        // 2250 coins.
        CoinsToCollect = MinutesDifference * (long)currencyVariables[2];
        if (CoinsToCollectText)
        {
            CoinsToCollectText.text = CurrencyConverter.Instance.GetCurrencyIntoString(CoinsToCollect, false, true);
        }

        CollectGOs[1].SetActive(true);
    }

    public void CollectIdleCoins()
    {
        // The coin slot changes at once, while WithheldCoinAmount only animates the displayed
        // figure toward it.
        currencyVariables[0] += CoinsToCollect;
        WithheldCoinAmount(currencyVariables[0]);

        Text temptext = Reward.CoinText.GetComponent<Text>();

        temptext.text = "+" + CurrencyConverter.Instance.GetCurrencyIntoString(CoinsToCollect,false, false);
        temptext.color = Color.white;

        Transform temp = (Reward.Coin.gameObject.transform.Spawn());
        temp.GetComponent<RemoveSelf>().enabled = true;
        temp.localScale = new Vector3(1, 1, 1);
        temp.localPosition = Reward.Coin.gameObject.transform.localPosition;

        Animator tempanimator = temp.GetComponent<Animator>();
        tempanimator.SetTrigger("Play");

        temp.SetParent(Reward.Coin.gameObject.transform.parent, false);

        CollectGOs[1].SetActive(false);
        GameObject.Find("Pickups").GetComponent<AudioSource>().Play();

        // Resets the timer script so the same time away is not counted again.
        RealTimeScript.ResetTimers();
        
    }

    public void OpenMuseum()
    {
        // Reopening resets MinutesInGame to 0 and saves it right away.
        MuseumClosed = false;

        CollectGOs[2].SetActive(false);
        MinutesInGame = 0;
        PlayerPrefs.SetFloat("MinutesInGame", MinutesInGame);
    }

    public void WithheldCoinAmount(float amount)
    {
        // Each call starts a separate coroutine. Overlapping ones all write CoinsToShow, and the
        // one that finishes last leaves its target on screen.
        StartCoroutine(ChangeCoins(amount));
    }

    private IEnumerator ChangeCoins(float to)
    {
        float startValue = CoinsToShow;

        // Clamp returns the value unchanged only when it already lies within 1 of the target, so
        // such small changes snap with no animation. For example, showing 100 with a target of
        // 100.5 snaps.
        if (CoinsToShow == Mathf.Clamp(CoinsToShow, to - 1, to + 1))
        {
            CoinsToShow = to;
            wasbelow = true;
        }

        else if (CoinsToShow < to)
        {
            float startTime = Time.time;
            wasbelow = true;
            moneyTick.clip = ticks[0];

            // A rise eases over one second, using the elapsed seconds directly as the lerp factor.
            // Going from 1000 to 1600, the counter shows 1150 after 0.25 seconds.
            while (Time.time < startTime + 1f)
            {
                CoinsToShow = Mathf.Lerp(startValue, to, (Time.time - startTime));
                    moneyTick.gameObject.SetActive(true);
                    CoinCounter.SetTrigger("Tick");
                    if (!moneyTick.isPlaying)
                    {
                        moneyTick.Play();
                    }
                
                yield return null;
            }
        }

        else
        {
            float startTime = Time.time;
            wasbelow = false;
            moneyTick.clip = ticks[1];

            // A drop takes two seconds because the lerp factor is half the elapsed time, so the
            // counter is halfway there after one second.
            while (Time.time < startTime + 2f)
            {
                CoinsToShow = Mathf.Lerp(startValue, to, 0.5f * (Time.time - startTime));
                moneyTick.gameObject.SetActive(true);
                if (!moneyTick.isPlaying)
                {
                    moneyTick.Play();
                }
                
                yield return null;
            }
        }

        // Hides the looping tick. The finishing sound plays only for rises and snaps, not for
        // drops.
        moneyTick.gameObject.SetActive(false);

        if (wasbelow)
        {
            moneyTick2.Play();
        }

        //sortof ensures the number ends correctly
        CoinsToShow = to;
        
    }

    /// <summary>
    /// Pays only while the rate is positive and the museum is open. When the countdown reaches zero
    /// it adds one minute's income and restarts at 60 seconds. Otherwise it subtracts scaled frame
    /// time.
    /// </summary>
    void CoinUpdate()                                                               //the main method that adds coins to the player's collection
    {
        if (currencyVariables[2] > 0 && !MuseumClosed)
        {
            if (CoinPerMinTimer <= 0)
            {
                // A MegaButton value above 1 doubles the payout. For example, a rate of 40 pays
                // 80.
                if (MegaButton.CoinsPerMinute <= 1)
                {
                    tempCPM = currencyVariables[2];
                }
                else
                {
                    tempCPM = currencyVariables[2] * 2;
                }
                
                currencyVariables[0] += tempCPM;
                WithheldCoinAmount(currencyVariables[0]);


                CoinPerMinTimer = 60;                                               //adds it on a minute
                MinutesInGame++;
                PlayerPrefs.SetFloat("MinutesInGame", MinutesInGame);
                GameObject.Find("Pickups").GetComponent<AudioSource>().Play();

                // Income still arrives while exploring or while the rating is judged, but the
                // floating coin popup is skipped then.
                if (!Exploring && !rating)
                {
                    Text temptext = Reward.CoinText.GetComponent<Text>();
                    temptext.text = "+" + CurrencyConverter.Instance.GetCurrencyIntoString(tempCPM, false, false);
                    temptext.color = Color.white;

                    Transform temp = (Reward.Coin.gameObject.transform.Spawn());
                    temp.GetComponent<RemoveSelf>().enabled = true;
                    temp.localScale = new Vector3(1, 1, 1);
                    temp.localPosition = Reward.Coin.gameObject.transform.localPosition;

                    Animator tempanimator = temp.GetComponent<Animator>();
                    tempanimator.SetTrigger("Play");

                    temp.SetParent(Reward.Coin.gameObject.transform.parent, false);
                }
               
            }
            else
            {
                CoinPerMinTimer -= (Time.deltaTime * coinperminMul);
            }
        }
    }

    /// <summary>
    /// Each panel button below follows the same steps: close every panel, activate one MenuButtons
    /// index, and mark menus as open.
    /// </summary>
    public void MenuButton()
    {
        CloseMenus();
        MenuButtonsManager(0);
        MenuButtonsCheck.MenusOpen = true;
    }

    public void WorldButton()
    {
        CloseMenus();
        // The first visit to the world panel also starts tutorial stage 2 and hides the first
        // tutorial finger.
        if(TutorialScript.TutorialStage2 == 0)
        {
            ShowTutorial(2);
            TS.TutorialFingers[0].SetActive(false);
        }
        MenuButtonsManager(1);
        MenuButtonsCheck.MenusOpen = true;
    }

    public void TurnGameObjectOn(GameObject gameobject)
    {
        // Used for objects outside the MenuButtons array. They are shown the same way but are not
        // hidden by CloseMenus.
        CloseMenus();
        gameobject.SetActive(true);
        MenuButtonsCheck.MenusOpen = true;
    }

    public void OptionsButton()
    {
        CloseMenus();
        MenuButtonsManager(2);
        MenuButtonsCheck.MenusOpen = true;
    }

    public void RatingPanel()
    {
        CloseMenus();
        // Opening the rating panel alone marks the game as rated and saves that at once.
        Rated = 1;
        PlayerPrefs.SetInt("Rated", Rated);
        MenuButtonsManager(24);
        MenuButtonsCheck.MenusOpen = true;
    }

    public void RibbonPanel()
    {
        CloseMenus();
        MenuButtonsManager(30);
        MenuButtonsCheck.MenusOpen = true;
    }

    public void GuestsPanel()
    {
        CloseMenus();
        MenuButtonsManager(28);
        MenuButtonsCheck.MenusOpen = true;
    }

    public void CountryStatsPanel()
    {
        CloseMenus();
        // Raises the stats flag on ItemsFound before its panel opens.
        ItemsFound.check =true;
        MenuButtonsManager(25);
        MenuButtonsCheck.MenusOpen = true;
    }

    public void PermitButton()
    {
        CloseMenus();
        // The first visit also starts tutorial stage 8 and hides the fourth tutorial finger.
        if (TutorialScript.TutorialStage8 == 0)
        {
            ShowTutorial(8);
            TS.TutorialFingers[3].SetActive(false);
        }
        MenuButtonsManager(22);
        MenuButtonsCheck.MenusOpen = true;
    }

    public void openStatuePanel()
    {
        CloseMenus();
        MenuButtonsManager(32);
        MenuButtonsCheck.MenusOpen = true;

        // Unlike the other tutorial buttons, this one opens the panel before starting stage 13.
        if (TutorialScript.TutorialStage13 == 0)
        {
            ShowTutorial(13);
        }
    }

    public void SocialButton()
    {
        CloseMenus();
        MenuButtonsManager(4);
        MenuButtonsCheck.MenusOpen = true;
    }

    public void AudioPanel()
    {
        CloseMenus();
        MenuButtonsManager(23);
        MenuButtonsCheck.MenusOpen = true;
    }

    public void GiftPanel()
    {
        CloseMenus();
        MenuButtonsManager(27);
        MenuButtonsCheck.MenusOpen = true;
    }

    public void AchievementsButton()
    {
        
        // Without a signed-in user, ShowSocialError shows the error object and starts a new
        // sign-in. The player has to press again afterwards.
        if (Social.localUser.authenticated)
        {
            Social.ShowAchievementsUI();
        }
        else
        {
            ShowSocialError();
        }
    }

    public void LeaderboardsButton()
    {
        if (Social.localUser.authenticated)
        {
            // Both scores are reported before the leaderboard UI opens, so it can show the current
            // totals.
            long coins = (long)currencyVariables[0];
            long cpm = (long)currencyVariables[2];

            Social.ReportScore(coins, "YOUR_COINS_LEADERBOARD_ID", (bool success) =>
            {
                if (success)
                {
                }
            });

            Social.ReportScore(cpm, "YOUR_COINS_PER_MINUTE_LEADERBOARD_ID", (bool success) =>
            {
                if (success)
                {
                }
            });

            Social.ShowLeaderboardUI();


        }
        else
        {
            ShowSocialError();
        }
    }

    public void ShowSocialError()
    {
        LeaderboardsError.SetActive(true);

        // The callback is empty, so this retry only signs the user in. It does not reopen any UI.
        Social.localUser.Authenticate((bool success) =>
        {
        });
    }
    public void BroTips()
    {
        CloseMenus();
        MenuButtonsManager(8);
        MenuButtonsCheck.MenusOpen = true;
    }

    public void Credits()
    {
        CloseMenus();
        MenuButtonsManager(7);
        MenuButtonsCheck.MenusOpen = true;
    }

    public void Share()
    {
        CloseMenus();
        MenuButtonsManager(18);
        MenuButtonsCheck.MenusOpen = true;
    }

    public void NotificationsButton()
    {
        // Toggles between 0 and 1. Any other stored value is left unchanged but saved anyway. The
        // lowercase key matches the one GetPrefs reads.
        if (Notifications == 1)
        {
            Notifications = 0;
        }
        else if (Notifications == 0)
        {
            Notifications = 1;
        }
        PlayerPrefs.SetInt("notifications", Notifications);
        
    }

    public void StatsButton()
    {
        CloseMenus();
        // Raises the Stats flag before its panel opens.
        Stats.check = true;
        MenuButtonsManager(6);
        MenuButtonsCheck.MenusOpen = true;
    }

    public void BroBarShopPanel()
    {
        CloseMenus();
        MenuButtonsManager(5);
        MenuButtonsCheck.MenusOpen = true;
    }

    public void TokenShopPanel()
    {
        CloseMenus();
        MenuButtonsManager(26);
        MenuButtonsCheck.MenusOpen = true;
    }

    public void CoinsShopPanel()
    {
        CloseMenus();
        MenuButtonsManager(9);
        MenuButtonsCheck.MenusOpen = true;
    }

    //MenuButtons#10
    public void ResetGameButton()
    {
        // Opens a confirmation panel. Yes wipes the save through ResetGame, and No returns to the
        // options panel.
        CloseMenus();
        MenuButtonsManager(10);
        MenuButtonsCheck.MenusOpen = true;
    }
    //MenuButtons#11
    public void ResetGameButtonYes()
    {
        CloseMenus();
        ResetGame();
    }
    //MenuButtons#12
    public void ResetGameButtonNo()
    {
        CloseMenus();
        MenuButtonsManager(2);
        MenuButtonsCheck.MenusOpen = true;
    }


    public void MegaCanvas()
    {
        CloseMenus();
        MenuButtonsManager(20);
        MenuButtonsCheck.MenusOpen = true;
    }


    public void VibrateHandler(){
        // Turning vibration on buzzes once as feedback. Either way the inverted 0 or 1 value is
        // saved.
        vib = !vib;
        if(vib)
        {
            Vibration = 0;
            VibrationButton.text = "VIBRATION ON";
            Handheld.Vibrate();
        }
        else
        {
            Vibration = 1;
            VibrationButton.text = "VIBRATION OFF";
        }
        PlayerPrefs.SetInt("Vibration", Vibration);
    }

    void ResetGame()
    {
        //this wipes every thing
        PlayerPrefs.DeleteAll();
        // DeleteAll has already removed every saved key, including the tutorial stages, and now
        // the in-memory currency is cleared too. The scene reloads two seconds later.
        for (int i = 0; i < currencyVariables.Length; i++)
        {
            currencyVariables[i] = 0;
        }
        Invoke("ReloadScene", 2);
    }

    void ReloadScene()
    {
        // Reloads the active scene by its own name. Static fields keep their values across the
        // reload until OnEnable and GetPrefs read the now-empty prefs again.
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    void GetPrefs()                           //this either gets the saved prefs OR if non exist, sets them to default values
    {
        TempleToken = PlayerPrefs.GetInt("TempleToken");
        MegaTokens = PlayerPrefs.GetInt("MegaTokens");
        LootCrateKeys = PlayerPrefs.GetInt("LootCrateKeys");
        
        // The saved array replaces the static one entirely. With no save, the existing array is
        // zeroed in place and keeps its length of 6.
        if (PlayerPrefs.HasKey("CurrencyVariables"))
        {
            currencyVariables = PlayerPrefsX.GetFloatArray("CurrencyVariables");
        }
        else
        {
            for (int i = 0; i < currencyVariables.Length; i++)
            {
                currencyVariables[i] = 0;
            }
        }

        // Notifications and audio default to 1 when their key is missing. The reads below fall
        // back to 0 instead.
        if (PlayerPrefs.HasKey("notifications"))
        {
            Notifications = PlayerPrefs.GetInt("notifications");
        }
        else
        {
            Notifications = 1;
        }
        if (PlayerPrefs.HasKey("Audio"))
        {
            AudioCheck.audioBool = PlayerPrefs.GetInt("Audio");
        }
        else
        {
            AudioCheck.audioBool = 1;
        }

        MuseumValue = PlayerPrefs.GetFloat("MuseumValue");
        MuseumRating = PlayerPrefs.GetFloat("MuseumRating");
        Karma = PlayerPrefs.GetInt("Karma");
        CoinPerMinTimer = PlayerPrefs.GetFloat("CoinPerMinTimer"); //coinpermin
    }

   

    //---------------------------Burglar--------------------

    void BurglarHandler()
    {
        // The threshold is rolled again every frame as a whole number from 5 to 14. At a timer of
        // 9.5, for example, a frame triggers for rolls 5 to 9, half the possible values, and past
        // 14 seconds every roll does.
        if (BurgleTimer > UnityEngine.Random.Range(5,15))
        {
            startBurglar = true;
            if (startBurglar)
            {
                if (!Burglar.activeInHierarchy)
                {
                    Burglar.SetActive(true);
                }
                startBurglar = false;
            }
            // The timer restarts whether or not the burglar was already active.
            BurgleTimer = 0;
        }
        else
        {
            BurgleTimer += Time.deltaTime;
        }

        // Whole-number division on the long value. For example, 12,345 coins gives a fine of
        // 1,234.
        fine = (long)currencyVariables[0] / 10;
        if (Fine)
        {
            Fine.text = "- " + CurrencyConverter.Instance.GetCurrencyIntoString(fine, false, false);
        }
    }

    public void CollectBroRewardFromBurglar()
    {
        currencyVariables[1]++;
        CloseMenus();
        PickupCoinGO.Play();
    }

    public void PayFine()
    {
        // Subtracts the fine from the most recent BurglarHandler run and saves the currency right
        // away.
        currencyVariables[0] -= fine;
        PlayerPrefsX.SetFloatArray("CurrencyVariables", currencyVariables);
        CloseMenus();
    }

    void InvestorHandler()
    {
        // Same random 5 to 14 second pattern as the burglar, with its own timer.
        if (InvestorTimer > UnityEngine.Random.Range(5, 15))
        {
            startInvestor = true;
            if (startInvestor)
            {
                if (!Investor.activeInHierarchy)
                {
                    Investor.SetActive(true);
                }
                startInvestor = false;
            }
            InvestorTimer = 0;
        }
        else
        {
            InvestorTimer += Time.deltaTime;
        }
    }

    void CelebHandler()
    {
        if (Celebrity != null)
        {
            if (CelebTimer > UnityEngine.Random.Range(5, 15))
            {
                startCelebrity = true;
                if (startCelebrity)
                {
                    if (!Celebrity.activeInHierarchy)
                    {
                        Celebrity.SetActive(true);
                        // The celebrity also raises CelebrityManager's enable flag when it
                        // appears.
                        CelebrityManager.enable = true;

                    }
                    startCelebrity = false;
                }
                CelebTimer = 0;
            }
            else
            {
                CelebTimer += Time.deltaTime;
            }
        }
    }

    void RemoveCharacters()
    {
        // All four objects are referenced directly, so each must be assigned.
        Investor.SetActive(false);
        Celebrity.SetActive(false);
        Burglar.SetActive(false);
        Guests.SetActive(false);
    }

    void ShowCharacters()
    {
        // Called every frame from ShowEverything, so guests reappear as soon as the player is back
        // at the museum.
        Guests.SetActive(true);
    }

   


    void MusicVolume()
    {
        // Fades only while audio is enabled. At 0.5 per second, a full fade from 0 to 1 takes
        // about two seconds.
        if (AudioCheck.audioBool == 1)
        {
            if (HearMusic)
            {
                if (AudioListener.volume < 1)
                {
                    AudioListener.volume += (0.5f) * Time.deltaTime;
                }
            }
            else
            {
                if (AudioListener.volume > 0)
                {
                    AudioListener.volume -= (0.5f) * Time.deltaTime;
                }
            }
        }
    }

    public void ShowWorldMenu()
    {
        for (int i = 0; i < CanvasRaycasters.Length; i++)
        {
            // Every entry in this array must have a Canvas component.
            CanvasRaycasters[i].GetComponent<Canvas>().enabled = true;
        }
    }

    public void HideWorldMenu()
    {
        for (int i = 0; i < CanvasRaycasters.Length; i++)
        {
            CanvasRaycasters[i].GetComponent<Canvas>().enabled = false;
        }
    }

    void TutorialPrefs()
    {
        // Only stages with a saved key are copied. A missing key leaves that static stage at its
        // current value.
        if (PlayerPrefs.HasKey("TutorialStage1"))
        {
            TutorialScript.TutorialStage1 = PlayerPrefs.GetInt("TutorialStage1");
        }
        if (PlayerPrefs.HasKey("TutorialStage2"))
        {
            TutorialScript.TutorialStage2 = PlayerPrefs.GetInt("TutorialStage2");
        }
        if (PlayerPrefs.HasKey("TutorialStage3"))
        {
            TutorialScript.TutorialStage3 = PlayerPrefs.GetInt("TutorialStage3");
        }
        if (PlayerPrefs.HasKey("TutorialStage4"))
        {
            TutorialScript.TutorialStage4 = PlayerPrefs.GetInt("TutorialStage4");
        }
        if (PlayerPrefs.HasKey("TutorialStage5"))
        {
            TutorialScript.TutorialStage5 = PlayerPrefs.GetInt("TutorialStage5");
        }
        if (PlayerPrefs.HasKey("TutorialStage6"))
        {
            TutorialScript.TutorialStage6 = PlayerPrefs.GetInt("TutorialStage6");
        }
        if (PlayerPrefs.HasKey("TutorialStage7"))
        {
            TutorialScript.TutorialStage7 = PlayerPrefs.GetInt("TutorialStage7");
        }
        if (PlayerPrefs.HasKey("TutorialStage8"))
        {
            TutorialScript.TutorialStage8 = PlayerPrefs.GetInt("TutorialStage8");
        }
        if (PlayerPrefs.HasKey("TutorialStage9"))
        {
            TutorialScript.TutorialStage9 = PlayerPrefs.GetInt("TutorialStage9");
        }
        if (PlayerPrefs.HasKey("TutorialStage10"))
        {
            TutorialScript.TutorialStage10 = PlayerPrefs.GetInt("TutorialStage10");
        }
        if (PlayerPrefs.HasKey("TutorialStage11"))
        {
            TutorialScript.TutorialStage11 = PlayerPrefs.GetInt("TutorialStage11");
        }
        if (PlayerPrefs.HasKey("TutorialStage12"))
        {
            TutorialScript.TutorialStage12 = PlayerPrefs.GetInt("TutorialStage12");
        }
        if (PlayerPrefs.HasKey("TutorialStage13"))
        {
            TutorialScript.TutorialStage13 = PlayerPrefs.GetInt("TutorialStage13");
        }
        if (PlayerPrefs.HasKey("TutorialStage14"))
        {
            TutorialScript.TutorialStage14 = PlayerPrefs.GetInt("TutorialStage14");
        }
    }


    public void CloseMenus()
    {
        // While exploring, the world canvases stay hidden. Otherwise they come back before the
        // panels are cleared.
        if (!Exploring)
        {
            ShowWorldMenu();
        }

        // Deactivates every indexed panel, including any that MenuButtonsManager opened.
        for (int i = 0; i < MenuButtons.Length; i++)
        {
            MenuButtons[i].gameObject.SetActive(false);
        }
        MenuButtonsCheck.MenusOpen = false;
    }

    public void MaybeQuit()
    {
        // Schedules notifications before quitting, so they go out while the app is closed.
        NotificationHandler.NH.ShowNotififications();
        Application.Quit();
    }

    public void MenuButtonsManager(int i)
    {
        // The index must be within MenuButtons. This sets the menus-open flag too.
        MenuButtons[i].gameObject.SetActive(true);
        MenuButtonsCheck.MenusOpen = true;
    }


    public void GoDownStairs()
    {
        CountryGO = Downstairs;
        // Sets the downstairs object and player location, then runs the same leave sequence as
        // choosing a country.
        PlayerState.location = PlayerState.Location.Downstairs;
        Leaving();
    }

    public void GoToTown()
    {
        CloseMenus();
        // Menus count as open from the moment of the call, though the town panel appears only
        // after the two-second fade.
        MenuButtonsCheck.MenusOpen = true;
        StartCoroutine(TownHandler(true));
    }

    public void LeaveTown()
    {
        StartCoroutine(TownHandler(false));
        MenuButtonsCheck.MenusOpen = false;
    }

    IEnumerator TownHandler(bool entering)
    {
        // During the white fade the music dims and the event system is off, so no UI input is
        // taken for the two seconds.
        GameObject.Find("LoadScreen").GetComponent<Animator>().SetTrigger("ShowWhite");
        HearMusic = false;
        ES.GetComponent<UnityEngine.EventSystems.EventSystem>().enabled = false;
        yield return new WaitForSeconds(2);
        GameObject.Find("LoadScreen").GetComponent<Animator>().SetTrigger("HideWhite");
        ES.GetComponent<UnityEngine.EventSystems.EventSystem>().enabled = true;
        HearMusic = true;

        if (entering)
        {
            // Entering opens the town panel at index 34 and starts the first town track.
            MenuButtonsManager(34);
            MusicController.MC.AS.clip = MusicController.MC.TownTracks[0];
            MusicController.MC.AS.Play();
        }
        else
        {
            CloseMenus();
            // Leaving asks FestiveManager to check again, then plays the music for its current
            // festive state. Any other state uses the normal music.
            FestiveManager.manualcheck = true;
            if (FestiveManager.whichFestive == FestiveManager.Festive.Normal)
            {
                MusicController.MC.PlayMusic(0);
            }
            else if (FestiveManager.whichFestive == FestiveManager.Festive.Halloween)
            {
                MusicController.MC.AS.clip = MusicController.MC.HorrorTrack[0];
                MusicController.MC.AS.Play();
            }
            else if (FestiveManager.whichFestive == FestiveManager.Festive.Christmas)
            {
                MusicController.MC.AS.clip = MusicController.MC.XmasTrack[0];
                MusicController.MC.AS.Play();
            }
            else
            {
                MusicController.MC.PlayMusic(0);
            }
        }
    }

    public void ChosenCountry()                                        //called when a country button is hit, Exploring screen activates
    {
        // Uses whatever CountryGO is already set to.
        Leaving();
    }

    public void Leaving()
    {
        // Hides the current area at once and sets Exploring, so Update stops restoring the museum
        // view while the fade runs. Left finishes the switch two seconds later.
        CountryGO.SetActive(false);
        //Leave the building/country and go to world screen
        GameObject.Find("LoadScreen").GetComponent<Animator>().SetTrigger("ShowWhite");
        HearMusic = false;
        ES.GetComponent<UnityEngine.EventSystems.EventSystem>().enabled = false;
        Exploring = true;
        Invoke("Left", 2f);
    }
    
    void Left()
    {
        //vital turns off the dropdown menu
        DownstairsRoomManager.amDownstairs = true;
        // The museum view is hidden before the fade lifts and the chosen area appears, so the two
        // never show together.
        HideEverything();

        GameObject.Find("LoadScreen").GetComponent<Animator>().SetTrigger("HideWhite");
        ES.GetComponent<UnityEngine.EventSystems.EventSystem>().enabled = true;
        CountryGO.SetActive(true);

        HearMusic = true;

        CanvasManager.OnGame = true;
        RemoveCharacters();

        // Goes backwards so RemoveAt never shifts an entry that has not been recycled yet.
        // Afterwards the list is empty.
        if (Pickups.Count > 0)
        {
            for (int i = Pickups.Count - 1; i >= 0; i--)
            {
                Pickups[i].Recycle();
                Pickups.RemoveAt(i);
            }
        }
        // Sets the swipe camera position back to its first index for the new area.
        SwipePanels.CamPosID = 0;
    }
}
