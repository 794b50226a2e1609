/*
 * Selects the active country's art, colors, label and button-check object and publishes them to
 * the rest of the game. The static whichcountry is the input. UpdateAllStuff switches on it and
 * copies that country's Inspector-assigned group into the general fields, the static CountryColors
 * and CountryName, the static CardManager.WBC, the GameName object's name and the CountryNameGO
 * text. It runs in Awake, OnEnable and every Update, so a change to whichcountry takes effect
 * within a frame.
 */
using UnityEngine.UI;
using UnityEngine;

public class CardHandler : MonoBehaviour {

    [Header("General")]
    public Sprite BackgroundEnv;
    public Sprite Backface;
    public Sprite[] Faces;
    public Sprite[] ItemsToFind;
    public GameObject GameName;
    /// <summary>
    /// These are static so other scripts can read the current country's color and label without a
    /// reference to this component; both are rewritten on every UpdateAllStuff call.
    /// </summary>
    public static Color CountryColors;
    public static string CountryName;
    public Text CountryNameGO;

    //Country specific stuff
    public static Country whichcountry;
    /// <summary>
    /// Instance copy of the static whichcountry, refreshed each Update. As a public field it is
    /// serialized and shows the current selection in the Inspector, which the static does not.
    /// Writing to it has no effect, because Update overwrites it.
    /// </summary>
    public Country whichcountry2;

    /// <summary>
    /// Member names matter beyond this switch. CorrectMatch builds a PlayerPrefs key from
    /// whichcountry plus "artifactsFound", e.g. "egyptartifactsFound", so renaming a member changes
    /// which saved value is read and written. DecideArtifacts maps each member to a location number
    /// with its own switch, not by ordinal.
    /// </summary>
    public enum Country
    {
        china,
        egypt,
        spain,
        england,
        america,
        russia,
        peru,
        greece,
        italy,
        skull,
        dino,
        retro
    }



    /// <summary>
    /// Each country group below holds the same sprites, item arrays and color plus a
    /// WorldButtonsCheck. UpdateAllStuff reads one whole group, so a new country needs a group
    /// here, an enum member and a case in the switch.
    /// </summary>
    [Header("China")]
    public WorldButtonsCheck chinawbc;

    public Sprite ChinaBackface;
    public Sprite ChinaBackgroundEnv;
    public Sprite[] ChinaFaces;
    public Sprite[] ChinaItems;
    public Color chinaColors;

    [Header("Egypt")]
    public WorldButtonsCheck egyptwbc;

    public Sprite EgyptBackface;
    public Sprite EgyptBackgroundEnv;
    public Sprite[] EgyptFaces;
    public Sprite[] EgyptItems;
    public Color egyptColors;

    [Header("Spain")]
    public WorldButtonsCheck spainwbc;

    public Sprite SpainBackface;
    public Sprite SpainBackgroundEnv;
    public Sprite[] SpainFaces;
    public Sprite[] SpainItems;
    public Color spainColors;

    [Header("England")]
    public WorldButtonsCheck englandwbc;

    public Sprite EnglandBackface;
    public Sprite EnglandBackgroundEnv;
    public Sprite[] EnglandFaces;
    public Sprite[] EnglandItems;
    public Color englandColors;

    [Header("America")]
    public WorldButtonsCheck americawbc;

    public Sprite AmericaBackface;
    public Sprite AmericaBackgroundEnv;
    public Sprite[] AmericaFaces;
    public Sprite[] AmericaItems;
    public Color americaColors;

    [Header("Russia")]
    public WorldButtonsCheck russiawbc;

    public Sprite RussiaBackface;
    public Sprite RussiaBackgroundEnv;
    public Sprite[] RussiaFaces;
    public Sprite[] RussiaItems;
    public Color russiaColors;

    [Header("Peru")]
    public WorldButtonsCheck peruwbc;

    public Sprite PeruBackface;
    public Sprite PeruBackgroundEnv;
    public Sprite[] PeruFaces;
    public Sprite[] PeruItems;
    public Color peruColors;

    [Header("Greece")]
    public WorldButtonsCheck greecewbc;

    public Sprite GreeceBackface;
    public Sprite GreeceBackgroundEnv;
    public Sprite[] GreeceFaces;
    public Sprite[] GreeceItems;
    public Color greeceColors;

    [Header("Italy")]
    public WorldButtonsCheck italywbc;

    public Sprite ItalyBackface;
    public Sprite ItalyBackgroundEnv;
    public Sprite[] ItalyFaces;
    public Sprite[] ItalyItems;
    public Color italyColors;

    [Header("Skull")]
    public WorldButtonsCheck skullwbc;

    public Sprite SkullBackface;
    public Sprite SkullBackgroundEnv;
    public Sprite[] SkullFaces;
    public Sprite[] SkullItems;
    public Color skullColors;

    [Header("Dino")]
    public WorldButtonsCheck dinowbc;

    public Sprite DinoBackface;
    public Sprite DinoBackgroundEnv;
    public Sprite[] DinoFaces;
    public Sprite[] DinoItems;
    public Color dinoColors;

    [Header("Retro Island")]
    public WorldButtonsCheck Retrowbc;

    public Sprite RetroBackface;
    public Sprite RetroBackgroundEnv;
    public Sprite[] RetroFaces;
    public Sprite[] RetroItems;
    public Color RetroColors;

    /// <summary>
    /// Fills the outputs before the Start of other components loaded with this object, so their
    /// Start sees the current country.
    /// </summary>
    private void Awake()
    {
        UpdateAllStuff();
    }

    /// <summary>
    /// Refreshes again on re-enable, since Update does not run while the object is inactive and
    /// whichcountry may have changed in the meantime.
    /// </summary>
    private void OnEnable()
    {
        UpdateAllStuff();
    }

    /// <summary>
    /// There is no change detection: every assignment, including the rename of GameName and the
    /// text write, repeats each frame even when the country is unchanged.
    /// </summary>
    private void Update()
    {
        whichcountry2 = whichcountry;
        UpdateAllStuff();
    }


    /// <summary>
    /// Every enum member has a case, so each call sets all outputs. GameName and CountryNameGO are
    /// dereferenced on every call, so both must be assigned in the Inspector.
    /// </summary>
    private void UpdateAllStuff()
    {
        switch(whichcountry)
        {
            case Country.china:
                Backface = ChinaBackface;
                BackgroundEnv = ChinaBackgroundEnv;
                Faces = ChinaFaces;
                ItemsToFind = ChinaItems;
                // Renames the GameName object, e.g. to "ChinaGame"; anything that finds it by name
                // sees the country-specific value.
                GameName.name = "ChinaGame";
                // Publishes this country's WorldButtonsCheck to the static CardManager.WBC; if
                // several CardHandlers exist, the last call wins.
                CardManager.WBC = chinawbc;
                CountryColors = chinaColors;
                CountryName = "CHINA";
                break;
            case Country.egypt:
                Backface = EgyptBackface;
                BackgroundEnv = EgyptBackgroundEnv;
                Faces = EgyptFaces;
                ItemsToFind = EgyptItems;
                GameName.name = "EgyptGame";
                CardManager.WBC = egyptwbc;
                CountryColors = egyptColors;
                CountryName = "EGYPT";
                break;
            case Country.spain:
                Backface = SpainBackface;
                BackgroundEnv = SpainBackgroundEnv;
                Faces = SpainFaces;
                ItemsToFind = SpainItems;
                GameName.name = "SpainGame";
                CardManager.WBC = spainwbc;
                CountryColors = spainColors;
                CountryName = "SPAIN";
                break;
            case Country.england:
                Backface = EnglandBackface;
                BackgroundEnv = EnglandBackgroundEnv;
                Faces = EnglandFaces;
                ItemsToFind = EnglandItems;
                GameName.name = "EnglandGame";
                CardManager.WBC = englandwbc;
                CountryColors = englandColors;
                CountryName = "ENGLAND";
                break;
            case Country.america:
                Backface = AmericaBackface;
                BackgroundEnv = AmericaBackgroundEnv;
                Faces = AmericaFaces;
                ItemsToFind = AmericaItems;
                GameName.name = "AmericaGame";
                CardManager.WBC = americawbc;
                CountryColors = americaColors;
                CountryName = "AMERICA";
                break;
            case Country.russia:
                Backface = RussiaBackface;
                BackgroundEnv = RussiaBackgroundEnv;
                Faces = RussiaFaces;
                ItemsToFind = RussiaItems;
                GameName.name = "RussiaGame";
                CardManager.WBC = russiawbc;
                CountryColors = russiaColors;
                CountryName = "RUSSIA";
                break;
            case Country.peru:
                Backface = PeruBackface;
                BackgroundEnv = PeruBackgroundEnv;
                Faces = PeruFaces;
                ItemsToFind = PeruItems;
                GameName.name = "PeruGame";
                CardManager.WBC = peruwbc;
                CountryColors = peruColors;
                CountryName = "PERU";
                break;
            case Country.greece:
                Backface = GreeceBackface;
                BackgroundEnv = GreeceBackgroundEnv;
                Faces = GreeceFaces;
                ItemsToFind = GreeceItems;
                GameName.name = "GreeceGame";
                CardManager.WBC = greecewbc;
                CountryColors = greeceColors;
                CountryName = "GREECE";
                break;
            case Country.italy:
                Backface = ItalyBackface;
                BackgroundEnv = ItalyBackgroundEnv;
                Faces = ItalyFaces;
                ItemsToFind = ItalyItems;
                GameName.name = "ItalyGame";
                CardManager.WBC = italywbc;
                CountryColors = italyColors;
                CountryName = "ITALY";
                break;
            case Country.skull:
                Backface = SkullBackface;
                BackgroundEnv = SkullBackgroundEnv;
                Faces = SkullFaces;
                ItemsToFind = SkullItems;
                GameName.name = "SkullGame";
                CardManager.WBC = skullwbc;
                CountryColors = skullColors;
                CountryName = "SKULL";
                break;
            case Country.dino:
                Backface = DinoBackface;
                BackgroundEnv = DinoBackgroundEnv;
                Faces = DinoFaces;
                ItemsToFind = DinoItems;
                GameName.name = "DinoGame";
                CardManager.WBC = dinowbc;
                CountryColors = dinoColors;
                // The dino country is labelled JURASSIC rather than DINO.
                CountryName = "JURASSIC";
                break;
            case Country.retro:
                Backface = RetroBackface;
                BackgroundEnv = RetroBackgroundEnv;
                Faces = RetroFaces;
                ItemsToFind = RetroItems;
                GameName.name = "RetroGame";
                CardManager.WBC = Retrowbc;
                CountryColors = RetroColors;
                CountryName = "RETRO";
                break;
        }

        // Writes the label for whichever case ran; concatenating with an empty string still gives
        // a string if CountryName were null.
        CountryNameGO.text = CountryName + "";
    }
}
