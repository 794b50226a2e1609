/*
 * Sits on GameManager. Keeps one permit flag per explorer rank: LockedButtonScript sets a rank's
 * flag to 1 while the country that needs that rank is unlocked. Raising check (after experience
 * gains and unlocks) makes the next LateUpdate, after the buttons have set their flags, redraw the
 * permit counts on the permits panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class PermitsManager : MonoBehaviour
{
	/// <summary>
	/// Indexed by explorer rank, GameManager.ReputationID 0 to 9. Nothing saves it: the locked
	/// buttons fill it again every frame from each country's saved unlock flag.
	/// </summary>
	public static int[] Permits = new int[10];

	public static bool check;

	/// <summary>
	/// The permits panel's count labels, one per rank in Permits order.
	/// </summary>
	public Text[] PermitAmounts;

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
