using UnityEngine;
using UnityEngine.UI;

public class LockedButtonsSprites : MonoBehaviour {

	public Sprite[] LockedButtonsSpritepublic;
	public GameObject[] LockedButtons;
    public GameObject[] CountryButtons; //All the locked buttons all countries within region.

    public Text[] LockedParentText;
    public static int[] LockedButtonsID = new int[8];

    public int[] LockedButtonsIDtemp = new int[8]; // Used to check changes so playerprefs can be set


    public static bool check;


    void OnEnable() // the panel will send this command when enabled
    {
        if (PlayerPrefs.HasKey("LockedButtonsID")) 
        {
            LockedButtonsID = PlayerPrefsX.GetIntArray("LockedButtonsID");
        }

        check = true;
    }


    void Update()
    {
       LockedButtonsIDtemp = LockedButtonsID;

        if (check == true) // check is trurned on when locked button is pressed
        {
        
            for (int i = 0; i < LockedButtons.Length; i++)
			{
               

            }

            PlayerPrefsX.SetIntArray("LockedButtonsID", LockedButtonsID); // Remember the sprites on restart
            check = false;
        }


    }



}
