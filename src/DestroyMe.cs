/*
 * When a flying coin finishes, it goes back to its pool, the reward sound plays, the currency
 * value at CurrencyID (0, coins, by default) goes up by one, and the coin total is passed to GameManager.
 */
using UnityEngine;

public class DestroyMe : MonoBehaviour
{

	AudioSource CoinAudio;
	public int CurrencyID;

	void Start()
	{
		CoinAudio = GameObject.Find("CoinRewardAudio").GetComponent<AudioSource>();
	}

	public void ItsDestroyTime()
	{
		this.Recycle();
		CoinAudio.Play();
		GameManager.currencyVariables[CurrencyID]++;
		GameManager.GM.WithheldCoinAmount(GameManager.currencyVariables[0]);

	}
}
