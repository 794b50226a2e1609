/*
 * When a flying coin finishes, it goes back to its pool, the reward sound plays, the first
 * currency value goes up by one, and the new total is passed to GameManager.
 */
using UnityEngine;

public class DestroyMe : MonoBehaviour
{

	AudioSource CoinAudio;

	void Start()
	{
		CoinAudio = GameObject.Find("CoinRewardAudio").GetComponent<AudioSource>();
	}

	public void ItsDestroyTime()
	{
		this.Recycle();
		CoinAudio.Play();
		GameManager.currencyVariables[0]++;
		GameManager.GM.WithheldCoinAmount(GameManager.currencyVariables[0]);

	}
}
