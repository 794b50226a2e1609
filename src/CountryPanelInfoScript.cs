/*
 * Every frame writes one figure for one land into this Text: vt chooses the figure and
 * CountryParent.CountryID chooses the land. Both are set in the inspector, and the figures are
 * read from static fields on Stats, so the label updates as soon as those change. IDs run 0 China,
 * 1 Egypt, 2 Spain, 3 England, 4 America, 5 Russia, 6 Peru, 7 Greece, 8 Italy, 9 Skull, 10 Dino
 * and 11 Retro, the same order the progress bars use.
 */
using UnityEngine;
using UnityEngine.UI;

public class CountryPanelInfoScript : MonoBehaviour
{

    /// <summary>
    /// Chooses which figure this label shows; the enum is declared at the bottom of the class.
    /// </summary>
    public ValueType vt;
    private Text t;
    /// <summary>
    /// Must be assigned, since Update reads its CountryID every frame.
    /// </summary>
    public CountryPanelHandler CountryParent;
    // Use this for initialization
    void Start()
    {
        // The Text must be on this same object; Start caches it and Update writes to it every
        // frame.
        t = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        // Every branch has the same twelve cases. An ID outside 0 to 11 matches none and leaves
        // the text as it was.
        switch (vt)
        {
            // Shows the land's CPM figure from Stats with the default ToString format.
            case CountryPanelInfoScript.ValueType.cpm:
                {
                    // Example: CountryID 4 with vt set to cpm shows Stats.AmericaCPM, rewritten
                    // each frame even when unchanged.
                    switch (CountryParent.CountryID)
                    {
                        case 0:
                            t.text = Stats.ChinaCPM.ToString();
                            break;

                        case 1:
                            t.text = Stats.EgyptCPM.ToString();
                            break;

                        case 2:
                            t.text = Stats.SpainCPM.ToString();
                            break;

                        case 3:
                            t.text = Stats.EnglandCPM.ToString();
                            break;

                        case 4:
                            t.text = Stats.AmericaCPM.ToString();
                            break;

                        case 5:
                            t.text = Stats.RussiaCPM.ToString();
                            break;

                        case 6:
                            t.text = Stats.PeruCPM.ToString();
                            break;

                        case 7:
                            t.text = Stats.GreeceCPM.ToString();
                            break;

                        case 8:
                            t.text = Stats.ItalyCPM.ToString();
                            break;

                        case 9:
                            t.text = Stats.SkullCPM.ToString();
                            break;
                        case 10:
                            t.text = Stats.DinoCPM.ToString();
                            break;
                        case 11:
                            t.text = Stats.RetroCPM.ToString();
                            break;
                    }

                    break;
                }
            // Shows the land's item count from Stats; for example, CountryID 6 shows
            // Stats.PeruItems.
            case CountryPanelInfoScript.ValueType.artifacts:
                {
                    // Case numbers here must stay aligned with the other three switches, since one
                    // CountryID drives all four.
                    switch (CountryParent.CountryID)
                    {
                        case 0:
                            t.text = Stats.ChinaItems.ToString();
                            break;

                        case 1:
                            t.text = Stats.EgyptItems.ToString();
                            break;

                        case 2:
                            t.text = Stats.SpainItems.ToString();
                            break;

                        case 3:
                            t.text = Stats.EnglandItems.ToString();
                            break;

                        case 4:
                            t.text = Stats.AmericaItems.ToString();
                            break;

                        case 5:
                            t.text = Stats.RussiaItems.ToString();
                            break;

                        case 6:
                            t.text = Stats.PeruItems.ToString();
                            break;

                        case 7:
                            t.text = Stats.GreeceItems.ToString();
                            break;

                        case 8:
                            t.text = Stats.ItalyItems.ToString();
                            break;

                        case 9:
                            t.text = Stats.SkullItems.ToString();
                            break;
                        case 10:
                            t.text = Stats.DinoItems.ToString();
                            break;
                        case 11:
                            t.text = Stats.RetroItems.ToString();
                            break;
                    }

                    break;
                }
            // Shows the land's value figure from Stats as a plain number, with none of the
            // currency formatting used by CopyPrices.
            case CountryPanelInfoScript.ValueType.mvalue:
                {
                    // Example: CountryID 9 shows Stats.SkullValue.
                    switch (CountryParent.CountryID)
                    {
                        case 0:
                            t.text = Stats.ChinaValue.ToString();
                            break;

                        case 1:
                            t.text = Stats.EgyptValue.ToString();
                            break;

                        case 2:
                            t.text = Stats.SpainValue.ToString();
                            break;

                        case 3:
                            t.text = Stats.EnglandValue.ToString();
                            break;

                        case 4:
                            t.text = Stats.AmericaValue.ToString();
                            break;

                        case 5:
                            t.text = Stats.RussiaValue.ToString();
                            break;

                        case 6:
                            t.text = Stats.PeruValue.ToString();
                            break;

                        case 7:
                            t.text = Stats.GreeceValue.ToString();
                            break;

                        case 8:
                            t.text = Stats.ItalyValue.ToString();
                            break;

                        case 9:
                            t.text = Stats.SkullValue.ToString();
                            break;
                        case 10:
                            t.text = Stats.DinoValue.ToString();
                            break;
                        case 11:
                            t.text = Stats.RetroValue.ToString();
                            break;
                    }

                    break;
                }
            // Uses fixed upper-case names instead of Stats; ID 10, whose figures come from the
            // Dino fields, is labelled "JURASSIC".
            case CountryPanelInfoScript.ValueType.countryname:
                {
                    switch (CountryParent.CountryID)
                    {
                        case 0:
                            t.text = "CHINA";
                            break;

                        case 1:
                            t.text = "EGYPT";
                            break;

                        case 2:
                            t.text = "SPAIN";
                            break;

                        case 3:
                            t.text = "ENGLAND";
                            break;

                        case 4:
                            t.text = "AMERICA";
                            break;

                        case 5:
                            t.text = "RUSSIA";
                            break;

                        case 6:
                            t.text = "PERU";
                            break;

                        case 7:
                            t.text = "GREECE";
                            break;

                        case 8:
                            t.text = "ITALY";
                            break;

                        case 9:
                            t.text = "SKULL";
                            break;

                        case 10:
                            t.text = "JURASSIC";
                            break;
                        case 11:
                            t.text = "RETRO";
                            break;
                    }

                    break;
                }
        }
    }

    /// <summary>
    /// Selects the figure shown: cpm, artifacts for the item count, mvalue for the value, or
    /// countryname. A new member needs a matching branch in Update, or labels set to it never
    /// change.
    /// </summary>
    public enum ValueType
    {
        cpm,
        artifacts,
        mvalue,
        countryname
    }
}
