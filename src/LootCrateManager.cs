/*
 * Runs a single loot crate. While unused and a key is held it flickers; opening spends a key,
 * rolls a random reward and sets a reopen time; each frame the crate becomes usable again once the
 * unbiased clock passes that time. The used flag, reopen time and key count are written to
 * PlayerPrefs and SampleTimer on opening, pausing or quitting, and are read back in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class LootCrateManager : MonoBehaviour
{
    //Cooldownhandler
    SampleTimer ST;
    public static System.DateTime currentTime;
    public System.TimeSpan difference;

    public int LootCrateUsed;

    public Sprite OpenCrate;
    public Sprite ClosedCrate;

    flickerSprite LootCrateFlicker;
    public Image LootCrateImage;
    public Text Error;

    // Start is called before the first frame update
    void Start()
    {
        ST = GetComponent<SampleTimer>();
        // Keys are prefixed with this component's string form, so each crate object keeps its own
        // timer and flag. With no saved time, the default is now.
        currentTime = ST.ReadTimestamp(this+"LootCrateTimer", UnbiasedTime.Instance.Now());

        LootCrateUsed = PlayerPrefs.GetInt(this + "LootCrateUsed");

        LootCrateFlicker = LootCrateImage.gameObject.GetComponent<flickerSprite>();
    }

    // Update is called once per frame
    void Update()
    {
        // A used crate shows the open sprite and polls its cooldown; otherwise it flickers only
        // when keys remain.
        if (LootCrateUsed == 1)
        {
            LootCrateFlicker.enabled = false;
            LootCrateImage.sprite = OpenCrate;
            calculateTimeDifference();
        }
        else if (GameManager.GM.LootCrateKeys > 0)
        {
            LootCrateFlicker.enabled = true;
        }
        else
        {
            LootCrateFlicker.enabled = false;
            LootCrateImage.sprite = ClosedCrate;
        }
    }

    public void OpenCrateHandler()
    {
        if (LootCrateUsed == 0)
        {
            if (GameManager.GM.LootCrateKeys > 0)
            {
                DecideReward();
                LootCrateUsed = 1;
                GameManager.GM.LootCrateKeys--;

                // The reopen time is five seconds from now on the unbiased clock, and it is saved
                // at once together with the spent key.
                currentTime = UnbiasedTime.Instance.Now().AddSeconds(5);
                SavePrefs();
            }
            else
            {
                Error.enabled = true;
            }
        }
        
    }

    void calculateTimeDifference()
    {
        difference = currentTime - UnbiasedTime.Instance.Now();

        // This reset lives only in memory until the next save.
        if (difference.TotalSeconds < 0)
        {
            LootCrateUsed = 0;
        }
    }


    void OnApplicationPause(bool paused)
    {
        if (paused)
        {
            SavePrefs();
        }
    }

    void OnApplicationQuit()
    {
        SavePrefs();
    }

    void SavePrefs()
    {
        ST.WriteTimestamp(this + "LootCrateTimer", currentTime);
        PlayerPrefs.SetInt(this + "LootCrateUsed", LootCrateUsed);
        PlayerPrefs.SetInt("LootCrateKeys", GameManager.GM.LootCrateKeys);
    }

    public void DecideReward()
    {
        // Integer Range gives 0–99. Values 0–70 (71%) grant research items, 71–80 (10%) tokens,
        // 81–95 (15%) one bar, and 96–99 (4%) one of item 5.
        int RandomizedChance = Random.Range(0, 100);
        if (RandomizedChance >= 0 && RandomizedChance <= 70)
        {
            int ExtraNodeAmount = Mathf.CeilToInt(Random.Range(2,15));
            // The amount is 2–14, since integer Range excludes its maximum, and the item index
            // runs from 1 to Length-2.
            int RandomNodeID = Random.Range(1, ResearchVariables.ResearchItems.Length - 1);
            ResearchVariables.ResearchItems[RandomNodeID] += ExtraNodeAmount;
            PlayerPrefsX.SetIntArray("ResearchItems", ResearchVariables.ResearchItems);
            RewardHandler.RewardNode(RandomNodeID, ExtraNodeAmount);
        }
        else if (RandomizedChance > 70 && RandomizedChance <= 80)
        {
            // Grants 1 or 2 tokens, added to currencyVariables[4] and saved immediately.
            int TokenReward = Mathf.CeilToInt(Random.Range(1,3));
            GameManager.currencyVariables[4] += TokenReward;
            PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);
            RewardHandler.RewardToken(TokenReward);
        }
        else if (RandomizedChance > 80 && RandomizedChance <= 95)
        {
            int BarReward = 1;
            GameManager.currencyVariables[1] += BarReward;
            PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);
            RewardHandler.RewardBar(BarReward);
        }
        else
        {
            ResearchVariables.ResearchItems[5] += 1;
            PlayerPrefsX.SetIntArray("ResearchItems", ResearchVariables.ResearchItems);
            RewardHandler.RewardNode(5,1);
        }
        

    }
}
