/*
 * Upgrades the museum through levels 0 to 2, paid either in coins (currencyVariables[0]) or in
 * currencyVariables[1]. Start loads the saved level. Update then recomputes from MuseumLevel every
 * frame the stairs visibility, the button label, the artifact cap and both prices, so Yes only has
 * to raise the level and save it. Yes compares the chosen balance with the price. On success it
 * deducts the price, plays a particle, saves the currency array and the level, and may show
 * tutorial 10; otherwise it opens the matching shop.
 */
using UnityEngine;
using UnityEngine.UI;

public class MuseumUpgradeManager : MonoBehaviour
{
    /// <summary>
    /// Static and shared. Level 0 hides the stairs, and level 2 is the last level and disables the
    /// upgrade button.
    /// </summary>
    public static int MuseumLevel;

    public Button UpgradeButton;

    public float UpgradePrice;
    public float barPrice;

    Text upgradeText;

    /// <summary>
    /// Set every frame from MuseumLevel: 25 at levels 0 and 1, and 50 only at level 2.
    /// </summary>
    public static int ArtifactMaxAmount;

    public GameObject UpgradePanel;
    public GameObject Stairs;

    public GameObject upgradeSpawnPos;
    public Transform upgradeparticle;
    

    public Text PanelInfoText;
    public Text TitlePanel;
    public Text Cost;
    public Text BarCost;

    
    void Start()
    {
        MuseumLevel = PlayerPrefs.GetInt("MuseumLevel");
        // Taken once from the button's children; Update rewrites this label every frame.
        upgradeText = UpgradeButton.GetComponentInChildren<Text>();
    }

   
    void Update()
    {

        if(MuseumLevel > 0)
        {
            Stairs.SetActive(true);
        }
        else
        {
            Stairs.SetActive(false);
        }

        if (MuseumLevel == 2)
        {
            upgradeText.text = "FULLY UPGRADED";
            UpgradeButton.interactable = false;
        }
        else
        {
            upgradeText.text = "UPGRADE MUSEUM";
        }

        // Prices are for the next upgrade. Level 0 costs 100000 coins or 25 of
        // currencyVariables[1], and level 1 costs 300000 coins or 50. At level 2 the prices stay
        // as last set.
        if (MuseumLevel == 0)
        {

            ArtifactMaxAmount = 25;
            UpgradePrice = 100000;
            barPrice = 25;

        }
        else if (MuseumLevel == 1)
        {
            PanelInfoText.text = "INCREASE ARTIFACT HOLD AMOUNT FROM 25 TO 50";
            TitlePanel.text = "INCREASE CAPACITY?";
            ArtifactMaxAmount = 25;
            UpgradePrice = 300000;
            barPrice = 50;

        }
        else if (MuseumLevel == 2)
        {
            ArtifactMaxAmount = 50;

        }

        Cost.text = UpgradePrice.ToString();
        BarCost.text = barPrice.ToString();

    }

    public void Upgrade()
    {
        UpgradePanel.SetActive(true);
    }

    public void Yes(int whichcurrency)
    {
        // whichcurrency 0 pays UpgradePrice in coins, and 1 pays barPrice from
        // currencyVariables[1].
        switch (whichcurrency)
        {
            case 0:
                if (GameManager.currencyVariables[0] >= UpgradePrice)
                {
                    upgradeparticle.Spawn(upgradeSpawnPos.transform.position);
                    GameManager.currencyVariables[0] -= UpgradePrice;
                    GameManager.GM.WithheldCoinAmount(GameManager.currencyVariables[0]);
                    PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);
                    MuseumLevel += 1;
                    PlayerPrefs.SetInt("MuseumLevel", MuseumLevel);

                    // Tutorial 10 is offered after any successful upgrade while TutorialStage10 is
                    // still 0.
                    if (TutorialScript.TutorialStage10 == 0)
                    {
                        GameManager.GM.ShowTutorial(10);
                    }


                }
                else
                {
                    GameManager.GM.CoinsShopPanel();
                }
                break;
            case 1:
                if (GameManager.currencyVariables[1] >= barPrice)
                {
                    upgradeparticle.Spawn(upgradeSpawnPos.transform.position);
                    GameManager.currencyVariables[1] -= barPrice;
                    GameManager.GM.WithheldCoinAmount(GameManager.currencyVariables[0]);
                    PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);
                    MuseumLevel += 1;
                    PlayerPrefs.SetInt("MuseumLevel", MuseumLevel);

                    if (TutorialScript.TutorialStage10 == 0)
                    {
                        GameManager.GM.ShowTutorial(10);
                    }

                }
                else
                {
                    GameManager.GM.BroBarShopPanel();
                }
                break;
        }
   

    }



}
