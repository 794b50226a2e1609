using UnityEngine;
using UnityEngine.UI;

public class ArtifactsInfo : MonoBehaviour {

	public static string title;
	public static string description;
	public static int aquired;
	public static Sprite Badge;
	public Image badgeIcon;
	public Text descriptiontext;
	public Text titletext;
	public static Color badgecolor;
	public static string url;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		//update ANY info needed on the artifact when we open up the view
		titletext.text = title;
		descriptiontext.text = description;
		badgeIcon.sprite = Badge;
		badgeIcon.color = badgecolor;
		//if we HAVE aquired the badge
		if (aquired == 1) {
			descriptiontext.text = description.ToUpper();
		} else {
			//if we have NOT yet aquired the badge
			descriptiontext.text = "ARTIFACT NOT YET FOUND!".ToUpper();
		}
	}
}
