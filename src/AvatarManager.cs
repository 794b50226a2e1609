using UnityEngine;
using UnityEngine.UI;

public class AvatarManager : MonoBehaviour {

	//ids of each part of the avatar (which sprite in the array)
	public int[] AvatarIDs;
	//3 is a blank sprite for default starting avatar (no-hat)
	public int HairID;
	//0 is blank sprite for default starting avatar (no-hat)
	public int FaceID;
	public int EyeID;
	public int BeardID;
	public int HatID;

	public Sprite[] Hair;
	public Sprite[] Eyes;
	public Sprite[] Face;
	public Sprite[] Beards;
	public Sprite[] Hats;

	//the chosen sprite (the one user picked from the array)
	public static Sprite FaceChosen;
	public static Sprite HairChosen;
	public static Sprite EyesChosen;
	public static Sprite BeardChosen;
	public static Sprite HatChosen;

	void Start () {
		//get saved sprite ids (array)
		if (PlayerPrefs.HasKey ("AvatarIDs")) {
			AvatarIDs = PlayerPrefsX.GetIntArray ("AvatarIDs");
		}
		//assign each id to a sprite location in the array (if we already saved the avatar before and loaded back into the game)
		HairID = AvatarIDs [1];
		FaceID = AvatarIDs [0];
		EyeID = AvatarIDs [2];
		BeardID = AvatarIDs [3];
		HatID = AvatarIDs [4];
	}

	void Update () {
		//save the sprite (based upon if we are loading this scene up -- the saved ids) or save when the user switches to a new sprite for the avatar
		FaceChosen = Face[AvatarIDs[0]];
		HairChosen = Hair[AvatarIDs[1]];
		EyesChosen = Eyes[AvatarIDs[2]];
		BeardChosen = Beards [AvatarIDs [3]];
		HatChosen = Hats [AvatarIDs [4]];
	}
	public void NextHair (){
		int value = 0;
		//if we HAVE NOT unlocked all avatars
		if (InAppPurchasing.purchasedAvatar == 0) {
			value = 8;
		} else {
			//if we unlocked all avatars
			value = Hair.Length - 1;
		}
		//we can swtich hair (through buttons) until we get to the last hair in the sprite array - 1 (for base avatar where nothing = 0)
		if(AvatarIDs[1] < value){
			//make sprite we choose next in the list.
			AvatarIDs[1] ++;
		}
	}
	public void PrevHair(){
		//we can switch hair (through buttons) until we get back to 0 (nothing in the avatar)
		if (AvatarIDs[1] > 0) {
			AvatarIDs [1] --;
		}
	}
	public void NextEye(){
		int value = 0;
		//if we HAVE NOT unlocked all avatars
		if (InAppPurchasing.purchasedAvatar == 0) {
			value = 4;
		} else {
			//if we unlocked all avatars
			value = Eyes.Length - 1;
		}
		//we can swtich eyes (through buttons) until we get to the last eyes in the sprite array - 1 (for base avatar where nothing = 0)
		if(AvatarIDs[2] < value){
			//make sprite we choose next in the list.
			AvatarIDs[2] ++;
		}
	}
	public void PrevEye(){
		//we can switch eyes (through buttons) until we get back to 0 (nothing in the avatar)
		if (AvatarIDs[2] > 0) {
			AvatarIDs [2] --;
		}
	}
	public void NextFace(){
		int value = 0;
		//if we HAVE NOT unlocked all avatars
		if (InAppPurchasing.purchasedAvatar == 0) {
			value = 3;
		} else {
			//if we unlocked all avatars
			value = Face.Length - 1;
		}
		//we can swtich face (through buttons) until we get to the last face in the sprite array - 1 (for base avatar where first one = 0)
		if(AvatarIDs[0] < value){
			//make sprite we choose next in the list.
			AvatarIDs[0] ++;
		}
	}
	public void PrevFace(){
		//we can switch face (through buttons) until we get back to 0 (first one in the avatar)
		if (AvatarIDs[0] > 0) {
			AvatarIDs [0] --;
		}
	}
	public void NextBeard(){
		int value = 0;
		//if we HAVE NOT unlocked all avatars
		if (InAppPurchasing.purchasedAvatar == 0) {
			value = 4;
		} else {
			//if we unlocked all avatars
			value = Beards.Length - 1;
		}
		//we can swtich beards (through buttons) until we get to the last beard in the sprite array - 1 (for base avatar where nothing = 0)
		if(AvatarIDs[3] < value){
			//make sprite we choose next in the list.
			AvatarIDs[3] ++;
		}
	}
	public void PrevBeard(){
		//we can switch beards (through buttons) until we get back to 0 (nothing in the avatar)
		if (AvatarIDs[3] > 0) {
			AvatarIDs [3] --;
		}
	}
	public void NextHat(){
		int value = 0;
		//if we HAVE NOT unlocked all avatars
		if (InAppPurchasing.purchasedAvatar == 0) {
			value = 8;
		} else {
			//if we unlocked all avatars
			value = Hats.Length - 1;
		}
		//we can swtich hat (through buttons) until we get to the last hat in the sprite array - 1 (for base avatar where nothing = 0)
		if(AvatarIDs[4] < value){
			//make sprite we choose next in the list.
			AvatarIDs[4] ++;
		}
	}
	public void PrevHat(){
		//we can switch hat (through buttons) until we get back to 0 (nothing in the avatar)
		if (AvatarIDs[4] > 0) {
			AvatarIDs [4] --;
		}
	}
	//save the avatar array so when we click to a new level or outside of the museum, they sprite parts for the avatar are saved.
	public void SaveAvatar(){
		PlayerPrefsX.SetIntArray ("AvatarIDs", AvatarIDs);
	}

}
