/*
 * Fills twelve EnergyBar progress bars, one per land, with saved levels each time the object is
 * enabled, then colours each bar by how far it has got. Each land is read from its own saved int
 * array, whose first element is the level, capped at 25 for display. Bar colours come from the
 * RoomSummary on GameManager.GMGO, so that object must exist before this one is enabled.
 */
using UnityEngine;
using EnergyBarToolkit;



public class CountryExplorerLevelsStats : MonoBehaviour
{
    /// <summary>
    /// Copies of each land's saved array; capping element 0 at 25 changes only these copies, never
    /// the saved data.
    /// </summary>
    int[] china;
    int[] egypt;
    int[] spain;
    int[] england;
    int[] america;
    int[] russia;
    int[] peru;
    int[] greece;
    int[] italy;
    int[] skull;
    int[] dino;
    int[] retro;

    RoomSummary rs;


    /// <summary>
    /// Must hold twelve bars in the order China, Egypt, Spain, England, America, Russia, Peru,
    /// Greece, Italy, Skull, Dino, Retro; the index used in each block below depends on this order.
    /// </summary>
    public EnergyBar[] EB;
    void Awake()
    {

    }
    /// <summary>
    /// Runs on every enable, not once, so reopening the panel picks up levels saved since it was
    /// last shown.
    /// </summary>
    void OnEnable()
    {
        rs = GameManager.GMGO.GetComponent<RoomSummary>();
        // A land with no save key leaves its bar at whatever value it already had.
        if (PlayerPrefs.HasKey("ChinaGameLevelManagerSave"))
        {
            china = PlayerPrefsX.GetIntArray("ChinaGameLevelManagerSave");
            // Example: a saved level of 31 is shown as 25, a full bar.
            if (china[0] >= 25)
            {
                china[0] = 25;
            }
            EB[0].valueCurrent = china[0];

        }
        else
        {

        }
        if (PlayerPrefs.HasKey("EgyptGameLevelManagerSave"))
        {
            egypt = PlayerPrefsX.GetIntArray("EgyptGameLevelManagerSave");
            if (egypt[0] >= 25)
            {
                egypt[0] = 25;
            }
            EB[1].valueCurrent = egypt[0];
        }
        else
        {

        }
        if (PlayerPrefs.HasKey("SpainGameLevelManagerSave"))
        {
            spain = PlayerPrefsX.GetIntArray("SpainGameLevelManagerSave");
            if (spain[0] >= 25)
            {
                spain[0] = 25;
            }
            EB[2].valueCurrent = spain[0];
        }
        else
        {

        }
        if (PlayerPrefs.HasKey("EnglandGameLevelManagerSave"))
        {
            england = PlayerPrefsX.GetIntArray("EnglandGameLevelManagerSave");
            if (england[0] >= 25)
            {
                england[0] = 25;
            }
            EB[3].valueCurrent = england[0];
        }
        else
        {

        }
        if (PlayerPrefs.HasKey("AmericaGameLevelManagerSave"))
        {
            america = PlayerPrefsX.GetIntArray("AmericaGameLevelManagerSave");
            if (america[0] >= 25)
            {
                america[0] = 25;
            }
            EB[4].valueCurrent = america[0];
        }
        else
        {

        }
        if (PlayerPrefs.HasKey("RussiaGameLevelManagerSave"))
        {
            russia = PlayerPrefsX.GetIntArray("RussiaGameLevelManagerSave");
            if (russia[0] >= 25)
            {
                russia[0] = 25;
            }
           
            EB[5].valueCurrent = russia[0];
        }
        else
        {

        }
        if (PlayerPrefs.HasKey("PeruGameLevelManagerSave"))
        {
            peru = PlayerPrefsX.GetIntArray("PeruGameLevelManagerSave");
            if (peru[0] >= 25)
            {
                peru[0] = 25;
            }
            EB[6].valueCurrent = peru[0];
        }
        else
        {

        }
        if (PlayerPrefs.HasKey("GreeceGameLevelManagerSave"))
        {
            greece = PlayerPrefsX.GetIntArray("GreeceGameLevelManagerSave");
            if (greece[0] >= 25)
            {
                greece[0] = 25;
            }
            EB[7].valueCurrent = greece[0];
        }
        else
        {

        }
        if (PlayerPrefs.HasKey("ItalyGameLevelManagerSave"))
        {
            italy = PlayerPrefsX.GetIntArray("ItalyGameLevelManagerSave");
            if (italy[0] >= 25)
            {
                italy[0] = 25;
            }
            EB[8].valueCurrent = italy[0];
           
        }
        else
        {

        }
        if (PlayerPrefs.HasKey("SkullGameLevelManagerSave"))
        {
            skull = PlayerPrefsX.GetIntArray("SkullGameLevelManagerSave");
            if (skull[0] >= 25)
            {
                skull[0] = 25;
            }
            EB[9].valueCurrent = skull[0];
        }
        else
        {

        }
        if (PlayerPrefs.HasKey("DinoGameLevelManagerSave"))
        {
            dino = PlayerPrefsX.GetIntArray("DinoGameLevelManagerSave");
            if (dino[0] >= 25)
            {
                dino[0] = 25;
            }
            EB[10].valueCurrent = dino[0];
        }
        else
        {

        }
        if (PlayerPrefs.HasKey("RetroGameLevelManagerSave"))
        {
            retro = PlayerPrefsX.GetIntArray("RetroGameLevelManagerSave");
            if (retro[0] >= 25)
            {
                retro[0] = 25;
            }
            EB[11].valueCurrent = retro[0];
        }
        else
        {

        }

        // Picks a colour tier from each bar's value: 25 or more uses rarityColours[4], 20 to 24
        // uses [3], 15 to 19 uses [2], 10 to 14 uses [1], and anything below 10 uses [7]. Example:
        // a level of 17 takes rarityColours[2]. rarityColours therefore needs at least eight
        // entries.
        for (int i = 0; i < EB.Length; i++)
        {
            if (EB[i].valueCurrent >= 25)
            {
                // Each bar needs a FilledRendererUGUI on the same object, since only its
                // spriteBarColor is changed here.
                EB[i].GetComponent<FilledRendererUGUI>().spriteBarColor = rs.rarityColours[4];
            }
            else if (EB[i].valueCurrent >= 20 && EB[i].valueCurrent < 25)
            {
                EB[i].GetComponent<FilledRendererUGUI>().spriteBarColor = rs.rarityColours[3];
            }
            else if (EB[i].valueCurrent >= 15 && EB[i].valueCurrent < 20)
            {
                EB[i].GetComponent<FilledRendererUGUI>().spriteBarColor = rs.rarityColours[2];
            }
            else if (EB[i].valueCurrent >= 10 && EB[i].valueCurrent < 15)
            {
                EB[i].GetComponent<FilledRendererUGUI>().spriteBarColor = rs.rarityColours[1];
            }
            else
            {
                EB[i].GetComponent<FilledRendererUGUI>().spriteBarColor = rs.rarityColours[7];
            }
        }
    }
}
