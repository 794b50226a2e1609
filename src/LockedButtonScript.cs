using UnityEngine;
using UnityEngine.UI; // needed to use UI
using UnityEngine.Events;
using System.Collections.Generic;

public class LockedButtonScript : MonoBehaviour {

    public WorldButtonsCheck WBC;

	private Button myButton; // reference to the component on the same game object
    private Image buttonimg;
    private Text MegaNeededText;

    private LockedButtonsSprites LBS;

    public int LockedButtonID;

    public int ReputationIDReq;


    public int countryunlocked;
    public string countrysavename; // the string used to save and retrieve for playerprefs


    private LockedButtonScript LB;

    public Text Permits;

    private PermitsManager PM;

    public Text ReputationText;

    public static bool check;


    private static Dictionary<string,int> aiv;


    void Awake() 
    {
        Startup();

    }

    void OnEnable() // Starts Up after Each Enable
    {
        Startup();
    }

    void Startup()
    {
        myButton = GetComponent<Button>();
        buttonimg = myButton.GetComponent<Image>();

        PM = GameManager.GMGO.GetComponent<PermitsManager>();

        myButton.onClick.RemoveListener(PushButton);            // Startup runs again at each enable, so the earlier listener goes first
        myButton.onClick.AddListener(PushButton);               // Makes the button press work when attached to a different object 

        LB = this; //So I can refer to it inside LockedScreenContinue

        // retrieve unlocked country status

        countryunlocked = PlayerPrefs.GetInt(countrysavename);

        CheckingUnlockedCountry();


        LBS = GameObject.Find("GameManager").GetComponent<LockedButtonsSprites>();

    } // End of Startup



    void CheckingUnlockedCountry()
    {
        if (countryunlocked == 1) // yes, this is an unlocked country
        {
            switch (WBC.gameObject.name)
            {
                case "ChinaInfo":
                    LockedCountries.chinaunlocked = 1;
                    break;

                case "EgyptInfo":
                    LockedCountries.Egyptunlocked = 1;
                    break;

                case "SpainInfo":
                    LockedCountries.Spainunlocked = 1;
                    break;

                case "EnglandInfo":
                    LockedCountries.Englandunlocked = 1;
                    break;

                case "AmericaInfo":
                    LockedCountries.Americaunlocked = 1;
                    break;

                case "RussiaInfo":
                    LockedCountries.Russiaunlocked = 1;
                    break;

                case "PeruInfo":
                    LockedCountries.Peruunlocked = 1;
                    break;

                case "GreeceInfo":
                    LockedCountries.Greeceunlocked = 1;
                    break;

                case "ItalyInfo":
                    LockedCountries.Italyunlocked = 1;
                    break;
                default:
                    break;
            }
        }

        if (countryunlocked == 0) // no unlocked
        {
            myButton.interactable = true;
            WBC.Locked = 0;
        }
        else
        {
            myButton.interactable = false;
            WBC.Locked = 1;
        }


    }


    void Update()
    {

        if (check) // so i can force permit count
        {
            PM.UpdateAmounts();
            check = false;
        }

        // Checks to see if are in an unlocked country or not ///////////////////////////

        if (countryunlocked == 0) // no unlocked
        {

            myButton.interactable = true;
        }
        else // if unlocked
        {
            PermitsManager.Permits[ReputationIDReq] = 1;
            myButton.interactable = false;
        }
        //////////////////////////////////////////////////////////////
    }

    void OnDisable() // so the after each encounter checks to see if the country is unlocked and unlocks it too
    {
        WBC.gameObject.SetActive(true);
        CheckingUnlockedCountry();

    }


    public void PushButton()
    {


        if (WBC.LockedButton != null)  // if this button is attached to the country 
        {

           
            LockedScreenInfo.WBC = WBC;
          

            LockedScreenInfo.CountryName = WBC.CountryName;
            LockedScreenInfo.ArtifactRequirement = WBC.ItemsAmountRequirement;
            LockedScreenInfo.ArtifactsLeft = WBC.ItemsAmountRequirementLeft;
            LockedScreenInfo.MuseumValueRequirement = WBC.MuseumValueRequirement;
            LockedScreenInfo.MuseumValueLeft = WBC.MuseumValueRequirementLeft;
            LockedScreenInfo.CountryLockedButton = WBC.LockedButton;
            LockedScreenInfo.UnlockCost = WBC.LockedScreenCoinCost;
            LockedScreenInfo.EarlyAccessBarCost = WBC.barpercentage;
            LockedScreenInfo.LockedButtonID = LockedButtonID;

            LockedScreenInfo.countrysavename = countrysavename;

            LockedScreenInfo.LB = LB;

            LockedScreenInfo.check = true;

            GameManager.GM.LockedCountryScreenGO.SetActive(true);


            
        }
       
    }






}
