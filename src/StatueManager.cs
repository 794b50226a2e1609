/*
 * Runs a tap-to-build statue. Each tap adds TapAmount to StatueHealth until it reaches
 * StatueHealthMax, when a finish sound plays and the saved StatuesBuilt count goes up. Update
 * reads the health every frame to set the energy bar, to switch between the tap area and the sell
 * button, and to pick one of five growth sprites by quarter of progress. Selling resets health,
 * draws a new max within about 20% of the starting value, picks a random material and pays 50 to
 * 99 coins through GameManager and the Reward popup.
 */
using UnityEngine;
using SmartLocalization;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
using System;
using EnergyBarToolkit;

public class StatueManager : MonoBehaviour
{
    public EnergyBar ProgressBar;
    SequenceRendererUGUI srygui;

    /// <summary>
    /// Current progress. Update clamps it to StatueHealthMax, so any overshoot from a large
    /// TapAmount is cut back.
    /// </summary>
    public int StatueHealth;
    public int StatueHealthMaxStarting;
    /// <summary>
    /// The current target. It starts at StatueHealthMaxStarting and is drawn again on every sale.
    /// </summary>
    int StatueHealthMax;
    float percentage;
    public int TapAmount;
    bool canBuild;

    public Button SellButton;
    public Button TapArea;
    public GameObject spotlight;
    public GameObject fingerhelp;

    public AudioSource FinishBuildSFX;
    public static int StatuesBuilt;

    public StatueType statue;
    public enum StatueType { stone, wood, plastic }

    public Sprite[] Wood;
    public Sprite[] Stone;
    public Sprite[] Plastic;
    public Sprite[] GeneralSprites;
    public Image StatueSprite;

    int rndNumb;

    // Use this for initialization
    void Start()
    {
        StatueHealth = 0;
        StatueHealthMax = StatueHealthMaxStarting;

        StatuesBuilt = PlayerPrefs.GetInt("StatuesBuilt");

        SetStatueType();
    }

    // Update is called once per frame
    void Update()
    {
        // Float division keeps progress fractional. For example, 30 out of 120 gives 25, which
        // selects sprite index 1.
        percentage = ((float)StatueHealth/StatueHealthMax)*100;
        ProgressBar.valueMax = StatueHealthMax;

        // Clamping here also caps the value given to the bar below.
        if (StatueHealth>= StatueHealthMax)
        {
            StatueHealth = StatueHealthMax;
            canBuild = false;
        }
        else
        {
            canBuild = true;
        }
        ProgressBar.valueCurrent = StatueHealth;

        // A full statue can only be sold, and a partial one can only be tapped.
        if (canBuild == false)
        {
            SellButton.interactable = true;
            TapArea.interactable = false;
            spotlight.SetActive(true);
            fingerhelp.SetActive(false);
        }
        else
        {
            SellButton.interactable = false;
            TapArea.interactable = true;
            spotlight.SetActive(false);
            fingerhelp.SetActive(true);
        }

        // Five bands: under 25, 25 to 49, 50 to 74, 75 to 99, and 100 or more pick indices 0 to 4.
        // Each material array therefore needs five sprites.
        if(percentage>=0 && percentage < 25)
        {
            StatueSprite.sprite = GeneralSprites[0];
        }
        else if (percentage >= 25 && percentage <50)
        {
            StatueSprite.sprite = GeneralSprites[1];
        }
        else if (percentage >= 50 && percentage < 75)
        {
            StatueSprite.sprite = GeneralSprites[2];
        }
        else if (percentage >= 75 && percentage < 100)
        {
            StatueSprite.sprite = GeneralSprites[3];
        }
        else if (percentage >= 100)
        {
            StatueSprite.sprite = GeneralSprites[4];
        }

        // GeneralSprites is switched to the current material's array after the image was set from
        // it, so a change of material appears from the next frame.
        switch (statue)
        {
            case StatueType.plastic:
                GeneralSprites = Plastic;
                break;

            case StatueType.stone:
                GeneralSprites = Stone;
                break;

            case StatueType.wood:
                GeneralSprites = Wood;
                break;
        }
    }

    public void TapToBuild()
    {
        StatueHealth += TapAmount;

        // Fires on any tap that reaches the max. The tap area stops being interactable in the next
        // Update, so this normally runs once per statue.
        if (StatueHealth >= StatueHealthMax)
        {
            FinishBuildSFX.Play();
            StatuesBuilt++;
            PlayerPrefs.SetInt("StatuesBuilt", StatuesBuilt);
        }
    }

    public void SellStatue()
    {
        StatueHealth = 0;
        // Integer Range excludes the upper bound, so a starting max of 100 gives 80 to 119.
        // Because of integer division, starting values below 5 give no spread, and the result is
        // the lower bound.
        StatueHealthMax = UnityEngine.Random.Range(StatueHealthMaxStarting - (StatueHealthMaxStarting / 5), 
                                                    StatueHealthMaxStarting + (StatueHealthMaxStarting / 5));
        SetStatueType();
        RewardCoin();
    }

    void SetStatueType()
    {
        // Integer Range excludes 3, so 0, 1 and 2 are equally likely.
        rndNumb = UnityEngine.Random.Range(0, 3);

        switch (rndNumb)
        {
            case 0:
                statue = StatueType.plastic;
                break;

            case 1:
                statue = StatueType.wood;
                break;

            case 2:
                statue = StatueType.stone;
                break;
        }

       
    }

    private void RewardCoin()
    {
        int CoinAmount = UnityEngine.Random.Range(50, 100);
        // Slot 0 of the shared currency array holds coins, and the whole array is saved after the
        // change.
        GameManager.currencyVariables[0] += CoinAmount;
        PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);
        GameManager.GM.WithheldCoinAmount(GameManager.currencyVariables[0]);


        Text textvar = Reward.CoinText.GetComponent<Text>();
        textvar.text = "+" + CurrencyConverter.Instance.GetCurrencyIntoString(CoinAmount, false, false);
        textvar.color = Color.white;
        // The spawned coin takes the template's local position and unit scale, enables RemoveSelf
        // and fires Play. It is then parented beside the template with worldPositionStays false,
        // so those local values hold.
        Transform TempCoin = Reward.Coin.gameObject.transform.Spawn();
        TempCoin.GetComponent<RemoveSelf>().enabled = true;
        TempCoin.localScale = new Vector3(1, 1, 1);
        TempCoin.localPosition = Reward.Coin.gameObject.transform.localPosition;
        Animator ani = TempCoin.GetComponent<Animator>();
        ani.SetTrigger("Play");

        TempCoin.SetParent(Reward.Coin.gameObject.transform.parent, false);
    }
}
