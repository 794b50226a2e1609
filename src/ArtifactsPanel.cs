using UnityEngine;
using UnityEngine.UI;

//this is all controlling the artifcats prefab (the image and script)
public class ArtifactsPanel : MonoBehaviour {
	public GameObject shine;
	public Color[] ribbonsColor;
	Image image;
	Button button;
	public string description;
	public string ArtifactName;
	int saved;
	int[] artifactarray = new int[13];
	public int ArtifactID;
	public Sprite unknown;
	public WhichCountryDesc WCD;
	public Sprite[] GeneralSpritesArray = new Sprite[13];
	public string url;

	int amount;
	Text childtext;

	void Awake(){
		//get image component (image of the artifact)
		image = gameObject.GetComponent<Image>();
		//get the button component (button to show the description of the artifact)
		button = gameObject.GetComponentInChildren<Button>();
		//add listener for the button to show description of the artifact
		button.onClick.AddListener(()=> {ShowInfo();});
		//acces child object -- text of how many artifacts you have (0, 1 ,2..)
		childtext = gameObject.transform.GetChild(0).GetComponent<Text>();
	}
	
	void Update () {
		//depending on the country we are in - gets the artifact list for that country (how many artifacts we have), get the sprite array for that country (each sprite of the artifact), get the artifact name
		//and the artifact description.
		switch (WhichCountryDesc.country) {
		case WhichCountryDesc.WhichCountry.CHINA:
			artifactarray = ItemsFound.chinaItems;
			GeneralSpritesArray = WCD.China;
			ArtifactName = WCD.chinaname [ArtifactID - 3];
			description = WCD.chinanamedes [ArtifactID - 3];
			break;
		case WhichCountryDesc.WhichCountry.EGYPT:
			artifactarray = ItemsFound.EgyptItems;
			GeneralSpritesArray = WCD.Egypt;
			ArtifactName = WCD.egyptname [ArtifactID - 3];
			description = WCD.egyptnamedes [ArtifactID - 3];
			break;
		case WhichCountryDesc.WhichCountry.SPAIN:
			artifactarray = ItemsFound.SpainItems;
			GeneralSpritesArray = WCD.Spain;
			ArtifactName = WCD.spainname [ArtifactID - 3];
			description = WCD.spainnamedes [ArtifactID - 3];
			break;
		case WhichCountryDesc.WhichCountry.ENGLAND:
			artifactarray = ItemsFound.EnglandItems;
			GeneralSpritesArray = WCD.England;
			ArtifactName = WCD.englandname [ArtifactID - 3];
			description = WCD.englandnamedes [ArtifactID - 3];
			break;
		case WhichCountryDesc.WhichCountry.AMERICA:
			artifactarray = ItemsFound.AmericaItems;
			GeneralSpritesArray = WCD.America;
			ArtifactName = WCD.americaname [ArtifactID - 3];
			description = WCD.americanamedes [ArtifactID - 3];
			break;
		case WhichCountryDesc.WhichCountry.RUSSIA:
			artifactarray = ItemsFound.RussiaItems;
			GeneralSpritesArray = WCD.Russia;
			ArtifactName = WCD.russianame [ArtifactID - 3];
			description = WCD.russianamedes [ArtifactID - 3];
			break;
		case WhichCountryDesc.WhichCountry.PERU:
			artifactarray = ItemsFound.PeruItems;
			GeneralSpritesArray = WCD.Peru;
			ArtifactName = WCD.peruname [ArtifactID - 3];
			description = WCD.perunamedes [ArtifactID - 3];
			break;
		case WhichCountryDesc.WhichCountry.GREECE:
			artifactarray = ItemsFound.GreeceItems;
			GeneralSpritesArray = WCD.Greece;
			ArtifactName = WCD.greecename [ArtifactID - 3];
			description = WCD.greecenamedes [ArtifactID - 3];
			break;
		case WhichCountryDesc.WhichCountry.ITALY:
			artifactarray = ItemsFound.ItalyItems;
			GeneralSpritesArray = WCD.Italy;
			ArtifactName = WCD.italyname [ArtifactID - 3];
			description = WCD.italynamedes [ArtifactID - 3];
			break;
		case WhichCountryDesc.WhichCountry.SKULL:
			artifactarray = ItemsFound.SkullItems;
			GeneralSpritesArray = WCD.Skull;
			ArtifactName = WCD.skullname [ArtifactID - 3];
			description = WCD.skullnamedes [ArtifactID - 3];
			break;
		case WhichCountryDesc.WhichCountry.DINOLAND:
			artifactarray = ItemsFound.DinoItems;
			GeneralSpritesArray = WCD.Dino;
			ArtifactName = WCD.dinoname [ArtifactID - 3];
			description = WCD.dinonamedes [ArtifactID - 3];
			break;
		case WhichCountryDesc.WhichCountry.RETRO:
			artifactarray = ItemsFound.RetroItems;
			GeneralSpritesArray = WCD.Retro;
			ArtifactName = WCD.retroname [ArtifactID - 3];
			description = WCD.retronamedes [ArtifactID - 3];
			break;
		}

		//set the artifact image
		image.sprite = GeneralSpritesArray[ArtifactID - 3];
		//artifact id - 2, beacuse chapterID 2 is the first artifact, and artifactID 1 and 2 are the items
		amount = artifactarray[ArtifactID - 2];
		//the text we see on the artifact prefab - amount of aritifacts we have
		childtext.text = amount.ToString();
		//if we have aquired this artifact
		if (amount != 0) {
			saved = 1;
			//the color of the artifact prefab
			image.color = ribbonsColor [1];
			//description view - user can tap on the prefab and it will pull up the artifact name, artifact sprite, artifact description
			button.interactable = true;
		} else {
			//if we have not aquired the artifact yet
			image.color = ribbonsColor [0];
			//disable description for now - there is nothing to show
			button.interactable = false;
		}
	}

	//open up the description view for the artifact - we pass in the information needed to be viewed on the description view.
	public void ShowInfo()
	{
		GameManager.GM.ArtifactsDescriptions.SetActive (true);
		ArtifactsInfo.aquired = saved;
		ArtifactsInfo.Badge = image.sprite;
		ArtifactsInfo.description = description;
		ArtifactsInfo.title = ArtifactName;
		ArtifactsInfo.badgecolor = image.color;
		ArtifactsInfo.url = url;
	}
}
