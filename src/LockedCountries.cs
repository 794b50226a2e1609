using UnityEngine;

public class LockedCountries : MonoBehaviour
{
    public static int chinalocked;
    public static int Egyptlocked;
    public static int Spainlocked;
    public static int Englandlocked;
    public static int Americalocked;
    public static int Russialocked;
    public static int Perulocked;
    public static int Greecelocked;
    public static int Italylocked;

    public GameObject[] LockedCountriesGO;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (chinalocked == 1)
        {
            LockedCountriesGO[0].SetActive(false);
        }

        if (Egyptlocked == 1)
        {
            LockedCountriesGO[1].SetActive(false);
        }
        if (Spainlocked == 1)
        {
            LockedCountriesGO[2].SetActive(false);
        }
        if (Englandlocked == 1)
        {
            LockedCountriesGO[3].SetActive(false);
        }
        if (Americalocked == 1)
        {
            LockedCountriesGO[4].SetActive(false);
        }
        if (Russialocked == 1)
        {
            LockedCountriesGO[5].SetActive(false);
        }
        if (Perulocked == 1)
        {
            LockedCountriesGO[6].SetActive(false);
        }
        if (Greecelocked == 1)
        {
            LockedCountriesGO[7].SetActive(false);
        }
        if (Italylocked == 1)
        {
            LockedCountriesGO[8].SetActive(false);
        }
    }
}
