/*
 * The amount label on the found screen. It hands the artifact just found (card ID, set by
 * CorrectMatch) to the WhichArtifact beside it, which writes count/maximum for the current
 * country, or the festive count out of 10, into this object's Text.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(WhichArtifact))]
public class AmountText : MonoBehaviour
{
	public static int ID;

	/// <summary>
	/// 1 while CardManager is adding the found artifact, else 0; the label reads the same either
	/// way.
	/// </summary>
	public static int whichtext;

	WhichArtifact artifact;

	void Awake()
	{
		artifact = GetComponent<WhichArtifact>();
		artifact.selftext = GetComponent<Text>();
	}

	// Handed on as the label shows too, so the label's first frame already reads the found card.
	void OnEnable()
	{
		Update();
	}

	void Update()
	{
		artifact.ID = ID;
	}
}
