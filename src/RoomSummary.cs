/*
 * Sits on GameManager. Holds the rarity colours that the artifact sliders and the country level
 * bars are tinted with, and the room whose statistics panel was opened last.
 */
using UnityEngine;

public class RoomSummary : MonoBehaviour
{
	/// <summary>
	/// Tier colours from lowest to highest; callers read indices 0 to 7, so eight are given here
	/// and the scene may replace them.
	/// </summary>
	public Color[] rarityColours = new Color[]
	{
		Color.white,
		Color.green,
		Color.blue,
		Color.magenta,
		Color.yellow,
		Color.red,
		Color.cyan,
		Color.grey
	};

	/// <summary>
	/// Set by OpenStats when a country's statistics are opened; updateValue reads it to pick the
	/// room bonus (1 China to 12 Retro).
	/// </summary>
	public static int RoomID;
}
