/*
 * Holds the research items and whether the power node sits in the machine. Many scripts change
 * and save them (PlayerPrefsX "ResearchItems", PlayerPrefs "PowerNodeInserted"); this component
 * loads them again in Awake.
 */
using UnityEngine;

public class ResearchVariables : MonoBehaviour
{
	/// <summary>
	/// [0] blueprints, [1] to [5] node tiers up to the power node, [6] what crafting five power
	/// nodes makes.
	/// </summary>
	public static int[] ResearchItems = new int[7];

	/// <summary>
	/// 1 while a power node is in the machine, else 0.
	/// </summary>
	public static int PowerNodeInserted;

	void Awake()
	{
		// A missing or shorter saved array is copied into seven slots, the rest left at zero.
		int[] saved = PlayerPrefsX.GetIntArray("ResearchItems");
		ResearchItems = new int[Mathf.Max(7, saved.Length)];
		saved.CopyTo(ResearchItems, 0);
		PowerNodeInserted = PlayerPrefs.GetInt("PowerNodeInserted");
	}

	/// <summary>
	/// The machine's insert button: puts one power node (ResearchItems[5]) into an empty machine
	/// and saves both.
	/// </summary>
	public void InsertPowerNode()
	{
		if (ResearchItems[5] > 0 && PowerNodeInserted == 0)
		{
			ResearchItems[5]--;
			PowerNodeInserted = 1;
			PlayerPrefsX.SetIntArray("ResearchItems", ResearchItems);
			PlayerPrefs.SetInt("PowerNodeInserted", PowerNodeInserted);
		}
	}
}
