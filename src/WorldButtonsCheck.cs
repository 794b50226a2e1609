/*
 * Backs one country button on the world map. On enable it restores the button's coin cost and lock
 * flag from PlayerPrefs and caches the ItemsFound and ExploreScript components. Each frame it
 * works out, as percentages, how far the player still is from the item and museum-value
 * requirements. Pressing the button copies this country's name, item value range and sprites into
 * static TravelInfo fields. It then sets the country id, the mega-item flag and the CardHandler
 * country, and opens the shared choose-country panel.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WorldButtonsCheck : MonoBehaviour {
    /// <summary>
    /// The order matters through CountryCheck, which gives each value the id of its position plus
    /// one, China 1 through Retro 12.
    /// </summary>
    public enum WhichCountry
    {
        China,
        Egypt,
        Spain,
        England,
        America,
        Russia,
        Peru,
        Greece,
        Italy,
        Skull,
        Dino,
        Retro
    }

    //Which solo country does this button represent in regards to the itemfound script
    public WhichCountry whichcountry;

    //Name of the items country
    public GameObject CountryGO;

    //Locked UI to toggle depending upon conditions met
    public GameObject LockedButton;

    /// <summary>
    /// Bounds of item value copied to TravelInfo when this country is chosen.
    /// </summary>
    public int ItemValueMin;
    public int ItemValueMax;

    public Sprite[] ItemsSprite;

    public string CountryName;
    //How much in coins to unlock this card?
    public int CoinCost;

    public int CoinCostToAdd;

    public int CoinCostMaximum;

    public int BroBarsCost;
    //How many items required to unlock?
    public float ItemsAmountRequirement;
    /// <summary>
    /// Recomputed every frame as requirement minus current amount; it turns negative once the
    /// requirement is exceeded.
    /// </summary>
    public float ItemsAmountRequirementLeft;
    //How much does your museum need to be valued in order to unlock the button
    public float MuseumValueRequirement;
    public float MuseumValueRequirementLeft;

    public List<Transform> Children = new List<Transform>();

    //Connecting to the button on this object
    private Button selfButton;

    public int RoomID;

    private bool islocked;

    //The shine child of this button
    private Transform ChildShine;

    //Connecting to the Explore Script
    private ExploreScript ES;

    /// <summary>
    /// Static, so every button shares one value, reloaded from the SecretLocation key whenever any
    /// button is enabled.
    /// </summary>
    public static int SecretUnlocked;

    //Connecting to the items found script
    private ItemsFound IF;

    /// <summary>
    /// Read from PlayerPrefs under the object name plus "lock"; a missing key gives 0.
    /// </summary>
    public int Locked;

    public float LockedScreenCoinCost;
    public float LockedScreenBarCost;

    private Transform ShineGO;

    /// <summary>
    /// The percentages of each requirement still missing and their rounded mean, all written by
    /// Update.
    /// </summary>
    public float museumper;
    public float barper;
    public float barpercentage;


    private void OnEnable()
    {
        // The ES. key is per object name, so two buttons with the same name share one saved cost.
        // With no saved value, the inspector CoinCost is stored as the first one.
        if(PlayerPrefs.HasKey("ES." + gameObject.name))
        {
            CoinCost = PlayerPrefs.GetInt("ES." + gameObject.name);
        }
        else
        {
            PlayerPrefs.SetInt("ES." + gameObject.name, CoinCost);
        }
        //Finding the items found script within the game manager
        IF = GameManager.GMGO.GetComponent<ItemsFound>();
        ES = GameManager.GMGO.GetComponent<ExploreScript>();

        // The three special buttons skip the shine lookup. Every other button must have at least
        // two children, because GetChild(1) throws otherwise.
        if (gameObject.name != "SkullInfo" && gameObject.name != "DinoInfo" && gameObject.name != "RetroInfo")
        {
            //Pulling the Shine out so we know which child this is named as
            ChildShine = gameObject.transform.GetChild(1);
        }

        selfButton = GetComponent<Button>();

        SecretUnlocked = PlayerPrefs.GetInt("SecretLocation");
        Locked = PlayerPrefs.GetInt(gameObject.name + "lock");
    }

    // Update is called once per frame
    void Update()
    {
        // Example: needing 10 items with 4 found leaves 6, so barper is 60. Needing 1000 museum
        // value with 1500 reached leaves −500, which clamps museumper to 0, so barpercentage is
        // round(30) = 30. A requirement of 0 divides by zero: a negative remainder gives negative
        // infinity, clamped to 0, and a zero remainder gives NaN, which the clamp sets to 0 too.
        ItemsAmountRequirementLeft = ItemsAmountRequirement - ItemsFound.ItemsAmount;

        MuseumValueRequirementLeft = MuseumValueRequirement - GameManager.MuseumValue;

        barper = (ItemsAmountRequirementLeft / ItemsAmountRequirement) * 100f;
        museumper = (MuseumValueRequirementLeft / MuseumValueRequirement) * 100f;

        if(museumper < 0 || float.IsNaN(museumper))
        {
            museumper = 0;
        }

        if(barper < 0 || float.IsNaN(barper))
        {
            barper = 0;
        }

        barpercentage = Mathf.Round((barper + museumper) / 2);
    }

    //Display the GameObject panel to then walk the viewer through unlocking options
    public void ChooseCountry()
    {
        GameManager.GM.TS.TutorialFingers[1].SetActive(false);

        // ChooseCountry keeps its own ESC. key, separate from the ES. key read in OnEnable, and
        // its value replaces CoinCost. A button that has never been chosen starts at 1 and saves
        // that value.
        if (PlayerPrefs.HasKey("ESC." + gameObject.name))
        {
            CoinCost = PlayerPrefs.GetInt("ESC." + gameObject.name, CoinCost);
        }
        else
        {
            CoinCost = 1;
            PlayerPrefs.SetInt("ESC." + gameObject.name, CoinCost);
        }

        // These statics hold only the most recently chosen country. They and the CountryCheck
        // results are all written before the panel is activated and TravelInfo.check is raised.
        GameManager.CountryGO = CountryGO;
        TravelInfo.CountryName = CountryName;
        TravelInfo.WBC = GetComponent<WorldButtonsCheck>();

        TravelInfo.itemvaluemin = ItemValueMin;
        TravelInfo.itemvaluemax = ItemValueMax;
        TravelInfo.itemSprites = ItemsSprite;

        CountryCheck();

        GameManager.GM.ChooseCountryGO.SetActive(true);
        TravelInfo.check = true;
    }

    /// <summary>
    /// Every case follows one pattern: the id is the enum position plus one, and MegaFound is true
    /// only when slot 7 of that country's ItemsFound array is above zero. CardHandler.whichcountry
    /// gets the matching country. For example, Egypt sets id 2 and reads EgyptItems[7], so each
    /// array needs at least eight entries.
    /// </summary>
    private void CountryCheck()
    {
        switch(whichcountry)
        {
            case WhichCountry.China:
                TravelInfo.WhichCountryID = 1;
                if(ItemsFound.chinaItems[7] > 0)
                {
                    TravelInfo.MegaFound = true;
                }
                else
                {
                    TravelInfo.MegaFound = false;
                }
                CardHandler.whichcountry = CardHandler.Country.china;
                break;
            case WhichCountry.Egypt:
                TravelInfo.WhichCountryID = 2;
                if (ItemsFound.EgyptItems[7] > 0)
                {
                    TravelInfo.MegaFound = true;
                }
                else
                {
                    TravelInfo.MegaFound = false;
                }
                CardHandler.whichcountry = CardHandler.Country.egypt;
                break;
            case WhichCountry.Spain:
                TravelInfo.WhichCountryID = 3;
                if (ItemsFound.SpainItems[7] > 0)
                {
                    TravelInfo.MegaFound = true;
                }
                else
                {
                    TravelInfo.MegaFound = false;
                }
                CardHandler.whichcountry = CardHandler.Country.spain;
                break;
            case WhichCountry.England:
                TravelInfo.WhichCountryID = 4;
                if (ItemsFound.EnglandItems[7] > 0)
                {
                    TravelInfo.MegaFound = true;
                }
                else
                {
                    TravelInfo.MegaFound = false;
                }
                CardHandler.whichcountry = CardHandler.Country.england;
                break;
            case WhichCountry.America:
                TravelInfo.WhichCountryID = 5;
                if (ItemsFound.AmericaItems[7] > 0)
                {
                    TravelInfo.MegaFound = true;
                }
                else
                {
                    TravelInfo.MegaFound = false;
                }
                CardHandler.whichcountry = CardHandler.Country.america;
                break;
            case WhichCountry.Russia:
                TravelInfo.WhichCountryID = 6;
                if (ItemsFound.RussiaItems[7] > 0)
                {
                    TravelInfo.MegaFound = true;
                }
                else
                {
                    TravelInfo.MegaFound = false;
                }
                CardHandler.whichcountry = CardHandler.Country.russia;
                break;
            case WhichCountry.Peru:
                TravelInfo.WhichCountryID = 7;
                if (ItemsFound.PeruItems[7] > 0)
                {
                    TravelInfo.MegaFound = true;
                }
                else
                {
                    TravelInfo.MegaFound = false;
                }
                CardHandler.whichcountry = CardHandler.Country.peru;
                break;
            case WhichCountry.Greece:
                TravelInfo.WhichCountryID = 8;
                if (ItemsFound.GreeceItems[7] > 0)
                {
                    TravelInfo.MegaFound = true;
                }
                else
                {
                    TravelInfo.MegaFound = false;
                }
                CardHandler.whichcountry = CardHandler.Country.greece;
                break;
            case WhichCountry.Italy:
                TravelInfo.WhichCountryID = 9;
                if (ItemsFound.ItalyItems[7] > 0)
                {
                    TravelInfo.MegaFound = true;
                }
                else
                {
                    TravelInfo.MegaFound = false;
                }
                CardHandler.whichcountry = CardHandler.Country.italy;
                break;
            case WhichCountry.Skull:
                TravelInfo.WhichCountryID = 10;
                if (ItemsFound.SkullItems[7] > 0)
                {
                    TravelInfo.MegaFound = true;
                }
                else
                {
                    TravelInfo.MegaFound = false;
                }
                CardHandler.whichcountry = CardHandler.Country.skull;
                break;
            case WhichCountry.Dino:
                TravelInfo.WhichCountryID = 11;
                if (ItemsFound.DinoItems[7] > 0)
                {
                    TravelInfo.MegaFound = true;
                }
                else
                {
                    TravelInfo.MegaFound = false;
                }
                CardHandler.whichcountry = CardHandler.Country.dino;
                break;
            case WhichCountry.Retro:
                TravelInfo.WhichCountryID = 12;
                if (ItemsFound.RetroItems[7] > 0)
                {
                    TravelInfo.MegaFound = true;
                }
                else
                {
                    TravelInfo.MegaFound = false;
                }     
                CardHandler.whichcountry = CardHandler.Country.retro;
                break;
        }
    }

    void ChildrenCheck(bool unlockedOption)
    {
    }
}
