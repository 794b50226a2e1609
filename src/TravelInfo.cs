/*
 * Fills a travel panel from static fields that other code sets before enabling it, then charges
 * for the trip when the player confirms. Each time the panel is enabled, CheckInfo runs 0.2 s
 * later. It looks up the current price for WhichCountryID from the ExploreScript component and
 * writes the name, price, item value range and item sprites into the UI. SpendCoins pays from
 * currency slot 0, or from slot 4 for the three island names. On success it saves the currency
 * array, raises the stored price for that destination, sets the player location and sets the
 * destination's room flag to 1. Prices and location are keyed on WhichCountryID, while the
 * currency choice and room flags are keyed on CountryName, so both must describe the same
 * destination.
 */
using UnityEngine;
using UnityEngine.UI;

public class TravelInfo : MonoBehaviour {

    /// <summary>
    /// Compared with exact upper-case strings in CheckInfo, SpendCoins and RoomSave. A name with
    /// different spelling or case takes the coin price path, sets no room flag and shows the normal
    /// coin icon.
    /// </summary>
    static public string CountryName;
    public Text CountryNameText;

    /// <summary>
    /// Overwritten by CountryCheckCost on every CheckInfo. SpendCoins charges this last displayed
    /// value rather than doing a fresh lookup.
    /// </summary>
    static public int CoinCost;
    public Text CoinText;
    static public int itemvaluemin;
    public Text itemvaluemintext;
    static public int itemvaluemax;
    public Text itemvaluemaxtext;

    public Sprite unknown;

    static public bool MegaFound;
    /// <summary>
    /// Slot 0 is shown on every refresh. Slot 1 is shown only when MegaFound is true; otherwise the
    /// unknown sprite replaces it.
    /// </summary>
    static public Sprite[] itemSprites = new Sprite[2];
    public Image[] itemsImage;
    public Text MegaText;
    ExploreScript ES;

    static public WorldButtonsCheck WBC;
    /// <summary>
    /// Values 1 to 12 select a destination in CountryCheckCost and CountryCheck. Any other value
    /// leaves CoinCost at its previous value and leaves location and prices untouched.
    /// </summary>
    static public int WhichCountryID;
    public int countryid;
    public GameObject ChildShine;
    static public bool check;

    public Image coinicon;
    public Sprite[] coinicons;

    // Use this for initialization
    void Start () {
        // CheckInfo runs 0.2 s after enabling, by which time Start has run, so ES is set before
        // prices are read from it.
        ES = GameManager.GMGO.GetComponent<ExploreScript>();
    }

    private void OnEnable()
    {
        // Because the call is delayed, static fields written within 0.2 s after the panel is
        // enabled are still picked up by the refresh.
        Invoke("CheckInfo", 0.2f);
    }

    /// <summary>
    /// Order matters here: countryid and CoinCost are updated before the price text is formatted,
    /// so the label shows the current destination's price rather than the previous one.
    /// </summary>
    void CheckInfo()
    {
        CountryNameText.text = CountryName;
        countryid = WhichCountryID;
        CountryCheckCost();
        CoinText.text = CurrencyConverter.Instance.GetCurrencyIntoString(CoinCost);
        itemvaluemintext.text = CurrencyConverter.Instance.GetCurrencyIntoString(itemvaluemin, false, true);

        itemsImage[0].sprite = itemSprites[0];

        // With MegaFound, the maximum value, the real second sprite and the shine effect are
        // shown. Without it, the maximum is masked as "??", the unknown sprite is used and the
        // shine is hidden.
        if (MegaFound)
        {
            MegaText.text = "MEGA";
            itemvaluemaxtext.text = CurrencyConverter.Instance.GetCurrencyIntoString(itemvaluemax, false, true);
            itemsImage[1].sprite = itemSprites[1];
            ChildShine.SetActive(true);
        }
        else
        {
            MegaText.text = "MEGA";
            itemvaluemaxtext.text = "??";
            itemsImage[1].sprite = unknown;
            ChildShine.SetActive(false);
        }


        // The island destinations use the alternate coin icon, matching SpendCoins paying them
        // from currency slot 4. Tutorial 9 is shown only while its saved stage is 0, which is also
        // what PlayerPrefs.GetInt returns for a key never saved, so it keeps appearing until a
        // nonzero stage is stored.
        if (CountryName == "SKULL ISLAND" || CountryName == "JURASSIC ISLAND" || CountryName == "RETRO ISLAND")
        {
            coinicon.sprite = coinicons[1];

            TutorialScript.TutorialStage9 = PlayerPrefs.GetInt("TutorialStage9");
            if (TutorialScript.TutorialStage9 == 0)
            {
                GameManager.GM.ShowTutorial(9);
            }
        }
        else
            coinicon.sprite = coinicons[0];

    }
    /// <summary>
    /// Example: with 1000 in the chosen slot and CoinCost 800, the slot drops to 200, the array is
    /// saved and the trip proceeds. With 700, nothing is deducted and only the coin shop panel
    /// opens. The deduction happens before CountryCheck, so the player pays the displayed price,
    /// and the raised price appears only on the next CheckInfo.
    /// </summary>
    public void SpendCoins()
    {

        if (CountryName != "SKULL ISLAND" && CountryName != "JURASSIC ISLAND" && CountryName != "RETRO ISLAND")
        {
            // Uses >=, so an exact balance is enough: 800 against a cost of 800 leaves 0.
            if (GameManager.currencyVariables[0] >= CoinCost)
            {
                GameManager.currencyVariables[0] -= CoinCost;
                // Only the coin path reports the new balance through WithheldCoinAmount; the
                // island path below skips this call.
                GameManager.GM.WithheldCoinAmount(GameManager.currencyVariables[0]);
                PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);

                CountryCheck();

                GameManager.GM.CloseMenus();
                GameManager.GM.TS.TutorialFingers[2].SetActive(false);
                GameManager.GM.ChosenCountry();

                RoomSave();

            }
            else
            {
                // On a failed purchase, currencies, prices, location and room flags all stay
                // unchanged.
                GameManager.GM.CoinsShopPanel();
            }

        }
        else
        {
            // Island trips are paid from slot 4 of the same array, which is saved as a whole, so
            // both branches write every currency value.
            if (GameManager.currencyVariables[4] >= CoinCost)
            {
                GameManager.currencyVariables[4] -= CoinCost;
                PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);

                CountryCheck();

                GameManager.GM.CloseMenus();
                GameManager.GM.TS.TutorialFingers[2].SetActive(false);
                GameManager.GM.ChosenCountry();

                RoomSave();


            }
            else
            {
                GameManager.GM.CoinsShopPanel();
            }
        }
    }

    /// <summary>
    /// For ids 1 to 12, this raises that destination's stored price by its step, saves it and then
    /// sets PlayerState.location. The cap is tested before adding, so the last step can end above
    /// it: 900 with step 200 and cap 1000 becomes 1100, and from then on the price stays put. The
    /// location is set even when the price is already at its cap.
    /// </summary>
    void CountryCheck()
    {
        if (WhichCountryID == 1)
        {
            if (ES.ChinaCost < ES.ChinaCostMax)
            {
                ES.ChinaCost += ES.ChinaCostAdd;
                PlayerPrefs.SetInt("ES.ChinaInfo", ES.ChinaCost);
            }
            PlayerState.location = PlayerState.Location.china;
        }
        else if (WhichCountryID == 2)
        {
            if (ES.EgyptCost < ES.EgyptCostMax)
            {
                ES.EgyptCost += ES.EgyptCostAdd;
                PlayerPrefs.SetInt("ES.EgyptInfo", ES.EgyptCost);
            }
            PlayerState.location = PlayerState.Location.egypt;
        }
        else if (WhichCountryID == 3)
        {
            if (ES.SpainCost < ES.SpainCostMax)
            {
                ES.SpainCost += ES.SpainCostAdd;
                PlayerPrefs.SetInt("ES.SpainInfo", ES.SpainCost);
            }
            PlayerState.location = PlayerState.Location.spain;
        }
        else if (WhichCountryID == 4)
        {
            if (ES.EnglandCost < ES.EnglandCostMax)
            {
                ES.EnglandCost += ES.EnglandCostAdd;
                PlayerPrefs.SetInt("ES.EnglandInfo", ES.EnglandCost);
            }
            PlayerState.location = PlayerState.Location.england;
        }
        else if (WhichCountryID == 5)
        {
            if (ES.AmericaCost < ES.AmericaCostMax)
            {
                ES.AmericaCost += ES.AmericaCostAdd;
                PlayerPrefs.SetInt("ES.AmericaInfo", ES.AmericaCost);
            }
            PlayerState.location = PlayerState.Location.america;
        }
        else if (WhichCountryID == 6)
        {
            if (ES.RussiaCost < ES.RussiaCostMax)
            {
                ES.RussiaCost += ES.RussiaCostAdd;
                PlayerPrefs.SetInt("ES.RussiaInfo", ES.RussiaCost);
            }
            PlayerState.location = PlayerState.Location.russia;
        }
        else if (WhichCountryID == 7)
        {
            if (ES.PeruCost < ES.PeruCostMax)
            {
                ES.PeruCost += ES.PeruCostAdd;
                PlayerPrefs.SetInt("ES.PeruInfo", ES.PeruCost);
            }
            PlayerState.location = PlayerState.Location.peru;
        }
        else if (WhichCountryID == 8)
        {
            if (ES.GreeceCost < ES.GreeceCostMax)
            {
                ES.GreeceCost += ES.GreeceCostAdd;
                PlayerPrefs.SetInt("ES.GreeceInfo", ES.GreeceCost);
            }
            PlayerState.location = PlayerState.Location.greece;
        }
        else if (WhichCountryID == 9)
        {
            if (ES.ItalyCost < ES.ItalyCostMax)
            {
                ES.ItalyCost += ES.ItalyCostAdd;
                PlayerPrefs.SetInt("ES.ItalyInfo", ES.ItalyCost);
            }
            PlayerState.location = PlayerState.Location.italy;
        }
        else if (WhichCountryID == 10)
        {
            if (ES.SkullCost < ES.SkullCostMax)
            {
                ES.SkullCost += ES.SkullCostAdd;
                // The three island prices are saved under keys with the "ESC." prefix, while the
                // countries use "ES.". Whatever reads them back has to use these exact strings.
                PlayerPrefs.SetInt("ESC.SkullInfo", ES.SkullCost);
            }
            PlayerState.location = PlayerState.Location.skull;
        }
        else if (WhichCountryID == 11)
        {
            if (ES.DinoCost < ES.DinoCostMax)
            {
                ES.DinoCost += ES.DinoCostAdd;
                PlayerPrefs.SetInt("ESC.DinoInfo", ES.DinoCost);
            }
            PlayerState.location = PlayerState.Location.dino;
        }
        else if (WhichCountryID == 12)
        {
            if (ES.RetroCost < ES.RetroCostMax)
            {
                ES.RetroCost += ES.RetroCostAdd;
                PlayerPrefs.SetInt("ESC.RetroInfo", ES.RetroCost);
            }
            PlayerState.location = PlayerState.Location.retro;
        }
       
    }

    /// <summary>
    /// Maps WhichCountryID 1 to 12 onto the matching current price held by ExploreScript. There is
    /// no default branch, so an unknown id leaves CoinCost as it was.
    /// </summary>
    void CountryCheckCost()
    {
        if (WhichCountryID == 1)
        {
            CoinCost = ES.ChinaCost;
        }
        else if (WhichCountryID == 2)
        {
            CoinCost = ES.EgyptCost;
        }
        else if (WhichCountryID == 3)
        {
            CoinCost = ES.SpainCost;
        }
        else if (WhichCountryID == 4)
        {
            CoinCost = ES.EnglandCost;
        }
        else if (WhichCountryID == 5)
        {
            CoinCost = ES.AmericaCost;
        }
        else if (WhichCountryID == 6)
        {
            CoinCost = ES.RussiaCost;
        }
        else if (WhichCountryID == 7)
        {
            CoinCost = ES.PeruCost;
        }
        else if (WhichCountryID == 8)
        {
            CoinCost = ES.GreeceCost;
        }
        else if (WhichCountryID == 9)
        {
            CoinCost = ES.ItalyCost;
        }
        else if (WhichCountryID == 10)
        {
            CoinCost = ES.SkullCost;
        }
        else if (WhichCountryID == 11)
        {
            CoinCost = ES.DinoCost;
        }
        else if (WhichCountryID == 12)
        {
            CoinCost = ES.RetroCost;
        }
    }

    /// <summary>
    /// Sets the ItemsFound room flag for CountryName to 1 and saves it under that room's own key.
    /// The checks are independent ifs, but the names are distinct, so at most one matches; an
    /// unknown name saves nothing.
    /// </summary>
    void RoomSave()
    {
        if (CountryName == "CHINA")
        {
            ItemsFound.ChinaRoom = 1;
            PlayerPrefs.SetInt("ChinaRoom", ItemsFound.ChinaRoom);
        }
        if (CountryName == "EGYPT")
        {
            ItemsFound.EgyptRoom = 1;
            PlayerPrefs.SetInt("EgyptRoom", ItemsFound.EgyptRoom);
        }
        if (CountryName == "SPAIN")
        {
            ItemsFound.SpainRoom = 1;
            PlayerPrefs.SetInt("SpainRoom", ItemsFound.SpainRoom);
        }
        if (CountryName == "ENGLAND")
        {
            ItemsFound.EnglandRoom = 1;
            PlayerPrefs.SetInt("EnglandRoom", ItemsFound.EnglandRoom);
        }
        if (CountryName == "AMERICA")
        {
            ItemsFound.AmericaRoom = 1;
            PlayerPrefs.SetInt("AmericaRoom", ItemsFound.AmericaRoom);
        }
        if (CountryName == "RUSSIA")
        {
            ItemsFound.RussiaRoom = 1;
            PlayerPrefs.SetInt("RussiaRoom", ItemsFound.RussiaRoom);
        }
        if (CountryName == "PERU")
        {
            ItemsFound.PeruRoom = 1;
            PlayerPrefs.SetInt("PeruRoom", ItemsFound.PeruRoom);
        }
        if (CountryName == "GREECE")
        {
            ItemsFound.GreeceRoom = 1;
            PlayerPrefs.SetInt("GreeceRoom", ItemsFound.GreeceRoom);
        }
        if (CountryName == "ITALY")
        {
            ItemsFound.ItalyRoom = 1;
            PlayerPrefs.SetInt("ItalyRoom", ItemsFound.ItalyRoom);
        }
        if (CountryName == "SKULL ISLAND")
        {
            ItemsFound.SkullRoom = 1;
            PlayerPrefs.SetInt("SkullRoom", ItemsFound.SkullRoom);
        }
        if (CountryName == "JURASSIC ISLAND")
        {
            ItemsFound.DinoRoom = 1;
            PlayerPrefs.SetInt("DinoRoom", ItemsFound.DinoRoom);
        }
        if (CountryName == "RETRO ISLAND")
        {
            ItemsFound.RetroRoom = 1;
            PlayerPrefs.SetInt("RetroRoom", ItemsFound.RetroRoom);
        }
    }




}
