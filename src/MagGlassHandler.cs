/*
 * Sells and runs six magnifying-glass upgrades. ShowUpgrade or ShowActivationScreen stores the
 * chosen panel in ArrayID, which BuyUpgrade and Activate then use, so a panel must be shown before
 * its button acts. Ownership lives in Upgrades and the single active choice in UpgradesActivated,
 * both kept in PlayerPrefs. Activation needs an inserted power node and starts a 30-minute timer
 * kept through SampleTimer. Every frame, Update swaps buy buttons for activate buttons on owned
 * slots and sets static flags for the active upgrade; when the timer lapses, the activation is
 * cleared and the power node consumed.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using GoogleMobileAds.Api;

public class MagGlassHandler : MonoBehaviour
{

    /// <summary>
    /// Each cost array holds the coin price at index 0 and the blueprint price at index 1, which is
    /// truncated to int when buying.
    /// </summary>
    public float[] RareCost;
    public float[] LegeCost;
    public float[] MegaCost;
    public float[] NodeCost;
    public float[] GemCost;
    public float[] TokenCost;

    public static int UpgradeID;

    public GameObject[] BuyButtons;
    public GameObject[] ActivateButtons;

    public GameObject ShowUpgradePanel;

    private int ArrayID;

    public Text[] CostsToShow;

    public Image magglassImage;
    public Image magglassImage2;

    public Image CurrentMag;

    public Sprite[] magGlassSprite;

    public GameObject MagInfoGO;
    public GameObject SkullUpgrade;

    public Text NoPowerNodeInserted;
    public Text NotEnoughBlueprints;
    public GameObject ActivationScreen;

    public GameObject MegaTextOnScreen;

    /// <summary>
    /// There are seven slots, though only panels 0–5 exist; sprite index 6 is the no-upgrade
    /// picture. These defaults stand until Awake finds saved arrays.
    /// </summary>
    public int[] Upgrades = new int[7];
    public int[] UpgradesActivated = new int[7];

    [Header("Cooldownhandler")]
    public SampleTimer ST;
    public static System.DateTime currentTime;
    public System.TimeSpan difference;
    public Text Timer;

    private string TimeStringText = string.Empty;

    /// <summary>
    /// Set to 1 while an activation's timer is running, and saved under the key Activated.
    /// </summary>
    private int Activated;

    /// <summary>
    /// These static flags mirror UpgradesActivated and are rewritten every frame by
    /// CheckWhichUpgrade.
    /// </summary>
    public static bool RareUpgrade;
    public static bool LegeUpgrade;
    public static bool MegaUpgrade;
    public static bool NodeUpgrade;
    public static bool GemUpgrade;
    public static bool TokenUpgrade;

    private void Awake()
    {
        if (PlayerPrefs.HasKey("MagUpgrades"))
        {
            Upgrades = PlayerPrefsX.GetIntArray("MagUpgrades");
        }
        if (PlayerPrefs.HasKey("MagUpgradesActivated"))
        {
            UpgradesActivated = PlayerPrefsX.GetIntArray("MagUpgradesActivated");
        }

        // With no saved timestamp this returns now, so a saved Activated of 1 counts as already
        // expired on the next check.
        currentTime = ST.ReadTimestamp("UpgradeTimer", UnbiasedTime.Instance.Now());
        Activated = PlayerPrefs.GetInt("Activated");
    }


    // Update is called once per frame
    void Update()
    {
        // Buy buttons are only hidden here and never shown again, so ownership is permanent once
        // saved.
        for (int i = 0; i < Upgrades.Length; i++)
        {
            if (Upgrades[i] > 0)
            {
                BuyButtons[i].SetActive(false);
                ActivateButtons[i].SetActive(true);
            }
        }

        // The skull upgrade button appears once either island has been unlocked.
        if (SkullIsland.SkullUnlocked > 0 || DinoIsland.DinoUnlocked > 0)
        {
            SkullUpgrade.SetActive(true);
        }
        else
        {
            SkullUpgrade.SetActive(false);
        }

        CheckWhichUpgrade();
    }

    public void ShowUpgrade(int PanelID)
    {
        switch (PanelID)
        {
            case 0:
                CostsToShow[0].text = RareCost[0].ToString();
                CostsToShow[1].text = RareCost[1].ToString();
                CostsToShow[2].text = "RARE MAG";
                break;
            case 1:
                CostsToShow[0].text = LegeCost[0].ToString();
                CostsToShow[1].text = LegeCost[1].ToString();
                CostsToShow[2].text = "LEGENDARY MAG";
                break;
            case 2:
                CostsToShow[0].text = MegaCost[0].ToString();
                CostsToShow[1].text = MegaCost[1].ToString();
                CostsToShow[2].text = "MEGA MAG";
                break;
            case 3:
                CostsToShow[0].text = NodeCost[0].ToString();
                CostsToShow[1].text = NodeCost[1].ToString();
                CostsToShow[2].text = "NODE MAG";
                break;
            case 4:
                CostsToShow[0].text = GemCost[0].ToString();
                CostsToShow[1].text = GemCost[1].ToString();
                CostsToShow[2].text = "GEM MAG";
                break;
            case 5:
                CostsToShow[0].text = TokenCost[0].ToString();
                CostsToShow[1].text = TokenCost[1].ToString();
                CostsToShow[2].text = "TOKEN MAG";
                break;
        }

        // The panel is remembered for BuyUpgrade. An id outside 0–5 changes no text but is still
        // stored and used to pick the sprite.
        ArrayID = PanelID;
        ShowUpgradePanel.SetActive(true);
        magglassImage.sprite = magGlassSprite[PanelID];
    }

    public void BuyUpgrade()
    {
        switch (ArrayID)
        {
            case 0:
                PurchaseUpgrade(RareCost[0], (int)RareCost[1]);
                break;
            case 1:
                PurchaseUpgrade(LegeCost[0], (int)LegeCost[1]);
                break;
            case 2:
                PurchaseUpgrade(MegaCost[0], (int)MegaCost[1]);
                break;
            case 3:
                PurchaseUpgrade(NodeCost[0], (int)NodeCost[1]);
                break;
            case 4:
                PurchaseUpgrade(GemCost[0], (int)GemCost[1]);
                break;
            case 5:
                PurchaseUpgrade(TokenCost[0], (int)TokenCost[1]);
                break;

        }

    }

    /// <summary>
    /// Charges only when both prices are met; the slot bought is ArrayID, not a parameter.
    /// </summary>
    public void PurchaseUpgrade(float coinCost, int BlueprintCost)
    {
        // Coins are currencyVariables[0] and blueprints ResearchItems[0]. With coinCost 500 and
        // BlueprintCost 3, holding 600 coins and 2 blueprints shows the blueprint message, while
        // holding 400 coins opens the coin shop whatever the blueprint count.
        if (GameManager.currencyVariables[0] >= coinCost && ResearchVariables.ResearchItems[0] >= BlueprintCost)
        {
            // Ownership, the coin balance and the blueprint count are each saved right after being
            // changed.
            Upgrades[ArrayID] = 1;
            PlayerPrefsX.SetIntArray("MagUpgrades", Upgrades);
            GameManager.currencyVariables[0] -= coinCost;
            GameManager.GM.WithheldCoinAmount(GameManager.currencyVariables[0]);
            PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);
            ResearchVariables.ResearchItems[0] -= BlueprintCost;
            PlayerPrefsX.SetIntArray("ResearchItems", ResearchVariables.ResearchItems);
        }
        else if (GameManager.currencyVariables[0] >= coinCost && ResearchVariables.ResearchItems[0] < BlueprintCost)
        {
            NotEnoughBlueprints.enabled = true;
        }
        else
        {
            GameManager.GM.CoinsShopPanel();
        }
    }

    /// <summary>
    /// Stores ArrayID for Activate and labels the activation screen; like ShowUpgrade, it must run
    /// first.
    /// </summary>
    public void ShowActivationScreen(int PanelID)
    {
        switch (PanelID)
        {
            case 0:
                CostsToShow[3].text = "RARE MAG";
                break;
            case 1:
                CostsToShow[3].text = "LEGENDARY MAG";
                break;
            case 2:
                CostsToShow[3].text = "MEGA MAG";
                break;
            case 3:
                CostsToShow[3].text = "NODE MAG";
                break;
            case 4:
                CostsToShow[3].text = "GEM MAG";
                break;
            case 5:
                CostsToShow[3].text = "TOKEN MAG";
                break;
        }

        ArrayID = PanelID;
        ActivationScreen.SetActive(true);
        magglassImage2.sprite = magGlassSprite[PanelID];
    }

    public void Activate()
    {
        if (ResearchVariables.PowerNodeInserted == 1)
        {
            // Clearing every slot first keeps at most one upgrade active.
            for (int i = 0; i < UpgradesActivated.Length; i++)
            {
                UpgradesActivated[i] = 0;
            }

            UpgradesActivated[ArrayID] = 1;
            PlayerPrefsX.SetIntArray("MagUpgradesActivated", UpgradesActivated);

            Activated = 1;
            PlayerPrefs.SetInt("Activated", Activated);
            //MAG TIMER-----------
            currentTime = UnbiasedTime.Instance.Now().AddMinutes(30);
            // Saved at once so the 30-minute end time survives a restart.
            ST.WriteTimestamp("UpgradeTimer", currentTime);

            MegaTextOnScreen.SetActive(true);
            // Hides the activation banner again after five seconds.
            Invoke("TurnOffMEGATEXT", 5);

        }
        else
        {
            // Without a power node nothing is activated; only the warning text is enabled.
            NoPowerNodeInserted.enabled = true;
        }
    }

    void TurnOffMEGATEXT()
    {
        MegaTextOnScreen.SetActive(false);
    }

    void CheckWhichUpgrade()
    {
        // Each flag is set independently. If several slots held 1, the last one checked would set
        // the label and sprite, though Activate leaves only one.
        if (UpgradesActivated[0] == 1)
        {
            RareUpgrade = true;
            CostsToShow[4].text = "RARE MAG";
            CurrentMag.sprite = magGlassSprite[0];
        }
        else
        {
            RareUpgrade = false;
        }

        if (UpgradesActivated[1] == 1)
        {
            LegeUpgrade = true;
            CostsToShow[4].text = "LEGENDARY MAG";
            CurrentMag.sprite = magGlassSprite[1];
        }
        else
        {
            LegeUpgrade = false;
        }

        if (UpgradesActivated[2] == 1)
        {
            MegaUpgrade = true;
            CostsToShow[4].text = "MEGA MAG";
            CurrentMag.sprite = magGlassSprite[2];
        }
        else
        {
            MegaUpgrade = false;
        }

        if (UpgradesActivated[3] == 1)
        {
            NodeUpgrade = true;
            CostsToShow[4].text = "NODE MAG";
            CurrentMag.sprite = magGlassSprite[3];
        }
        else
        {
            NodeUpgrade = false;
        }

        if (UpgradesActivated[4] == 1)
        {
            GemUpgrade = true;
            CostsToShow[4].text = "GEM MAG";
            CurrentMag.sprite = magGlassSprite[4];
        }
        else
        {
            GemUpgrade = false;
        }

        if (UpgradesActivated[5] == 1)
        {
            TokenUpgrade = true;
            CostsToShow[4].text = "TOKEN MAG";
            CurrentMag.sprite = magGlassSprite[5];
        }
        else
        {
            TokenUpgrade = false;
        }

        // The loop body does not use i. While Activated is set, the timer check repeats once per
        // slot with the same result; otherwise the no-upgrade sprite 6 replaces any sprite set
        // above.
        for (int i = 0; i < UpgradesActivated.Length; i++)
        {
            if (Activated > 0)
            {
                TimerCheck();
            }
            else
            {
                CurrentMag.sprite = magGlassSprite[6];
            }
        }
    }

    void TimerCheck()
    {
        // Any active slot locks all activate buttons, so no second upgrade can start while the
        // timer runs.
        for (int i = 0; i < UpgradesActivated.Length; i++)
        {
            if (UpgradesActivated[i] > 0)
            {
                for (int t = 0; t < ActivateButtons.Length; t++)
                {
                    ActivateButtons[t].GetComponent<Button>().interactable = false;
                }
            }
        }

        calculateTimeDifference();
    }

    void calculateTimeDifference()
    {
        difference = currentTime - UnbiasedTime.Instance.Now();

        if (difference.TotalSeconds > 0)
        {
            Timer.transform.parent.parent.gameObject.SetActive(true);
            // Uses the Minutes and Seconds components, so 12 min 5 s left shows as 12:05; a
            // 30-minute timer never reaches the hours component.
            TimeStringText = string.Format("{0}:{1:D2}", difference.Minutes, difference.Seconds);
            Timer.text = TimeStringText;
        }
        else
        {
            // On expiry, the timer panel two levels above the text is hidden, activations are
            // cleared, buttons re-enabled and the power node consumed, all saved. Setting
            // Activated to 0 stops further checks.
            Timer.transform.parent.parent.gameObject.SetActive(false);
            for (int i = 0; i < UpgradesActivated.Length; i++)
            {
                UpgradesActivated[i] = 0;
            }
            for (int t = 0; t < ActivateButtons.Length; t++)
            {
                ActivateButtons[t].GetComponent<Button>().interactable = true;
            }
            ResearchVariables.PowerNodeInserted = 0;
            PlayerPrefs.SetInt("PowerNodeInserted", ResearchVariables.PowerNodeInserted);
            PlayerPrefsX.SetIntArray("MagUpgradesActivated", UpgradesActivated);
            ST.WriteTimestamp("UpgradeTimer", currentTime);

            Activated = 0;
            PlayerPrefs.SetInt("Activated", Activated);
        }
    }

    public void showInfo(int magID)
    {
        // Set before activation so that MAGInfo's OnEnable reads the new index.
        MAGInfo.MAGID = magID;
        MagInfoGO.SetActive(true);
    }

    void OnApplicationPause(bool paused)
    {
        if (paused)
        {
            // Saved on pause and reloaded on resume, so the end time survives the app being
            // suspended.
            ST.WriteTimestamp("UpgradeTimer", currentTime);
        }
        else
        {
            currentTime = ST.ReadTimestamp("UpgradeTimer", UnbiasedTime.Instance.Now());
        }
    }

    void OnApplicationQuit()
    {
        ST.WriteTimestamp("UpgradeTimer", currentTime);
    }
}
