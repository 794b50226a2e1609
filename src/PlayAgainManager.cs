/*
 * The dialog that offers a fresh search of the current area for CoinCost, which CopyText shows.
 * Skull, dino and retro areas charge tokens, every other area coins. Paying closes the dialog and
 * deals the cards again; without enough, the coin shop opens.
 */
using UnityEngine;

public class PlayAgainManager : MonoBehaviour
{
	public int CoinCost;

	public void PlayAgain()
	{
		bool tokens = CardHandler.whichcountry == CardHandler.Country.skull || CardHandler.whichcountry == CardHandler.Country.dino || CardHandler.whichcountry == CardHandler.Country.retro;
		int purse = tokens ? 4 : 0;
		if (GameManager.currencyVariables[purse] >= CoinCost)
		{
			GameManager.currencyVariables[purse] -= CoinCost;
			PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);
			if (!tokens)
			{
				GameManager.GM.WithheldCoinAmount(GameManager.currencyVariables[0]);
			}
			gameObject.SetActive(false);
			CardManager.CM.StartFreshSearch(true, true, false);
		}
		else
		{
			GameManager.GM.CoinsShopPanel();
		}
	}
}
