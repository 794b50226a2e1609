/*
 * Keeps one artifact label in step each frame. It takes the found-items array for the country
 * chosen in CardHandler and writes count/maximum for this slot, while four fixed slots show the
 * festive count out of 10 instead.
 */
using UnityEngine;
using UnityEngine.UI;

public class WhichArtifact : MonoBehaviour {
	public int ID;
	public Text selftext;
	public static int whichtext;
	int ItemID;

	private int[] ArtifactAmounts = new int[23];

	void Awake () {

	}


	// Update is called once per frame
	void Update () {
	
		// Slot IDs become array indices by subtracting 2, except slot 10, which subtracts 3. For
		// example, slot 5 reads index 3 and slot 10 reads index 7.
		if (ID == 10) {
			ItemID = ID - 3;
		} else {
			ItemID = ID - 2;
		}
		switch (CardHandler.whichcountry) {
		case CardHandler.Country.china: 
			{
				// Assigning an array shares the ItemsFound array rather than copying it. If no
				// country matches, the 23 zeros from the initialiser remain.
				ArtifactAmounts = ItemsFound.chinaItems;
			} break;
		case CardHandler.Country.egypt: 
			{
				ArtifactAmounts = ItemsFound.EgyptItems;
			} break;
		case CardHandler.Country.spain: 
			{
				ArtifactAmounts = ItemsFound.SpainItems;
			} break;
		case CardHandler.Country.england: 
			{
				ArtifactAmounts = ItemsFound.EnglandItems;
			} break;
		case CardHandler.Country.america: 
			{
				ArtifactAmounts = ItemsFound.AmericaItems;
			} break;
		case CardHandler.Country.russia: 
			{
				ArtifactAmounts = ItemsFound.RussiaItems;
			} break;
		case CardHandler.Country.peru: 
			{
				ArtifactAmounts = ItemsFound.PeruItems;
			} break;
		case CardHandler.Country.greece: 
			{
				ArtifactAmounts = ItemsFound.GreeceItems;
			} break;
		case CardHandler.Country.italy: 
			{
				ArtifactAmounts = ItemsFound.ItalyItems;
			} break;
		case CardHandler.Country.skull: 
			{
				ArtifactAmounts = ItemsFound.SkullItems;
			} break;
		case CardHandler.Country.dino: 
			{
				ArtifactAmounts = ItemsFound.DinoItems;
			} break;
		case CardHandler.Country.retro: 
			{
				ArtifactAmounts = ItemsFound.RetroItems;
			} break;
		}
		// Slots 12, 13, 20 and 21 show FestiveManager.ItemsCollected; both whichtext branches
		// print the same text.
		if (ID == 12 || ID == 13 || ID == 20 || ID == 21) {
			if(whichtext == 0) {
				selftext.text = (FestiveManager.ItemsCollected) + ("/10");
			}else{
				selftext.text = (FestiveManager.ItemsCollected) + ("/10");
			}
		} else {
			// A count above the maximum leaves the label's previous text unchanged.
			if (ArtifactAmounts [ItemID] <=  MuseumUpgradeManager.ArtifactMaxAmount) {
				selftext.text = (ArtifactAmounts [ItemID]).ToString() + ("/") + (MuseumUpgradeManager.ArtifactMaxAmount);
			}
		}
	}
}
