/*
 * A swap shop that spends 100 MegaTokens on one of three items, chosen by the index passed from
 * the button. Index 0 gives a loot crate key, 1 adds one to research item 5 and shows its reward,
 * and 2 adds five to currency slot 4 and shows a token reward. Each branch saves the changed value
 * and the new token balance to PlayerPrefs. With fewer than 100 tokens nothing changes and the
 * Error text is shown.
 */
using UnityEngine;
using SmartLocalization;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;

public class SwapShopManager : MonoBehaviour
{
    public Text Error;

    /// <summary>
    /// Any index other than 0, 1 or 2 does nothing and shows no error.
    /// </summary>
    public void SwapItem(int i)
    {
        switch (i)
        {
            case 0:
                if (GameManager.GM.MegaTokens >= 100)
                {
                    GameManager.GM.LootCrateKeys++;
                    PlayerPrefs.SetInt("LootCrateKeys", GameManager.GM.LootCrateKeys);
                    GameManager.GM.MegaTokens -= 100;
                    PlayerPrefs.SetInt("MegaTokens", GameManager.GM.MegaTokens);
                }
                else
                {
                    // This class only ever turns Error on and never hides it again.
                    Error.enabled = true;
                }
                break;

            case 1:
                if (GameManager.GM.MegaTokens >= 100)
                {
                    ResearchVariables.ResearchItems[5]++;
                    PlayerPrefsX.SetIntArray("ResearchItems", ResearchVariables.ResearchItems);
                    RewardHandler.RewardNode(5, 1);
                    GameManager.GM.MegaTokens -= 100;
                    PlayerPrefs.SetInt("MegaTokens", GameManager.GM.MegaTokens);
                }
                else
                {
                    Error.enabled = true;
                }
                break;

            case 2:
                if (GameManager.GM.MegaTokens >= 100)
                {
                    GameManager.currencyVariables[4] += 5;
                    PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);
                    RewardHandler.RewardToken(5);
                    GameManager.GM.MegaTokens -= 100;
                    PlayerPrefs.SetInt("MegaTokens", GameManager.GM.MegaTokens);
                }
                else
                {
                    Error.enabled = true;
                }
                break;
        }
    }   
}
