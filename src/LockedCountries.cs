/*
 * Hides the lock overlay of each country whose static unlock flag equals 1, checking every frame.
 * Any other value leaves the overlay as it is, and nothing here shows it again.
 */
using UnityEngine;

public class LockedCountries : MonoBehaviour
{
    public static int chinaunlocked;
    public static int Egyptunlocked;
    public static int Spainunlocked;
    public static int Englandunlocked;
    public static int Americaunlocked;
    public static int Russiaunlocked;
    public static int Peruunlocked;
    public static int Greeceunlocked;
    public static int Italyunlocked;

    /// <summary>
    /// Indexed in flag order: 0 china, 1 Egypt, 2 Spain, 3 England, 4 America, 5 Russia, 6 Peru, 7
    /// Greece, 8 Italy. An entry is only touched once its flag reaches 1, so each unlocked flag
    /// needs its entry present.
    /// </summary>
    public GameObject[] LockedCountriesGO;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (chinaunlocked == 1)
        {
            LockedCountriesGO[0].SetActive(false);
        }

        if (Egyptunlocked == 1)
        {
            LockedCountriesGO[1].SetActive(false);
        }
        if (Spainunlocked == 1)
        {
            LockedCountriesGO[2].SetActive(false);
        }
        if (Englandunlocked == 1)
        {
            LockedCountriesGO[3].SetActive(false);
        }
        if (Americaunlocked == 1)
        {
            LockedCountriesGO[4].SetActive(false);
        }
        if (Russiaunlocked == 1)
        {
            LockedCountriesGO[5].SetActive(false);
        }
        if (Peruunlocked == 1)
        {
            LockedCountriesGO[6].SetActive(false);
        }
        if (Greeceunlocked == 1)
        {
            LockedCountriesGO[7].SetActive(false);
        }
        if (Italyunlocked == 1)
        {
            LockedCountriesGO[8].SetActive(false);
        }
    }
}
