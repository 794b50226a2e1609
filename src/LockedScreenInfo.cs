/*
 * Drives the unlock panel for a locked country: LockedButtonScript.PushButton fills the static
 * fields and sets check before enabling the panel, and the next Update recomputes what is still
 * missing, the early bar price, the texts and the colours. UnlockCountry pays with coins once both
 * the artifact and museum value requirements are met, while UnlockCountryUsingBars skips the
 * requirements and pays the computed bar price. Both purchase paths mark the LockedButtonScript
 * held in LB as unlocked, save that under countrysavename and under the country object's name plus
 * "lock", raise the check flags of LockedButtonScript and PermitsManager, and hide the panel.
 */
using UnityEngine;
using UnityEngine.UI;


public class LockedScreenInfo : MonoBehaviour { // Used for the Locked Screen, not the Locked Buttons


    /// <summary>
    /// These statics are set by LockedButtonScript.PushButton before the panel is shown; the
    /// instance Text fields beside them only display the values.
    /// </summary>
    public static GameObject CountryLockedButton;

    public static float UnlockCost;
    public Text UnlockCostText;

    public static float EarlyAccessBarCost;
    public Text BarCostText;

    public static float ArtifactRequirement;
    public static float ArtifactsLeft;

    public Text ArtifactRequirementText;
    public Text ArtifactRequirementLeftText;

    public static float MuseumValueRequirement;
    public static float MuseumValueLeft;

    public Text MuseumValueRequirementText;
    public Text MuseumValueRequirementLeftText;

    public static int LockedButtonID;


    public static string CountryName;
    public Text CountryNameText;

    Animator itemanim;
    Animator valueanim;

    public Color[] reqColor;
    /// <summary>
    /// Static alias of reqColor, assigned in Awake and Start; array assignment shares the same
    /// array object rather than copying it.
    /// </summary>
    public static Color[] reqColor2 = new Color[3];




    public GameObject CountryPanel;
    /// <summary>
    /// The country's WorldButtonsCheck, supplied by PushButton; Update and both unlock methods read
    /// it, so it must be set before the panel becomes active.
    /// </summary>
    public static WorldButtonsCheck WBC;


    public static bool check;

    public Button UnlockButton;
    public Button BarUnlock;

    public static Button UnlockButton2;
    public static Button BarUnlock2;

    public Text GeneralErrorText;
    public Text ArtifactsErrorText;
    public Text ValueErrorText;

    public GameObject DialogueGuy;


    public static LockedButtonScript LB; 
    public static string countrysavename;  

    float museumper; // percentage for the early buy
    float barper;

    Text ErrorText;

    void Awake()
    {
        reqColor2 = reqColor;
    }

    void Start()
    {
        itemanim = ArtifactRequirementText.gameObject.GetComponent<Animator>();
        valueanim = MuseumValueRequirementText.gameObject.GetComponent<Animator>();

        reqColor2 = reqColor;

    }

    void OnEnable()
    {
        // Setting check on each enable makes the next Update rebuild the panel once for whichever
        // country was just loaded.
        check = true;
    }

    void Update()
    {
        // Copies the inspector buttons into the static fields every frame so other code can reach
        // the current panel's buttons.
        UnlockButton2 = UnlockButton;
        BarUnlock2 = BarUnlock;



        // Everything below runs once per raised check, not every frame, and check is cleared at
        // the end.
        if (check)
        {
            // The amounts left go negative when a requirement is exceeded; the branches below
            // treat zero or less as met.
            ArtifactsLeft = WBC.ItemsAmountRequirement - ItemsFound.ItemsAmount; // How many items left
            MuseumValueLeft = WBC.MuseumValueRequirement - GameManager.MuseumValue; // How much value the Museum needs left
            

            // Each requirement becomes the percentage still missing, and the bar price is their
            // rounded average. Example: 20 items needed with 8 found leaves 12, so 60; value 1000
            // needed with 700 held leaves 300, so 30; (60 + 30) / 2 = 45 bars. A value of 1200
            // would give -20, clamped to 0.
            barper = Mathf.Max((ArtifactsLeft / WBC.ItemsAmountRequirement)*100, 0); // a requirement already met counts as none missing
            museumper =  Mathf.Max((MuseumValueLeft / WBC.MuseumValueRequirement) *100, 0);

            EarlyAccessBarCost = Mathf.Round ((barper + museumper)/2);

            CountryNameText.text = CountryName;
            ArtifactRequirementText.text = CurrencyConverter.Instance.GetCurrencyIntoString(ArtifactRequirement, false, true);
            MuseumValueRequirementText.text = CurrencyConverter.Instance.GetCurrencyIntoString(MuseumValueRequirement, false, true);


            if (UnlockCostText)
                UnlockCostText.text = CurrencyConverter.Instance.GetCurrencyIntoString(UnlockCost, false, true);

            
            
            if (BarCostText)
                BarCostText.text = CurrencyConverter.Instance.GetCurrencyIntoString(EarlyAccessBarCost, false, true);

            // Missing artifacts show their count in brackets with the flicker component on;
            // otherwise the text is cleared and the flicker stopped.
            if (ArtifactsLeft>0)
            {
                ArtifactRequirementLeftText.text = "(" + CurrencyConverter.Instance.GetCurrencyIntoString(ArtifactsLeft, false, true) + " to get)";
                ArtifactRequirementLeftText.GetComponent<flicker>().enabled = true;
            }
            else
            {
                ArtifactRequirementLeftText.text = string.Empty;
                ArtifactRequirementLeftText.GetComponent<flicker>().enabled = false;

            }

            if (MuseumValueLeft > 0)
            {
                MuseumValueRequirementLeftText.text = "(" + CurrencyConverter.Instance.GetCurrencyIntoString(MuseumValueLeft, false, true) + " left)";
                MuseumValueRequirementLeftText.GetComponent<flicker>().enabled = true;
            }
            else
            {
                MuseumValueRequirementLeftText.text = string.Empty;
                MuseumValueRequirementLeftText.GetComponent<flicker>().enabled = false;
            }





            // reqColor[0] marks a met requirement and reqColor[1] an unmet one, so reqColor needs
            // at least two entries.
            if (ItemsFound.ItemsAmount >= ArtifactRequirement)
            {
                ArtifactRequirementText.color = reqColor[0];
            }
            else
            {
                ArtifactRequirementText.color = reqColor[1];
            }

            if (GameManager.MuseumValue >= MuseumValueRequirement)
            {
                MuseumValueRequirementText.color = reqColor[0];
            }
            else
            {
                MuseumValueRequirementText.color = reqColor[1];
            }

            



            // The bar button is handled only on panels that assign it; it is hidden for CHINA and
            // whenever no bars would be due, that is when both requirements are already met.
            if (BarUnlock)
            {





                if (CountryName != "CHINA")

                {
                    if (EarlyAccessBarCost <= 0)
                    {
                        BarUnlock.gameObject.SetActive(false);
                        
                    }
                    else
                    {
                        BarUnlock.gameObject.SetActive(true);
                        
                    }

                }
                else
                {
                    BarUnlock.gameObject.SetActive(false);
                }


            }


            check = false;
        }




    }


    /// <summary>
    /// Coin path: both requirements must be met first; then currencyVariables[0] must cover
    /// UnlockCost, otherwise the coin shop opens instead.
    /// </summary>
    public void UnlockCountry() {

        if (ItemsFound.ItemsAmount >= ArtifactRequirement && GameManager.MuseumValue >= MuseumValueRequirement)
        {
            if (GameManager.currencyVariables[0] >= UnlockCost)
            {
                // Deducts the cost, saves the whole currency array and passes the new coin total
                // to WithheldCoinAmount before marking the country unlocked.
                GameManager.currencyVariables[0] -= UnlockCost;
                PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);

                GameManager.GM.WithheldCoinAmount(GameManager.currencyVariables[0]);

                LB.countryunlocked = 1;
                PlayerPrefs.SetInt(countrysavename, LB.countryunlocked);

                GameObject.Find("FoundItemAudio").GetComponent<AudioSource>().Play();

                // Makes LockedButtonScript's Update call PermitsManager.UpdateAmounts on its next
                // frame.
                LockedButtonScript.check = true;

                // Disabling the panel does not stop this method; the lines after it still run.
                this.gameObject.SetActive(false);

                PermitsManager.check = true;


                WBC.Locked = 1;
                PlayerPrefs.SetInt(WBC.gameObject.name + "lock", WBC.Locked);

            }
            else
            {
                GameManager.GM.CoinsShopPanel();
            }



        }
        else if (ItemsFound.ItemsAmount >= ArtifactRequirement && GameManager.MuseumValue < MuseumValueRequirement)
        {
            valueanim.SetTrigger("Error");
            ErrorText = ValueErrorText;
            ShowErrorText();
        }
        else if (ItemsFound.ItemsAmount < ArtifactRequirement && GameManager.MuseumValue >= MuseumValueRequirement)
        {
            itemanim.SetTrigger("Error");
            ErrorText = ArtifactsErrorText;
            ShowErrorText();
        }
        else
        {
            itemanim.SetTrigger("Error");
            valueanim.SetTrigger("Error");
            ErrorText = GeneralErrorText;
            ShowErrorText();
        }
    }

    /// <summary>
    /// Bar path: skips both requirements and charges from currencyVariables[1] the
    /// EarlyAccessBarCost computed by the last Update, opening the bar shop when the balance is
    /// short.
    /// </summary>
    public void UnlockCountryUsingBars() { // Gives IRL money to unblock Earlier.

        if (GameManager.currencyVariables[1] >= EarlyAccessBarCost)
        {
            GameManager.currencyVariables[1] -= EarlyAccessBarCost;
            PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);
            // The cast to int drops nothing here, because Mathf.Round has already made the cost a
            // whole number.
            GameManager.megabarsspent += (int)EarlyAccessBarCost;
            PlayerPrefs.SetInt("megabarsspent", GameManager.megabarsspent);

            PermitsManager.check = true;


            LB.countryunlocked = 1;
            PlayerPrefs.SetInt(countrysavename, LB.countryunlocked);

            GameObject.Find("FoundItemAudio").GetComponent<AudioSource>().Play();

            LockedButtonScript.check = true;

            this.gameObject.SetActive(false);




            // IDs other than 8 also flag a slot in LockedButtonsSprites.LockedButtonsID, which is
            // created with eight entries indexed 0 to 7, and raise its check so the array is saved
            // on its next Update.
            if (LockedButtonID != 8)
            {
                LockedButtonsSprites.LockedButtonsID[LockedButtonID] = 1;
                LockedButtonsSprites.check = true;
            }



            WBC.Locked = 1;
            PlayerPrefs.SetInt(WBC.gameObject.name + "lock", WBC.Locked);


        }
        else
        {
            GameManager.GM.BroBarShopPanel();
        }
    }

    /// <summary>
    /// The caller picks ErrorText first; Invoke finds turnofftext by its name, so renaming that
    /// method stops the text from hiding after two seconds.
    /// </summary>
    void ShowErrorText()
    {
        ErrorText.gameObject.SetActive(true);
        Invoke("turnofftext", 2f);

    }

    void turnofftext()
    {
        ErrorText.gameObject.SetActive(false);
    }

}
