/*
 * Keeps per-room item counts, coins-per-minute and value totals in static fields, rebuilds them
 * from the ItemsFound arrays every frame, and shows them in the Top and Middle text labels. Update
 * calls UpdateAmounts first, which reloads the saved item arrays through GetPrefs, writes the
 * labels and checks achievements. It then calls ArrayIntTotalsCheck, which recomputes the statics,
 * writes the grand totals back into ItemsFound and PlayerPrefs, and finally stores the summed room
 * values in GameManager.currencyVariables[3]. Because of that order, the labels and achievement
 * checks use the counts from the previous frame's ArrayIntTotalsCheck. The statics start at zero
 * and are shared with other scripts, such as SwipePanels.
 */
using UnityEngine;
using UnityEngine.UI;

public class Stats : MonoBehaviour {
    public Text[] Top;
    public Text[] Middle;
    float timer;
    ItemsFound IF;
    /// <summary>
    /// Per-room item counts, each rebuilt every frame as the sum of the matching ItemsFound array.
    /// They are static so other scripts can read them without holding a reference to this
    /// component.
    /// </summary>
    public static int ChinaItems, EgyptItems, SpainItems, EnglandItems, AmericaItems, RussiaItems,
    PeruItems, GreeceItems, ItalyItems, SkullItems, DinoItems, RetroItems;
    public static float GemCPM;
    /// <summary>
    /// Instance copies of ChinaCPM and ItemsFound.GemsCoinsPerminute, refreshed in Update, so the
    /// values show in the Inspector, which does not display static fields.
    /// </summary>
    public float ChinaCPMtest, gemCPMtest;
    /// <summary>
    /// Per-room coins per minute. A room's value is forced to 0 whenever its RoomConstructionStatus
    /// entry is not 1.
    /// </summary>
    public static float ChinaCPM, EgyptCPM, SpainCPM, EnglandCPM, AmericaCPM, RussiaCPM,
    PeruCPM, GreeceCPM, ItalyCPM, SkullCPM, DinoCPM, RetroCPM;
    /// <summary>
    /// Per-room value, zeroed like the CPM fields for rooms whose construction status is not 1.
    /// Update adds all twelve into currencyVariables[3].
    /// </summary>
    public static float ChinaValue, EgyptValue, SpainValue, EnglandValue, AmericaValue, RussiaValue,
    PeruValue, GreeceValue, ItalyValue, SkullValue, DinoValue, RetroValue;
    // Use this for initialization
    void Start()
    {
        IF = GameObject.Find("GameManager").GetComponent<ItemsFound>();
        // Invoke looks the method up by its name string, so renaming CheckValues breaks this call
        // at run time rather than at compile time.
        Invoke("CheckValues", 2);
    }

    void Awake()
    {
        IF = GameObject.Find("GameManager").GetComponent<ItemsFound>();
        Invoke("CheckValues", 2);
    }

    void CheckValues()
    {
        // Only raises the shared static flag. Nothing in this class sets it back to false.
        check = true;
    }
    
    /// <summary>
    /// Adds every element in index order; an empty array returns 0. The sum is unchecked, so it
    /// wraps on overflow, e.g. int.MaxValue + 1 gives int.MinValue.
    /// </summary>
    public int ArrayIntTotal(int[] toBeSummed)
    {
        int total = 0;
        for (int i = 0; i < toBeSummed.Length; i++)
        {
            total += toBeSummed[i];
        }
        return total;
    }

    /// <summary>
    /// Float sum in index order; an empty array returns 0. Once a total is large, small additions
    /// are lost, e.g. 16777216f + 1f stays 16777216f.
    /// </summary>
    public float ArrayFloatTotal(float[] toBeSummed)
    {
        float total = 0;
        for (int i = 0; i < toBeSummed.Length; i++)
        {
            total += toBeSummed[i];
        }
        return total;
    }

    // Update is called once per frame
    void Update () {
        // Runs before ArrayIntTotalsCheck, so the labels and achievements it handles see the
        // counts computed in the previous frame.
        UpdateAmounts();
        ChinaCPMtest = ChinaCPM;
        gemCPMtest = ItemsFound.GemsCoinsPerminute;
        ArrayIntTotalsCheck();
        // Rooms that are not built contribute 0 here, because ArrayIntTotalsCheck has just zeroed
        // their Value fields.
        float ValueTotal = ChinaValue + EgyptValue + SpainValue + EnglandValue + AmericaValue + RussiaValue + PeruValue + GreeceValue +
    ItalyValue + SkullValue + DinoValue + RetroValue;
        // Written after ArrayIntTotalsCheck has already saved currencyVariables, so the saved copy
        // holds the index-3 total from the previous frame.
        GameManager.currencyVariables[3] = ValueTotal;
    }

    public static bool check;

    public void UpdateAmounts()
    {
        // Each ItemsFound item array whose key exists in PlayerPrefs is replaced by its saved
        // copy, so the totals below follow what is stored rather than any unsaved in-memory
        // changes.
        GetPrefs();
        ItemsFound.check = true;

        // The first two labels pass true as the last argument and the other three pass false,
        // which changes how CurrencyConverter formats them.
        Top[0].text = CurrencyConverter.Instance.GetCurrencyIntoString(ItemsFound.ItemsAmount, false, true);
        Top[1].text = CurrencyConverter.Instance.GetCurrencyIntoString(GameManager.currencyVariables[2], false, true);
        Top[2].text = CurrencyConverter.Instance.GetCurrencyIntoString(GameManager.currencyVariables[0], false, false);
        Top[3].text = CurrencyConverter.Instance.GetCurrencyIntoString(GameManager.Karma, false, false);
        Top[4].text = CurrencyConverter.Instance.GetCurrencyIntoString(GameManager.currencyVariables[1], false, false);
        // The nine country rows are always filled. Rows 9 to 11 are shown only when their count is
        // above zero.
        Middle[0].text = ChinaItems.ToString();
        Middle[1].text = EgyptItems.ToString();
        Middle[2].text = SpainItems.ToString();
        Middle[3].text = EnglandItems.ToString();
        Middle[4].text = AmericaItems.ToString();
        Middle[5].text = RussiaItems.ToString();
        Middle[6].text = PeruItems.ToString();
        Middle[7].text = GreeceItems.ToString();
        Middle[8].text = ItalyItems.ToString();
        if (SkullItems > 0)
        {
            Middle[9].text = SkullItems.ToString();
            // Toggles the parent object, so the whole row is shown or hidden, not just the text.
            Middle[9].transform.parent.gameObject.SetActive(true);
        }
        else
        {
            // The text is left as it was when the count is 0, but the row is hidden, so the old
            // value is not visible.
            Middle[9].transform.parent.gameObject.SetActive(false);
        }
        if (DinoItems > 0)
        {
            Middle[10].text = DinoItems.ToString();
            Middle[10].transform.parent.gameObject.SetActive(true);
        }
        else
        {
            Middle[10].transform.parent.gameObject.SetActive(false);
        }
        if (RetroItems > 0)
        {
            Middle[11].text = RetroItems.ToString();
            Middle[11].transform.parent.gameObject.SetActive(true);
        }
        else
        {
            Middle[11].transform.parent.gameObject.SetActive(false);
        }
       
		// This fires on every frame while the total is at least 50, not only on the frame the
		// threshold is first crossed.
		if(ItemsFound.ItemsAmount >= 50) {
			AchievementHandler.WhichAchievement(5);
		}
		// Needs each of the nine country rooms to reach 175. The Skull, Dino and Retro counts play
		// no part in this check.
		if(ChinaItems >= 175 && EgyptItems >= 175 && SpainItems >= 175 && EnglandItems >= 175 && AmericaItems >= 175 && RussiaItems >= 175
			&& PeruItems >= 175 && GreeceItems >= 175 && ItalyItems >= 175) {

			AchievementHandler.WhichAchievement(22);
		}
	}

    /// <summary>
    /// Walks the twelve rooms in RoomConstructionStatus index order 0 to 11. For each room it sums
    /// the item array, fires a per-room achievement (11 to 19) at 175 items for the nine country
    /// rooms, and sums CPM and value only when that room's status is 1.
    /// </summary>
    void ArrayIntTotalsCheck()
    {
        // Items are counted whatever the construction status, so unbuilt rooms still add to
        // ItemsAmount and to the Middle labels.
        ChinaItems = ArrayIntTotal(ItemsFound.chinaItems);
        if (ChinaItems >= 175)
        {
            AchievementHandler.WhichAchievement(11);
        }
        // Example: if status[1] is 0, EgyptCPM and EgyptValue become 0 even when their arrays hold
        // entries, so Egypt adds nothing to CoinsPerMinuteTotal or to currencyVariables[3].
        if (UnderContruction.RoomConstructionStatus[0] == 1) {
            ChinaCPM = ArrayFloatTotal(ItemsFound.chinaCPM);
            ChinaValue = ArrayFloatTotal(ItemsFound.chinaValue);
        }
        else
        {
            ChinaCPM = 0;
            ChinaValue = 0;
        }
        EgyptItems = ArrayIntTotal(ItemsFound.EgyptItems);
        if (EgyptItems >= 175)
        {
            AchievementHandler.WhichAchievement(12);
        }
        if (UnderContruction.RoomConstructionStatus[1] == 1)
        {
            EgyptCPM = ArrayFloatTotal(ItemsFound.EgyptCPM);
            EgyptValue = ArrayFloatTotal(ItemsFound.EgyptValue);
        }
        else
        {
            EgyptCPM = 0;
            EgyptValue = 0;
        }
        SpainItems = ArrayIntTotal(ItemsFound.SpainItems);
        if (SpainItems >= 175)
        {
            AchievementHandler.WhichAchievement(13);
        }
        if (UnderContruction.RoomConstructionStatus[2] == 1)
        {
            SpainCPM = ArrayFloatTotal(ItemsFound.SpainCPM);
            SpainValue = ArrayFloatTotal(ItemsFound.SpainValue);
        }
        else
        {
            SpainCPM = 0;
            SpainValue = 0;
        }
        EnglandItems = ArrayIntTotal(ItemsFound.EnglandItems);
        if (EnglandItems >= 175)
        {
            AchievementHandler.WhichAchievement(14);
        }
        if (UnderContruction.RoomConstructionStatus[3] == 1)
        {
            EnglandCPM = ArrayFloatTotal(ItemsFound.EnglandCPM);
            EnglandValue = ArrayFloatTotal(ItemsFound.EnglandValue);
        }
        else
        {
            EnglandCPM = 0;
            EnglandValue = 0;
        }
        AmericaItems = ArrayIntTotal(ItemsFound.AmericaItems);
        if (AmericaItems >= 175)
        {
            AchievementHandler.WhichAchievement(15);
        }
        if (UnderContruction.RoomConstructionStatus[4] == 1)
        {
            AmericaCPM = ArrayFloatTotal(ItemsFound.AmericaCPM);
            AmericaValue = ArrayFloatTotal(ItemsFound.AmericaValue);
        }
        else
        {
            AmericaCPM = 0;
            AmericaValue = 0;
        }
        RussiaItems = ArrayIntTotal(ItemsFound.RussiaItems);
        if (RussiaItems >= 175)
        {
            AchievementHandler.WhichAchievement(16);
        }
        if (UnderContruction.RoomConstructionStatus[5] == 1)
        {
            RussiaCPM = ArrayFloatTotal(ItemsFound.RussiaCPM);
            RussiaValue = ArrayFloatTotal(ItemsFound.RussiaValue);
        }
        else
        {
            RussiaCPM = 0;
            RussiaValue = 0;
        }
        PeruItems = ArrayIntTotal(ItemsFound.PeruItems);
        if (PeruItems >= 175)
        {
            AchievementHandler.WhichAchievement(17);
        }
        if (UnderContruction.RoomConstructionStatus[6] == 1)
        {
            PeruCPM = ArrayFloatTotal(ItemsFound.PeruCPM);
            PeruValue = ArrayFloatTotal(ItemsFound.PeruValue);
        }
        else
        {
            PeruCPM = 0;
            PeruValue = 0;
        }
        GreeceItems = ArrayIntTotal(ItemsFound.GreeceItems);
        if (GreeceItems >= 175)
        {
            AchievementHandler.WhichAchievement(18);
        }
        if (UnderContruction.RoomConstructionStatus[7] == 1)
        {
            GreeceCPM = ArrayFloatTotal(ItemsFound.GreeceCPM);
            GreeceValue = ArrayFloatTotal(ItemsFound.GreeceValue);
        }
        else
        {
            GreeceCPM = 0;
            GreeceValue = 0;
        }
        ItalyItems = ArrayIntTotal(ItemsFound.ItalyItems);
        if (ItalyItems >= 175)
        {
            AchievementHandler.WhichAchievement(19);
        }
        if (UnderContruction.RoomConstructionStatus[8] == 1)
        {
            ItalyCPM = ArrayFloatTotal(ItemsFound.ItalyCPM);
            ItalyValue = ArrayFloatTotal(ItemsFound.ItalyValue);
        }
        else
        {
            ItalyCPM = 0;
            ItalyValue = 0;
        }
        // The Skull, Dino and Retro rooms have no per-room achievement; only the count, CPM and
        // value are computed.
        SkullItems = ArrayIntTotal(ItemsFound.SkullItems);
        if (UnderContruction.RoomConstructionStatus[9] == 1)
        {
            SkullCPM = ArrayFloatTotal(ItemsFound.SkullCPM);
            SkullValue = ArrayFloatTotal(ItemsFound.SkullValue);
        }
        else
        {
            SkullCPM = 0;
            SkullValue = 0;
        }
        DinoItems = ArrayIntTotal(ItemsFound.DinoItems);
        if (UnderContruction.RoomConstructionStatus[10] == 1)
        {
            DinoCPM = ArrayFloatTotal(ItemsFound.DinoCPM);
            DinoValue = ArrayFloatTotal(ItemsFound.DinoValue);
        }
        else
        {
            DinoCPM = 0;
            DinoValue = 0;
        }
        RetroItems = ArrayIntTotal(ItemsFound.RetroItems);
        if (UnderContruction.RoomConstructionStatus[11] == 1)
        {
            RetroCPM = ArrayFloatTotal(ItemsFound.RetroCPM);
            RetroValue = ArrayFloatTotal(ItemsFound.RetroValue);
        }
        else
        {
            RetroCPM = 0;
            RetroValue = 0;
        }
        // Example: China 3, Egypt 2 and every other room 0 gives ItemsAmount 5, which
        // UpdateAmounts shows and checks on the next frame.
        ItemsFound.ItemsAmount =
            ChinaItems + EgyptItems + SpainItems + EnglandItems + AmericaItems + RussiaItems +
            PeruItems + GreeceItems + ItalyItems + SkullItems + DinoItems + RetroItems;
        // Saved on every frame, not only when the value changes.
        PlayerPrefs.SetInt("ItemsAmount", ItemsFound.ItemsAmount);
        // Example: gems 1.5, built China 2, unbuilt Egypt with arrays summing to 4 (zeroed), all
        // others 0 gives 3.5.
        ItemsFound.CoinsPerMinuteTotal = ItemsFound.GemsCoinsPerminute + ChinaCPM + EgyptCPM + SpainCPM + EnglandCPM + AmericaCPM + RussiaCPM +
            PeruCPM + GreeceCPM + ItalyCPM + SkullCPM + DinoCPM + RetroCPM;
        PlayerPrefs.SetFloat("CoinsPerMinuteTotal", ItemsFound.CoinsPerMinuteTotal);
        PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);
    }


    /// <summary>
    /// A missing key leaves the current ItemsFound array as it is, so a room with no saved data
    /// keeps whatever it already held.
    /// </summary>
    void GetPrefs()
    {
        if (PlayerPrefs.HasKey("chinaItems"))
        {
            // This key begins with a lower-case letter, unlike the other rooms, and it has to
            // match the key the array is saved under.
            ItemsFound.chinaItems = PlayerPrefsX.GetIntArray("chinaItems");
        }
        if (PlayerPrefs.HasKey("EgyptItems"))
        {
            ItemsFound.EgyptItems = PlayerPrefsX.GetIntArray("EgyptItems");
        }
        if (PlayerPrefs.HasKey("SpainItems"))
        {
            ItemsFound.SpainItems = PlayerPrefsX.GetIntArray("SpainItems");
        }
        if (PlayerPrefs.HasKey("EnglandItems"))
        {
            ItemsFound.EnglandItems = PlayerPrefsX.GetIntArray("EnglandItems");
        }
        if (PlayerPrefs.HasKey("AmericaItems"))
        {
            ItemsFound.AmericaItems = PlayerPrefsX.GetIntArray("AmericaItems");
        }
        if (PlayerPrefs.HasKey("RussiaItems"))
        {
            ItemsFound.RussiaItems = PlayerPrefsX.GetIntArray("RussiaItems");
        }
        if (PlayerPrefs.HasKey("PeruItems"))
        {
            ItemsFound.PeruItems = PlayerPrefsX.GetIntArray("PeruItems");
        }
        if (PlayerPrefs.HasKey("GreeceItems"))
        {
            ItemsFound.GreeceItems = PlayerPrefsX.GetIntArray("GreeceItems");
        }
        if (PlayerPrefs.HasKey("ItalyItems"))
        {
            ItemsFound.ItalyItems = PlayerPrefsX.GetIntArray("ItalyItems");
        }
        if (PlayerPrefs.HasKey("SkullItems"))
        {
            ItemsFound.SkullItems = PlayerPrefsX.GetIntArray("SkullItems");
        }
        if (PlayerPrefs.HasKey("DinoItems"))
        {
            ItemsFound.DinoItems = PlayerPrefsX.GetIntArray("DinoItems");
        }
        if (PlayerPrefs.HasKey("RetroItems"))
        {
            ItemsFound.RetroItems = PlayerPrefsX.GetIntArray("RetroItems");
        }
    }
}
