using UnityEngine;
using UnityEngine.UI;

public class BadgesInfo : MonoBehaviour {

	public static string title;
	public static string description;
	public static int aquired;
	public static Sprite Badge;
	public static Color badgecolor;
	public Image badgeIcon;
	public Text descriptiontext;
	public Text aquiredtext;
	public Text titletext;


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		//update the badge description view with the badge properties
		titletext.text = title;
		descriptiontext.text = description;
		badgeIcon.sprite = Badge;
		badgeIcon.color = badgecolor;
		//update our acquired text based upon if we got the badge (variable passed was through the BadgesList script when we clicked on the badge)
		if (aquired == 1) {
			aquiredtext.text = "AQUIRED!";
		} else {
			aquiredtext.text = "NOT YET RECEIVED!";
		}
	}
}
