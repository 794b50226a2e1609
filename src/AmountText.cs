/*
 * The amount label on the found screen. Each frame it shows how many of the artifact just found
 * (card ID, set by CorrectMatch) the current country holds out of the museum maximum; festive
 * cards show the festive items collected out of 10.
 */
using UnityEngine;
using UnityEngine.UI;

public class AmountText : MonoBehaviour
{
	public static int ID;

	/// <summary>
	/// 1 while CardManager is adding the found artifact, else 0; the label reads the same either
	/// way.
	/// </summary>
	public static int whichtext;

	Text selftext;

	void Awake()
	{
		selftext = GetComponent<Text>();
	}

	void Update()
	{
		if (ID == 12 || ID == 13 || ID == 20 || ID == 21)
		{
			selftext.text = FestiveManager.ItemsCollected + "/10";
			return;
		}
		// Card IDs map to item indices as in CardModel: card 10 is item 7, the others ID - 2.
		int item = ID == 10 ? 7 : ID - 2;
		int[] amounts = CountryItems();
		if (amounts != null && item >= 0 && item < amounts.Length)
		{
			selftext.text = amounts[item] + "/" + MuseumUpgradeManager.ArtifactMaxAmount;
		}
	}

	static int[] CountryItems()
	{
		switch (CardHandler.whichcountry)
		{
		case CardHandler.Country.china:
			return ItemsFound.chinaItems;
		case CardHandler.Country.egypt:
			return ItemsFound.EgyptItems;
		case CardHandler.Country.spain:
			return ItemsFound.SpainItems;
		case CardHandler.Country.england:
			return ItemsFound.EnglandItems;
		case CardHandler.Country.america:
			return ItemsFound.AmericaItems;
		case CardHandler.Country.russia:
			return ItemsFound.RussiaItems;
		case CardHandler.Country.peru:
			return ItemsFound.PeruItems;
		case CardHandler.Country.greece:
			return ItemsFound.GreeceItems;
		case CardHandler.Country.italy:
			return ItemsFound.ItalyItems;
		case CardHandler.Country.skull:
			return ItemsFound.SkullItems;
		case CardHandler.Country.dino:
			return ItemsFound.DinoItems;
		case CardHandler.Country.retro:
			return ItemsFound.RetroItems;
		}
		return null;
	}
}
