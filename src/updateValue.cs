/*
 * Drives one artifact slider each frame. It reads the count shown in a Text, sets the slider to it
 * against the museum maximum, tints the fill by count band and shows coins per minute times
 * thirty. CheckCountry picks a flat bonus from the current room, and CheckArtifactID combines that
 * bonus with the count and this slot's artifact ID to produce CoinsPerMinToGive.
 */
using UnityEngine;
using UnityEngine.UI;

public class updateValue : MonoBehaviour {
	public Text target;
	public int amount;
	public Text targetcpm;
	/// <summary>
	/// Supplies rarityColours, indexed 0 to 6 by the bands in Update; Awake finds it on the object
	/// named GameManager.
	/// </summary>
	private RoomSummary RS;
	private Slider slider;
	private Image sliderImage;
	private Color slidCol;
	private int CoinsPerMinToGive;
	private int AddAmount;
	public int ArtifactIDinList;

	void Awake () {
		slider = GetComponent<Slider>();
		RS = GameObject.Find("GameManager").GetComponent<RoomSummary>();
		sliderImage = GetComponent<Slider>().image;
	}

	void Update () {
		slider.maxValue = MuseumUpgradeManager.ArtifactMaxAmount;
		// The slider follows the digits in the text, not a stored count.
		amount =ParseFast(target.text);
		slider.value = amount;
		// The bands are under 10, 10–14, 15–19, 20–24, 25–34, 35–49 and 50 or more, mapping to
		// colours 0–6. For example, 27 gives colour 4.
		if (slider.value < 10) {
			sliderImage.color = RS.rarityColours[0];
		}else if(amount >= 10 &&  amount < 15){
			sliderImage.color = RS.rarityColours [1];
		}else if(amount >= 15 && amount < 20){
			sliderImage.color = RS.rarityColours [2];
		}else if(amount >= 20 && amount < 25){
			sliderImage.color = RS.rarityColours [3];
		}else if(amount >= 25 && amount < 35){
			sliderImage.color = RS.rarityColours [4];
		}else if(amount >= 35 && amount < 50){
			sliderImage.color = RS.rarityColours [5];
		}else{ 
			sliderImage.color = RS.rarityColours [6];
		}
		targetcpm.text = (CoinsPerMinToGive*30).ToString() + " (MAX)";
		CheckCountry ();
		CheckArtifactID ();

	}
	void CheckArtifactID () {
		// Below 5 items the income is zero. Artifact IDs outside 1–7 leave the previous value in
		// place.
		if (amount >= 5) {
			switch (ArtifactIDinList) {
			case 1: 
				// Integer division gives 1 coin per 5 items. IDs 5, 6 and 7 multiply this by 3, 5
				// and 10. Example: 23 items of ID 6 in room 3 give 4*5+10 = 30, which is displayed
				// as 900.
				CoinsPerMinToGive = ((amount / 5) + AddAmount);
				break;
			case 2: 
				CoinsPerMinToGive = ((amount / 5) + AddAmount);
				break;
			case 3:
				CoinsPerMinToGive = ((amount / 5) + AddAmount);
				break;
			case 4:
				CoinsPerMinToGive = ((amount / 5) + AddAmount);
				break;
			case 5:
				CoinsPerMinToGive = (((amount / 5) * 3) + AddAmount);
				break;
			case 6:
				CoinsPerMinToGive = (((amount / 5) * 5) + AddAmount);
				break;
			case 7:
				CoinsPerMinToGive = (((amount / 5) * 10) + AddAmount);
				break;
			}
		} else {
			CoinsPerMinToGive = 0;
		}
	}
	/// <summary>
	/// Room 1 adds nothing, rooms 2–9 add 5 more each, and rooms 10 and 11 both add 50; any other
	/// room keeps the previous bonus.
	/// </summary>
	public void CheckCountry () {
		switch (RoomSummary.RoomID) {
		case 1:
			AddAmount = 0;
			break;
		case 2:
			AddAmount = 5;
			break;
		case 3:
			AddAmount = 10;
			break;
		case 4:
			AddAmount = 15;
			break;
		case 5:
			AddAmount = 20;
			break;
		case 6:
			AddAmount = 25;
			break;
		case 7:
			AddAmount = 30;
			break;
		case 8:
			AddAmount = 35;
			break;
		case 9:
			AddAmount = 40;
			break;
		case 10:
			AddAmount = 50;
			break;
		case 11:
			AddAmount = 50;
			break;
		}
	}
	/// <summary>
	/// Builds the value digit by digit without allocating, multiplying the running total by ten
	/// before adding each character's numeric value. For example, "42" gives 4 and then 40+2; an
	/// empty string gives 0.
	/// </summary>
	public static int ParseFast(string s)
	{
		int result = 0;
		for (int i = 0; i < s.Length; i++)
		{
			var c = s[i];
			result = 10 * result;
			result += (int)char.GetNumericValue(c);
		}
		return result;
	}
}
