/*
 * Loads and holds saved progress for twelve exhibition rooms: per-room artefact counts,
 * coins-per-minute and value arrays, plus each room's state and the gem balance. Everything lives
 * in static fields, so other scripts read and change it directly, and the component exposes itself
 * through IF and IFGO. Awake restores the data from PlayerPrefs, and Start shows the item total.
 * Update keeps the gem label current and, when check is raised, tests a collection achievement and
 * refreshes the item label.
 */
using UnityEngine;
using UnityEngine.UI;


public class ItemsFound : MonoBehaviour
{

    /// <summary>
    /// Set in Awake to this component and its object; if several instances exist, the last one to
    /// wake wins.
    /// </summary>
    public static ItemsFound IF;
    public static GameObject IFGO;
    /// <summary>
    /// Each room has an int Items array and float CPM and Value arrays. These hold fifteen zeros
    /// until a saved array, of whatever length was stored, replaces them in Awake.
    /// </summary>
    public static int[] chinaItems = new int[15];
    public static int[] EgyptItems = new int[15];
    public static int[] SpainItems = new int[15];
    public static int[] EnglandItems = new int[15];
    public static int[] AmericaItems = new int[15];
    public static int[] RussiaItems = new int[15];
    public static int[] PeruItems = new int[15];
    public static int[] GreeceItems = new int[15];
    public static int[] ItalyItems = new int[15];
    public static int[] SkullItems = new int[15];
    public static int[] DinoItems = new int[15];
    public static int[] RetroItems = new int[15];
    public static float[] chinaCPM = new float[15];
    public static float[] EgyptCPM = new float[15];
    public static float[] SpainCPM = new float[15];
    public static float[] EnglandCPM = new float[15];
    public static float[] AmericaCPM = new float[15];
    public static float[] RussiaCPM = new float[15];
    public static float[] PeruCPM = new float[15];
    public static float[] GreeceCPM = new float[15];
    public static float[] ItalyCPM = new float[15];
    public static float[] SkullCPM = new float[15];
    public static float[] DinoCPM = new float[15];
    public static float[] RetroCPM = new float[15];
    public static float[] chinaValue = new float[15];
    public static float[] EgyptValue = new float[15];
    public static float[] SpainValue = new float[15];
    public static float[] EnglandValue = new float[15];
    public static float[] AmericaValue = new float[15];
    public static float[] RussiaValue = new float[15];
    public static float[] PeruValue = new float[15];
    public static float[] GreeceValue = new float[15];
    public static float[] ItalyValue = new float[15];
    public static float[] SkullValue = new float[15];
    public static float[] DinoValue = new float[15];
    public static float[] RetroValue = new float[15];

    /// <summary>
    /// Totals shared with other scripts; of these, only ItemsAmount is displayed here, in ItemsGO.
    /// </summary>
    public static int ItemsAmount;
    public static float CoinsPerMinuteTotal;
    public static float MuseumValueTotal;

    public static float GemsCoinsPerminute;
    /// <summary>
    /// Read from "GemsAmount" in Awake, where a missing key yields 0, and written to GemAmount
    /// every frame.
    /// </summary>
    public static int GemsAmount;

    public Text ItemsGO;

    public Text GemAmount;
    /// <summary>
    /// One int per room, loaded by RoomChecker, and 0 when nothing is saved.
    /// </summary>
    public static int ChinaRoom;
    public static int EgyptRoom;
    public static int SpainRoom;
    public static int EnglandRoom;
    public static int AmericaRoom;
    public static int RussiaRoom;
    public static int PeruRoom;
    public static int GreeceRoom;
    public static int ItalyRoom;
    public static int SkullRoom;
    public static int DinoRoom;
    public static int RetroRoom;

    public Image[] LockedRoomsImage;
    /// <summary>
    /// After Awake these reference the same arrays as ItalyItems and SkullItems, so a change
    /// through either name shows in both until one of them is reassigned.
    /// </summary>
    public int[] Italyit = new int[15];
    public int[] Skullit = new int[15];
    public Color[] AmountColours;
    /// <summary>
    /// Raise this to make the next Update re-run the achievement test and redraw the item total
    /// once.
    /// </summary>
    public static bool check;
    // Use this for initialization

    void Awake()
    {
        // Loading runs in Awake, so the statics are filled before any other script's Start reads
        // them.
        IFGO = gameObject;
        IF = IFGO.GetComponent<ItemsFound>();
        GemsAmount = PlayerPrefs.GetInt("GemsAmount");
        GetItemsPrefs();
        GetCPMPrefs();
        GetValuePrefs();
        RoomChecker();
        // This must follow GetItemsPrefs, which swaps in new arrays; assigned earlier, these
        // fields would keep the discarded default arrays.
        Italyit = ItalyItems;
        Skullit = SkullItems;
    }

    void Start()
    {
        ItemsGO.text = CurrencyConverter.Instance.GetCurrencyIntoString(ItemsAmount, false, true);
        // Raising check here makes the first Update also run the achievement test on the loaded
        // data.
        check = true;
    }

    void Update()
    {
        // The gem label is rewritten every frame, so changes to the static GemsAmount appear
        // without any flag.
        GemAmount.text = GemsAmount.ToString();

        if (check)
        {

            // Achievement 25 needs slot 7 filled in each of the first nine rooms; Skull, Dino and
            // Retro are not checked. For example, chinaItems[7] = 2 with the other eight at 1
            // passes, but any single zero fails. Each checked array needs at least eight entries.
            if (chinaItems[7] > 0 && EgyptItems[7] > 0 && SpainItems[7] > 0 && EnglandItems[7] > 0 && AmericaItems[7] > 0 && RussiaItems[7] > 0 && PeruItems[7] > 0 && GreeceItems[7] > 0 && ItalyItems[7] > 0)
            {
                AchievementHandler.WhichAchievement(25);
            }

            ItemsGO.text = CurrencyConverter.Instance.GetCurrencyIntoString(ItemsAmount, false, true);
            check = false;
        }
    }

    /// <summary>
    /// Each room falls back to 0 when its key is missing. The explicit reset matters because
    /// statics outlive scene reloads, so a value left from earlier in the session would otherwise
    /// remain.
    /// </summary>
    void RoomChecker()
    {

        if (PlayerPrefs.HasKey("ChinaRoom"))
        {
            ChinaRoom = PlayerPrefs.GetInt("ChinaRoom");
        }
        else
        {
            ChinaRoom = 0;
        }
        if (PlayerPrefs.HasKey("EgyptRoom"))
        {
            EgyptRoom = PlayerPrefs.GetInt("EgyptRoom");
        }
        else
        {
            EgyptRoom = 0;
        }
        if (PlayerPrefs.HasKey("SpainRoom"))
        {
            SpainRoom = PlayerPrefs.GetInt("SpainRoom");
        }
        else
        {
            SpainRoom = 0;
        }
        if (PlayerPrefs.HasKey("EnglandRoom"))
        {
            EnglandRoom = PlayerPrefs.GetInt("EnglandRoom");
        }
        else
        {
            EnglandRoom = 0;
        }
        if (PlayerPrefs.HasKey("AmericaRoom"))
        {
            AmericaRoom = PlayerPrefs.GetInt("AmericaRoom");
        }
        else
        {
            AmericaRoom = 0;
        }
        if (PlayerPrefs.HasKey("RussiaRoom"))
        {
            RussiaRoom = PlayerPrefs.GetInt("RussiaRoom");
        }
        else
        {
            RussiaRoom = 0;
        }
        if (PlayerPrefs.HasKey("PeruRoom"))
        {
            PeruRoom = PlayerPrefs.GetInt("PeruRoom");
        }
        else
        {
            PeruRoom = 0;
        }
        if (PlayerPrefs.HasKey("GreeceRoom"))
        {
            GreeceRoom = PlayerPrefs.GetInt("GreeceRoom");
        }
        else
        {
            GreeceRoom = 0;
        }
        if (PlayerPrefs.HasKey("ItalyRoom"))
        {
            ItalyRoom = PlayerPrefs.GetInt("ItalyRoom");
        }
        else
        {
            ItalyRoom = 0;
        }
        if (PlayerPrefs.HasKey("SkullRoom"))
        {
            SkullRoom = PlayerPrefs.GetInt("SkullRoom");
        }
        else
        {
            SkullRoom = 0;
        }
        if (PlayerPrefs.HasKey("DinoRoom"))
        {
            DinoRoom = PlayerPrefs.GetInt("DinoRoom");
        }
        else
        {
            DinoRoom = 0;
        }
        if (PlayerPrefs.HasKey("RetroRoom"))
        {
            RetroRoom = PlayerPrefs.GetInt("RetroRoom");
        }
        else
        {
            RetroRoom = 0;
        }
    }

    /// <summary>
    /// Unlike RoomChecker, a missing key leaves the array untouched: the fifteen-zero default on
    /// first load, or whatever it held earlier in the session.
    /// </summary>
    void GetItemsPrefs()
    {
        if (PlayerPrefs.HasKey("chinaItems"))
            chinaItems = PlayerPrefsX.GetIntArray("chinaItems");

        if (PlayerPrefs.HasKey("EgyptItems"))
            EgyptItems = PlayerPrefsX.GetIntArray("EgyptItems");

        if (PlayerPrefs.HasKey("SpainItems"))
            SpainItems = PlayerPrefsX.GetIntArray("SpainItems");

        if (PlayerPrefs.HasKey("EnglandItems"))
            EnglandItems = PlayerPrefsX.GetIntArray("EnglandItems");

        if (PlayerPrefs.HasKey("AmericaItems"))
            AmericaItems = PlayerPrefsX.GetIntArray("AmericaItems");

        if (PlayerPrefs.HasKey("RussiaItems"))
            RussiaItems = PlayerPrefsX.GetIntArray("RussiaItems");

        if (PlayerPrefs.HasKey("PeruItems"))
            PeruItems = PlayerPrefsX.GetIntArray("PeruItems");

        if (PlayerPrefs.HasKey("GreeceItems"))
            GreeceItems = PlayerPrefsX.GetIntArray("GreeceItems");

        if (PlayerPrefs.HasKey("ItalyItems"))
            ItalyItems = PlayerPrefsX.GetIntArray("ItalyItems");

        if (PlayerPrefs.HasKey("SkullItems"))
            SkullItems = PlayerPrefsX.GetIntArray("SkullItems");

        if (PlayerPrefs.HasKey("DinoItems"))
            DinoItems = PlayerPrefsX.GetIntArray("DinoItems");


        if (PlayerPrefs.HasKey("RetroItems"))
            RetroItems = PlayerPrefsX.GetIntArray("RetroItems");
    }

    void GetCPMPrefs()
    {
        // The gem coins-per-minute rate is a single float, restored here alongside the per-room
        // arrays; it keeps its current value when nothing is saved.
        if (PlayerPrefs.HasKey("GemsCoinsPerminute"))
            GemsCoinsPerminute = PlayerPrefs.GetFloat("GemsCoinsPerminute");


        // Each per-room CPM array is replaced wholesale by the saved one, whose length may differ
        // from fifteen.
        if (PlayerPrefs.HasKey("chinaCPM"))
            chinaCPM = PlayerPrefsX.GetFloatArray("chinaCPM");

        if (PlayerPrefs.HasKey("EgyptCPM"))
            EgyptCPM = PlayerPrefsX.GetFloatArray("EgyptCPM");

        if (PlayerPrefs.HasKey("SpainCPM"))
            SpainCPM = PlayerPrefsX.GetFloatArray("SpainCPM");

        if (PlayerPrefs.HasKey("EnglandCPM"))
            EnglandCPM = PlayerPrefsX.GetFloatArray("EnglandCPM");

        if (PlayerPrefs.HasKey("AmericaCPM"))
            AmericaCPM = PlayerPrefsX.GetFloatArray("AmericaCPM");

        if (PlayerPrefs.HasKey("RussiaCPM"))
            RussiaCPM = PlayerPrefsX.GetFloatArray("RussiaCPM");

        if (PlayerPrefs.HasKey("PeruCPM"))
            PeruCPM = PlayerPrefsX.GetFloatArray("PeruCPM");

        if (PlayerPrefs.HasKey("GreeceCPM"))
            GreeceCPM = PlayerPrefsX.GetFloatArray("GreeceCPM");

        if (PlayerPrefs.HasKey("ItalyCPM"))
            ItalyCPM = PlayerPrefsX.GetFloatArray("ItalyCPM");

        if (PlayerPrefs.HasKey("SkullCPM"))
            SkullCPM = PlayerPrefsX.GetFloatArray("SkullCPM");

        if (PlayerPrefs.HasKey("DinoCPM"))
            DinoCPM = PlayerPrefsX.GetFloatArray("DinoCPM");


        if (PlayerPrefs.HasKey("RetroCPM"))
            RetroCPM = PlayerPrefsX.GetFloatArray("RetroCPM");
    }

    /// <summary>
    /// Follows the same pattern for the value arrays, with one PlayerPrefsX key per room named
    /// after its field.
    /// </summary>
    void GetValuePrefs()
    {
        if (PlayerPrefs.HasKey("chinaValue"))
            chinaValue = PlayerPrefsX.GetFloatArray("chinaValue");

        if (PlayerPrefs.HasKey("EgyptValue"))
            EgyptValue = PlayerPrefsX.GetFloatArray("EgyptValue");

        if (PlayerPrefs.HasKey("SpainValue"))
            SpainValue = PlayerPrefsX.GetFloatArray("SpainValue");

        if (PlayerPrefs.HasKey("EnglandValue"))
            EnglandValue = PlayerPrefsX.GetFloatArray("EnglandValue");

        if (PlayerPrefs.HasKey("AmericaValue"))
            AmericaValue = PlayerPrefsX.GetFloatArray("AmericaValue");

        if (PlayerPrefs.HasKey("RussiaValue"))
            RussiaValue = PlayerPrefsX.GetFloatArray("RussiaValue");

        if (PlayerPrefs.HasKey("PeruValue"))
            PeruValue = PlayerPrefsX.GetFloatArray("PeruValue");

        if (PlayerPrefs.HasKey("GreeceValue"))
            GreeceValue = PlayerPrefsX.GetFloatArray("GreeceValue");

        if (PlayerPrefs.HasKey("ItalyValue"))
            ItalyValue = PlayerPrefsX.GetFloatArray("ItalyValue");

        if (PlayerPrefs.HasKey("SkullValue"))
            SkullValue = PlayerPrefsX.GetFloatArray("SkullValue");

        if (PlayerPrefs.HasKey("DinoValue"))
            DinoValue = PlayerPrefsX.GetFloatArray("DinoValue");


        if (PlayerPrefs.HasKey("RetroValue"))
            RetroValue = PlayerPrefsX.GetFloatArray("RetroValue");
    }
}
