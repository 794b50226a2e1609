/*
 * Restores twelve saved cost values from PlayerPrefs when the component wakes, so a session
 * resumes with the costs from the last save. Each cost starts from its serialized inspector value,
 * and a stored integer replaces it only if its key exists.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExploreScript : MonoBehaviour
{

    /// <summary>
    /// Public, so Unity serializes these and the inspector value acts as the default whenever no
    /// saved key is present.
    /// </summary>
    public int ChinaCost;
    public int EgyptCost;
    public int SpainCost;
    public int EnglandCost;
    public int AmericaCost;
    public int RussiaCost;
    public int PeruCost;
    public int GreeceCost;
    public int ItalyCost;
    public int SkullCost;
    public int DinoCost;
    public int RetroCost;
    public int ChinaCostAdd;
    public int EgyptCostAdd;
    public int SpainCostAdd;
    public int EnglandCostAdd;
    public int AmericaCostAdd;
    public int RussiaCostAdd;
    public int PeruCostAdd;
    public int GreeceCostAdd;
    public int ItalyCostAdd;
    public int SkullCostAdd;
    public int DinoCostAdd;
    public int RetroCostAdd;
    public int ChinaCostMax;
    public int EgyptCostMax;
    public int SpainCostMax;
    public int EnglandCostMax;
    public int AmericaCostMax;
    public int RussiaCostMax;
    public int PeruCostMax;
    public int GreeceCostMax;
    public int ItalyCostMax;
    public int SkullCostMax;
    public int DinoCostMax;
    public int RetroCostMax;

    /// <summary>
    /// Awake runs before Start, so other scripts that read these costs in Start see the restored
    /// values.
    /// </summary>
    void Awake()
    {
        // The HasKey guard matters because GetInt on a missing key returns 0, which would wipe out
        // the inspector default.
        if (PlayerPrefs.HasKey("ES.ChinaInfo"))
        {
            ChinaCost = PlayerPrefs.GetInt("ES.ChinaInfo");
        }
        if (PlayerPrefs.HasKey("ES.EgyptInfo"))
        {
            EgyptCost = PlayerPrefs.GetInt("ES.EgyptInfo");
        }
        if (PlayerPrefs.HasKey("ES.SpainInfo"))
        {
            SpainCost = PlayerPrefs.GetInt("ES.SpainInfo");
        }
        if (PlayerPrefs.HasKey("ES.EnglandInfo"))
        {
            EnglandCost = PlayerPrefs.GetInt("ES.EnglandInfo");
        }
        if (PlayerPrefs.HasKey("ES.AmericaInfo"))
        {
            AmericaCost = PlayerPrefs.GetInt("ES.AmericaInfo");
        }
        if (PlayerPrefs.HasKey("ES.RussiaInfo"))
        {
            RussiaCost = PlayerPrefs.GetInt("ES.RussiaInfo");
        }
        if (PlayerPrefs.HasKey("ES.PeruInfo"))
        {
            PeruCost = PlayerPrefs.GetInt("ES.PeruInfo");
        }
        if (PlayerPrefs.HasKey("ES.GreeceInfo"))
        {
            GreeceCost = PlayerPrefs.GetInt("ES.GreeceInfo");
        }
        if (PlayerPrefs.HasKey("ES.ItalyInfo"))
        {
            ItalyCost = PlayerPrefs.GetInt("ES.ItalyInfo");
        }
        // These three keys use the "ESC." prefix, not "ES.", so whatever saves them must write
        // exactly these names or the load silently keeps the defaults.
        if (PlayerPrefs.HasKey("ESC.SkullInfo"))
        {
            SkullCost = PlayerPrefs.GetInt("ESC.SkullInfo");
        }
        if (PlayerPrefs.HasKey("ESC.DinoInfo"))
        {
            DinoCost = PlayerPrefs.GetInt("ESC.DinoInfo");
        }
        if (PlayerPrefs.HasKey("ESC.RetroInfo"))
        {
            RetroCost = PlayerPrefs.GetInt("ESC.RetroInfo");
        }
    }
}
