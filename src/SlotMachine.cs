/*
 * Runs a three-reel slot machine that pays MegaTokens. StartSlots charges gems or one unit of
 * currencyVariables[1] and raises ActivateSlotMachine. The next Update turns that into a
 * three-second spin in which the reels keep re-rolling and stop one after another. When the timer
 * runs out, CheckWinnings compares the three reel ids, shows the result and plays a win or lose
 * clip, paying out through CheckRewardID on a triple. The static sm refers to the most recently
 * awakened instance.
 */
using UnityEngine;
using UnityEngine.UI;

public class SlotMachine : MonoBehaviour {
    public static SlotMachine sm;

    [Header("Gem Cost")]
    public int GemCost;

    [Header("Game Sounds")]
    AudioSource ASParent;
    AudioSource AS;
    public AudioClip[] GameSounds;
    //0 dropping sound
    //1 winner sound
    //2 loser sound

    [Header("Slot Machine Sprites")]
    public Sprite[] icons;
    [Header("Slot Machine Sprites")]
    public Image[] SlotIcons;
    public AudioSource[] Sounds;



    [Header("Trigger Slot Machine")]
    public bool ActivateSlotMachine;

    [Header("Slot Machine Timer")]
    public float spintimer;
    [Header("Are We Playing?")]
    public bool Spinning;
    [Header("Slot Machine IDs")]
    public int Slot1ID;
    public int Slot2ID;
    public int Slot3ID;

    [Header("Error Text")]
    public Text Error;
    void Awake()
    {
        sm = this;
        AS = GetComponent<AudioSource>();
        // Requires a parent that holds an AudioSource; that source is switched on only while the
        // reels spin.
        ASParent = transform.parent.GetComponent<AudioSource>();
    }
    void Update()
    {       
       if(ActivateSlotMachine)
        {
            // The request flag is consumed at once, so each payment starts one spin; a payment
            // made during a spin restarts the timer at 3.
            Spinning = true;
            spintimer = 3f;
            ActivateSlotMachine = false;
        }
            if (Spinning)
            {
                if (spintimer > 0)
                {
                ASParent.enabled = true;

                // Reels stop in turn as the timer falls: reel one after 2 seconds (timer 1), reel
                // two after 2.4 (0.6) and reel three after 2.8 (0.2). Once a reel stops, its entry
                // in Sounds is enabled until the spin ends.
                if (spintimer > 1)
                    {
                        Slot1ID = Random.Range(0, icons.Length);
                        SlotIcons[0].sprite = icons[Slot1ID];
                    }
                    else
                    {
                        Sounds[0].enabled = true;
                    }
                    if (spintimer > 0.6)
                    {
                        Slot2ID = Random.Range(0, icons.Length);
                        SlotIcons[1].sprite = icons[Slot2ID];
                    }
                    else
                    {
                        Sounds[1].enabled = true;
                    }
                    if (spintimer > 0.2)
                    {
                        Slot3ID = Random.Range(0, icons.Length);
                        SlotIcons[2].sprite = icons[Slot3ID];
                    }
                    else
                    {
                        Sounds[2].enabled = true;
                    }
                    spintimer -= Time.deltaTime;
                }
                else
                {
                    // The timer is clamped and Spinning cleared before CheckWinnings, so each spin
                    // is judged once.
                    spintimer = 0;
                    Spinning = false;
                    CheckWinnings();
                    ASParent.enabled = false;
                }

            }
            else
            {
                // While idle, every reel sound is switched off each frame, so a spin starts with
                // all of them disabled.
                for (int i = 0; i < Sounds.Length; i++)
                {
                    Sounds[i].enabled = false;
                }
            }
        

        
    }

    void CheckWinnings()
    {
        if (Slot1ID == Slot2ID && Slot1ID == Slot2ID && Slot1ID == Slot3ID)
        {
            print("Won a prize");
            Error.enabled = true;
            Error.text = "WINNER!";
            CheckRewardID();
            AS.clip = GameSounds[1];
            AS.Play();
        }
        else
        {
            Error.enabled = true;
            Error.text = "NOT A WINNER :(";
            AS.clip = GameSounds[2];
            AS.Play();
        }
    }

    public void StartSlots(int PaymentID)
    {


        switch (PaymentID)
        {
            case 0:
                // Gem payment lowers both GemsAmount and GemsCoinsPerminute by GemCost and saves
                // both before the spin is requested; a short balance only shows the error text.
                if (ItemsFound.GemsAmount >= GemCost)
                {
                    ItemsFound.GemsCoinsPerminute -= GemCost;
                    ItemsFound.GemsAmount -= GemCost;
                    PlayerPrefs.SetInt("GemsAmount", ItemsFound.GemsAmount);
                    PlayerPrefs.SetFloat("GemsCoinsPerminute", ItemsFound.GemsCoinsPerminute);

                    ActivateSlotMachine = true;
                }
                else
                {
                    Error.enabled = true;
                    Error.text = "NOT ENOUGH GEMS";
                }
                break;

            case 1:
                // Costs one unit of currencyVariables[1], saved as the whole array; without it the
                // BroBar shop opens instead. Other PaymentID values do nothing.
                if (GameManager.currencyVariables[1] >= 1)
                {
                    GameManager.currencyVariables[1] -= 1;
                    PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);
                    ActivateSlotMachine = true;
                }
                else
                {
                    GameManager.GM.BroBarShopPanel();
                }
                break;

        }
    }


    void CheckRewardID()
    {
        // Called only on a triple, so Slot1ID stands for all three reels. Icon ids 0 to 3 pay (id
        // + 1) × 10 tokens, so id 2 pays 30, and higher ids pay nothing.
        if (Slot1ID == 0)
        {
            int tokens = 10;
            GameManager.GM.MegaTokens += tokens;
            PlayerPrefs.SetInt("MegaTokens", GameManager.GM.MegaTokens);
            RewardHandler.RewardMegaToken(tokens);
        }
        else if (Slot1ID == 1)
        {
            int tokens = 20;
            GameManager.GM.MegaTokens += tokens;
            PlayerPrefs.SetInt("MegaTokens", GameManager.GM.MegaTokens);
            RewardHandler.RewardMegaToken(tokens);
        }
        else if (Slot1ID == 2)
        {
            int tokens = 30;
            GameManager.GM.MegaTokens += tokens;
            PlayerPrefs.SetInt("MegaTokens", GameManager.GM.MegaTokens);
            RewardHandler.RewardMegaToken(tokens); 
        }
        else if (Slot1ID == 3)
        {
            int tokens = 40;
            GameManager.GM.MegaTokens += tokens;
            PlayerPrefs.SetInt("MegaTokens", GameManager.GM.MegaTokens);
            RewardHandler.RewardMegaToken(tokens);
        }


    }

}
