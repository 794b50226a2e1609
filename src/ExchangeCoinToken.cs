/*
 * Trades the balance at currencyVariables index 0 for units at index 4 in two fixed amounts, then
 * shows a floating "+amount" reward with a sound. Each exchange checks, subtracts, adds, reports
 * the new index-0 balance to GameManager, then calls RewardToken; a short balance changes nothing
 * and opens the coin shop.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExchangeCoinToken : MonoBehaviour
{
    public void Exchange()
    {
        // The >= test lets an exact balance of 100000000 succeed, leaving 0.
        if (GameManager.currencyVariables[0] >= 100000000)
        {
            GameManager.currencyVariables[0] = GameManager.currencyVariables[0] - 100000000;
            GameManager.currencyVariables[4] = GameManager.currencyVariables[4] + 1;

            GameManager.GM.WithheldCoinAmount(GameManager.currencyVariables[0]);
            RewardToken(1);
        }
        else
        {
            GameManager.GM.CoinsShopPanel();
        }
      
    }

    public void Exchange2()
    {
        // Ten times the single rate: 1000000000 buys 10.
        if (GameManager.currencyVariables[0] >= 1000000000)
        {
            GameManager.currencyVariables[0] = GameManager.currencyVariables[0] - 1000000000;
            GameManager.currencyVariables[4] = GameManager.currencyVariables[4] + 10;

            GameManager.GM.WithheldCoinAmount(GameManager.currencyVariables[0]);
            RewardToken(10);
        }
        else
        {
            GameManager.GM.CoinsShopPanel();
        }

    }

    void RewardToken(int amount)
    {
       
        Text text = Reward.TokenText.GetComponent<Text>();
        text.text = "+" + CurrencyConverter.Instance.GetCurrencyIntoString(amount);
        text.color = Color.white;

       
        Transform reward = Reward.Token.gameObject.transform.Spawn();
        reward.GetComponent<RemoveSelf>().enabled = true;

        reward.localScale = new Vector3(1, 1, 1);
        reward.localPosition = Reward.Coin.gameObject.transform.localPosition;

        Animator anim = reward.GetComponent<Animator>();
        anim.SetTrigger("Play");
        // Passing false keeps the local scale and position set above, now read relative to the
        // token's parent.
        reward.SetParent(Reward.Token.gameObject.transform.parent, false);
        GameObject.Find("GemRewardAudio").GetComponent<AudioSource>().Play();
    }
}
