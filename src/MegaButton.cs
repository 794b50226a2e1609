/*
 * Runs a timed coin-rush event bought with bars, and the cooldown of the button that buys it. Each
 * purchase method sets megatimer and the EnergyBar maximum, raises GameManager.coinperminMul,
 * charges currencyVariables[1] and moves SampleTimer.MegaButtonTimer one hour ahead, which Update
 * compares with UnbiasedTime to keep the button disabled until then. Update counts megatimer down,
 * keeps megatime true while it is above zero, formats the HUD as minutes and seconds, and resets
 * the multipliers and manic flags when the timer runs out. megatimer is saved to PlayerPrefs on
 * quit or pause and read back in Start.
 */
using UnityEngine;
using EnergyBarToolkit;
using UnityEngine.UI;
using System;


public class MegaButton : MonoBehaviour {
    public GameObject MegaScreen;
    public GameObject MegaScreenInPlay;

    public EnergyBar EB;
    FilledRendererUGUI FR;
    
    public GameObject[] MegaGameObjects;// disablae/enable these on event invoke 

    /// <summary>
    /// True while megatimer is above zero; Update rewrites it every frame from the timer.
    /// </summary>
    public static bool megatime;



    public float megatimer; // This starts the coin rush timer   

    float BarCost = 5;
    /// <summary>
    /// 2 during an event and 1 otherwise, set by Update and by the purchase methods.
    /// </summary>
    public static int CoinsPerMinute = 1;
    float timerStart;

    public Text TimerHUD;

    public static float cooldowntimer;

    public Button MegaButtonImage;

    Animator anim;

    public static bool RarityChance;
    public static bool ManicCoinRush;
    public static int RandomEvent;

    public Color[] EventColor;

	Reward R;

    SampleTimer RealTimeScript;

    public Transform CoinManic;
    public GameObject ManicScreen;
    public float wealthTimer;
    public float taptimer;
    public float Findtimer;



    public static bool activate;

    public float reactivationTimer; // this is local for the local guys to choose, but cooldowntimer is set from timer script so its ok to save to playerprefs


    public static bool megabuttonactivated;
    /// <summary>
    /// Guards Activate and DeActivate so each writes the button state only when it changes: once is
    /// false while the button is enabled and true while it is disabled.
    /// </summary>
    public bool once;

    public string timestring;

	void Start () 
    {
		R = GameManager.GMGO.GetComponent<Reward>();
        RealTimeScript = GameObject.Find("GameManager").GetComponent<SampleTimer>();
        // Resumes a rush saved on quit or pause; a missing key reads as 0, so no event runs.
        megatimer = PlayerPrefs.GetFloat("megatimer");
        FR = EB.GetComponent<FilledRendererUGUI>();
        
    }

    void OnApplicationQuit()
    {
        PlayerPrefs.SetFloat("megatimer",megatimer); //Saves the megatimer set by user if they just close the app. Set to pass the mega timer to new scene
    }

    void OnApplicationPause(bool pausedStatus) // used for IOS because the quit comman idd not register
    {
        // Saves only when the app pauses, not when it resumes.
        if (pausedStatus)
        {
            PlayerPrefs.SetFloat("megatimer", megatimer); //Saves the megatimer set by user if they just close the app. Set to pass the mega timer to new scene
        }
    }

    public void Activate()
    {
        

        if (once)
        {
            MegaButtonImage.interactable = true;
            megabuttonactivated = true;
            once = false;
        }
    }

    public void DeActivate()
    {
       
        if (once == false)
        {
            MegaButtonImage.interactable = false;
            megabuttonactivated = false;
            once = true;
        }
    }

 
	
	void Update () 
    {
        // The button stays disabled until the real-time moment stored in MegaButtonTimer has
        // passed.
        if (UnbiasedTime.Instance.Now() < RealTimeScript.MegaButtonTimer)
        {
            DeActivate();
        }
        else
        {
            Activate();
        }

       
        if (megatimer > 0)
        {
            // Counts down in scaled game time; the flag follows whether time was left at the start
            // of this frame.
            megatimer -= Time.deltaTime;
            megatime = true;
        }
        else
        {

            megatime = false;
        }


        // Example: megatimer 125.4 gives minutes 2 and seconds 5, which the format below shows as
        // 02:05.
        int minutes = Mathf.FloorToInt(megatimer / 60F);
        int seconds = Mathf.FloorToInt(megatimer - minutes * 60);
        


        // While active, the rates stay raised and the HUD's grandparent object is shown; once the
        // timer runs out, the rates drop to 1, RarityChance and ManicCoinRush are cleared, and the
        // manic screen and HUD are hidden.
        if (megatime)
        {
            CoinsPerMinute = 2;
            GameManager.coinperminMul = 12;
            timerStart = wealthTimer;

            TimerHUD.transform.parent.parent.gameObject.SetActive(true);

            
        }
        else
        {
            RarityChance = false;
            CoinsPerMinute = 1;
            GameManager.coinperminMul = 1;
            ManicCoinRush = false;
            ManicScreen.SetActive(false);
            TimerHUD.transform.parent.parent.gameObject.SetActive(false);
        }

        timestring = string.Format("{0:00}:{1:00}", minutes, seconds);
        TimerHUD.text = timestring;
    }



    public void ManicButton()
    {

        // Random.Range with integers excludes its upper bound, so each tap adds 1 to 9 coins,
        // shown in a popup spawned within 300 units of the reward spawn point.
        int RandomCoinAmount = UnityEngine.Random.Range(1,10);
        GameManager.currencyVariables[0] += RandomCoinAmount;
        GameManager.GM.WithheldCoinAmount(GameManager.currencyVariables[0]);

        Transform popup = CoinManic.Spawn(R.SpawnPos.position + (Vector3)UnityEngine.Random.insideUnitCircle * 300); // spawns the popups around a selected place.
        
            popup.gameObject.SetActive(true);
            popup.SetParent(R.ParentGO);
            popup.localScale = new Vector3(1, 1, 1);

            Text popupText = popup.GetComponent<Text>();
            popupText.text = "+" + CurrencyConverter.Instance.GetCurrencyIntoString(RandomCoinAmount, false, false);
            popupText.color = Color.white;
        
      


    }


    /// <summary>
    /// One bar buys sixty seconds; this path does not set megatime or show MegaScreenInPlay, so
    /// Update raises megatime from megatimer on the next frame.
    /// </summary>
    public void oneminute()
    {
        wealthTimer = 60f;
        if (GameManager.currencyVariables[1]>=1)
        {
            GameManager.megabarsspent += 1;

            PlayerPrefs.SetInt("megabarsspent", GameManager.megabarsspent);

            GameManager.coinperminMul = 12;
            timerStart = wealthTimer;
            megatimer = timerStart;

            EB.valueMax = (int)timerStart;

           

            GameManager.GM.CloseMenus();
            // cooldowntimer takes the inspector value, while the button's own lock comes from
            // MegaButtonTimer, which is saved through WriteTimestamp.
            cooldowntimer = reactivationTimer;

            RealTimeScript.MegaButtonTimer = UnbiasedTime.Instance.Now().AddHours(1);
            RealTimeScript.WriteTimestamp("cooldowntimer", RealTimeScript.MegaButtonTimer); // Wriites the timer to playerprefs to be read in realtimescript

            MegaButtonImage.interactable = false;


            GameManager.currencyVariables[1]-=1;


            CameraShake.shakeDuration = .5f;

            PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);
        }
        else
        {
            GameManager.GM.BroBarShopPanel();
        }

      
    }

    /// <summary>
    /// Nine bars buy ten minutes; the balance check, the deduction and the megabarsspent tally all
    /// use the same amount.
    /// </summary>
    public void tenminutes()
    {
        wealthTimer = 600f;
        if (GameManager.currencyVariables[1]>=9)
        {
            GameManager.megabarsspent += 9;

            PlayerPrefs.SetInt("megabarsspent", GameManager.megabarsspent);

            CoinsPerMinute = 2;
            GameManager.coinperminMul = 12;
            timerStart = wealthTimer;

            megatimer = timerStart;
            EB.valueMax = (int)timerStart;

            MegaScreenInPlay.SetActive(true);
           
            GameManager.GM.CloseMenus();
            megatime = true;

            cooldowntimer = reactivationTimer;

            RealTimeScript.MegaButtonTimer = UnbiasedTime.Instance.Now().AddHours(1);
            RealTimeScript.WriteTimestamp("cooldowntimer", RealTimeScript.MegaButtonTimer); // Wriites the timer to playerprefs to be read in realtimescript


            MegaButtonImage.interactable = false;

            GameManager.currencyVariables[1]-=9;


            CameraShake.shakeDuration = .5f;

            PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);
        }
        else
        {
            GameManager.GM.BroBarShopPanel();
        }

       
    }

    public void onehour()
    {
       
        wealthTimer = 3600f;
        if (GameManager.currencyVariables[1]>=1)
        {

            CoinsPerMinute = 2;

            GameManager.coinperminMul = 12;
            timerStart = wealthTimer;

            // This path also enables MegaGameObjects[1], so that array needs at least two entries.
            MegaGameObjects[1].SetActive(true);

            megatimer = timerStart;
            EB.valueMax = (int)timerStart;

            MegaScreenInPlay.SetActive(true);
           
            GameManager.GM.CloseMenus();
            megatime = true;

            cooldowntimer = reactivationTimer;

            RealTimeScript.MegaButtonTimer = UnbiasedTime.Instance.Now().AddHours(1);
            RealTimeScript.WriteTimestamp("cooldowntimer", RealTimeScript.MegaButtonTimer); // Wriites the timer to playerprefs to be read in realtimescript

            MegaButtonImage.interactable = false;

            GameManager.currencyVariables[1]-=1; // Realbars, not coinvalue


            CameraShake.shakeDuration = .5f;

            PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);
        }
        else
        {
            GameManager.GM.BroBarShopPanel();
        }
        

    }

    public void No()
    {
        // Cancel path: closes the menus without charging anything or starting the timer.
        GameManager.GM.CloseMenus();
    }



    public void StartEvent()
    {
        // Only opens the mega canvas; the timer itself starts in the purchase methods above.
        GameManager.GM.MegaCanvas();

    }


}
