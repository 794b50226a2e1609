/*
 * Sits on GameManager. Keeps one permit flag per explorer rank: LockedButtonScript sets a rank's
 * flag to 1 while the map is open and the country that needs that rank is unlocked. The map is
 * closed at start, so Start takes the flags from each lock's saved unlock flag. Raising check
 * (at start, after experience gains and unlocks) makes the next LateUpdate, after the buttons have
 * set their flags, redraw the permit counts on the permits panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class PermitsManager : MonoBehaviour
{
	/// <summary>
	/// Indexed by explorer rank, GameManager.ReputationID 0 to 9. Nothing saves it: it is filled
	/// again from each country's saved unlock flag, at start and by the locked buttons.
	/// </summary>
	public static int[] Permits = new int[10];

	public static bool check;

	/// <summary>
	/// The permits panel's count labels, one per rank in Permits order.
	/// </summary>
	public Text[] PermitAmounts;

	void Start()
	{
		foreach (LockedButtonScript locked in GameObject.Find("WorldMenuCanvas").GetComponentsInChildren<LockedButtonScript>(true))
		{
			if (PlayerPrefs.GetInt(locked.countrysavename) == 1)
			{
				Permits[locked.ReputationIDReq] = 1;
			}
		}
		check = true;
	}

	void LateUpdate()
	{
		if (check)
		{
			UpdateAmounts();
			check = false;
		}
	}

	public void UpdateAmounts()
	{
		for (int i = 0; i < PermitAmounts.Length && i < Permits.Length; i++)
		{
			PermitAmounts[i].text = Permits[i].ToString();
		}
	}
}
