using UnityEngine;
using UnityEngine.UI;

public class Avatar : MonoBehaviour {

	public enum BodyPart{Face, Hair, Eyes, Beard, Hat};
	public BodyPart whichPart;
	Image i;
	//gets sprite from array located in the avatar manager script


	void Start(){
		//grabs image component
		i = gameObject.GetComponent<Image> ();

	}

	void Update () {

		switch (whichPart){
		case BodyPart.Hair:
			i.sprite = AvatarManager.HairChosen;
			break;
		case BodyPart.Face:
			i.sprite = AvatarManager.FaceChosen;
			break;
		case BodyPart.Eyes:
			i.sprite = AvatarManager.EyesChosen;
			break;
		case BodyPart.Beard:
			i.sprite = AvatarManager.BeardChosen;
			break;
		case BodyPart.Hat:
			i.sprite = AvatarManager.HatChosen;
			break;
		}
	}
}
