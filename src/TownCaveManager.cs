/*
 * A cave digging minigame. With a pickaxe, each tap adds one to DigProgress and shakes the camera,
 * and the first tap after reaching DigTargetAmount rolls for a find and resets progress. A roll of
 * exactly 1 counts as a find. The chance is 1 in 20 during the set hour of the unbiased clock,
 * when the spotlight is on, and 1 in 500 otherwise. A find blocks digging, waits one second, hands
 * out one weighted random reward through the shared game state and RewardHandler, and unblocks one
 * second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SmartLocalization;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
using System;
using System.Linq;
using MadLevelManager;

public class TownCaveManager : MonoBehaviour
{
    public GameObject Spotlight;
    public int hour;
    public int DigProgress;
    public int DigTargetAmount;
    public int MaxNumberChance;
    public int NumberGiven;
    public GameObject FoundNothingScreen;
    public GameObject FoundScreen;
    public bool HasPickaxe;

    public EnergyBar EB;

    /// <summary>
    /// Index 0 plays on a find and index 1 when nothing is found.
    /// </summary>
    public AudioClip[] resultSounds; //0 = found something, 1 = found nothing
    AudioSource AS;
    /// <summary>
    /// True from a find until one second after the reward, or until CloseScreen is called. Taps are
    /// ignored while it is set.
    /// </summary>
    bool beingRewarded;
    public CameraShake cs;
    public Text ResultText;

    float timer;

    private void Awake()
    {
        AS = GetComponent<AudioSource>();
        ResultText.enabled = false;
    }

    void Update()
    {
        

        // Compared with the unbiased clock's hour, so a value outside 0 to 23 never matches.
        if (UnbiasedTime.Instance.Now().Hour== hour)
        {
            Spotlight.SetActive(true);
            MaxNumberChance = 20;
        }

        else
        {
            MaxNumberChance = 500;
            if (Spotlight.activeInHierarchy)
            {
                Spotlight.SetActive(false);
            }
        }

        EB.valueCurrent = DigProgress;
        EB.valueMax = DigTargetAmount;
    }

    public void TapToDig()
    {
        if (!beingRewarded && HasPickaxe)
        {
            //Taps on progress, resets when exceeded target dig amount
            if (DigProgress >= DigTargetAmount)
            {
                CheckDigResult();
                DigProgress = 0;
            }
            else
            {
                DigProgress += 1;
                cs.shake();
            }
        }
    }

    void CheckDigResult()
    {
        //Generates random number from 0 - maxchance, if it lands on number 1 you find something 
        int value = UnityEngine.Random.Range(0, MaxNumberChance);
        NumberGiven = value;

        ResultText.enabled = true;

        if (value == 1)
        {
            ResultText.text = "FOUND SOMETHING!";
            beingRewarded = true;
            AS.clip = resultSounds[0];
            AS.Play();
            StartCoroutine(GiftReward());
        }
        else
        {
            ResultText.text = "FOUND NOTHING...";
            // The failure text hides after three seconds and digging stays open.
            Invoke("TextCheck", 3f);
            AS.clip = resultSounds[1];
            AS.Play();
        }

    }

    void TextCheck()
    {
        ResultText.enabled = false;
    }

    IEnumerator GiftReward()
    {
        yield return new WaitForSeconds(1f);
        RandomReward();

        yield return new WaitForSeconds(1f); //wait until screen closes
        beingRewarded = false;
        yield break;
    }

    void RandomReward()
    {
        int roll = UnityEngine.Random.Range(0, 100);
        // roll is 0 to 99. Research items come from 0 to 70 (71%), currency slot 4 from 71 to 80
        // (10%), MegaTokens from 81 to 90 (10%), one unit of currency slot 1 from 91 to 95 (5%),
        // and research item 5 from 96 to 99 (4%).
        if(roll>= 0 && roll <= 70)
        {
            // Integer Range gives 2 to 14, and CeilToInt leaves the whole number unchanged.
            int rollamount = Mathf.CeilToInt(UnityEngine.Random.Range(2, 15));
            // Picks from index 1 to Length minus 2, so index 0 and the last item are never chosen.
            int chooseresearch = UnityEngine.Random.Range(1, ResearchVariables.ResearchItems.Length - 1); //start with 1 as we dont want the eightfoot measureing tape
            ResearchVariables.ResearchItems[chooseresearch] = ResearchVariables.ResearchItems[chooseresearch] + rollamount;
            PlayerPrefsX.SetIntArray("ResearchItems", ResearchVariables.ResearchItems);
            RewardHandler.RewardNode(chooseresearch, rollamount);
        }
        else if (roll > 70 && roll <= 80)
        {
            // Integer Range(1, 2) always returns 1.
            int rollvalue = Mathf.CeilToInt(UnityEngine.Random.Range(1, 2));
            GameManager.currencyVariables[4] = GameManager.currencyVariables[4] + rollvalue;
            PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);
            RewardHandler.RewardToken(rollvalue);
        }

        else if (roll > 80 && roll <= 90)
        {
            // Gives 10 to 19 MegaTokens.
            int rollvalue = Mathf.CeilToInt(UnityEngine.Random.Range(10, 20));
            GameManager.GM.MegaTokens = GameManager.GM.MegaTokens + rollvalue;
            PlayerPrefs.SetInt("MegaTokens", GameManager.GM.MegaTokens);
            RewardHandler.RewardMegaToken(rollvalue);
        }

        else if (roll > 90 && roll <= 95)
        {
            GameManager.currencyVariables[1]++;
            PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);
            RewardHandler.RewardBar(1);
        }
        else
        {
            ResearchVariables.ResearchItems[5] = ResearchVariables.ResearchItems[5]+1;
            PlayerPrefsX.SetIntArray("ResearchItems", ResearchVariables.ResearchItems);
            RewardHandler.RewardNode(5, 1);
        }

    }
    /// <summary>
    /// Closing any screen passed in also clears the digging block and hides the result text.
    /// </summary>
    public void CloseScreen(GameObject screenToClose)
    {
        screenToClose.SetActive(false);
        beingRewarded = false;
        TextCheck();
    }

}
