/*
 * Mirrors one chosen avatar part onto this object's Image, copying the matching static sprite from
 * AvatarManager every frame so changes appear on the next frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Avatar : MonoBehaviour {

	public enum BodyPart{Face, Hair, Eyes, Beard, Hat};
	public BodyPart whichPart;
	Image image;
	//gets sprite from array located in the avatar manager script


	void Start(){
		//grabs image component
		image = gameObject.GetComponent<Image> ();

	}

	void Update () {

		// Each object draws only its whichPart; the default value is Face, the enum's first
		// member.
		switch (whichPart){
		case BodyPart.Hair:
			image.sprite = AvatarManager.HairChosen;
			break;
		case BodyPart.Face:
			image.sprite = AvatarManager.FaceChosen;
			break;
		case BodyPart.Eyes:
			image.sprite = AvatarManager.EyesChosen;
			break;
		case BodyPart.Beard:
			image.sprite = AvatarManager.BeardChosen;
			break;
		case BodyPart.Hat:
			image.sprite = AvatarManager.HatChosen;
			break;
		}
	}
}
