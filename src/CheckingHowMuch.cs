/*
 * Colours a Text by the number it shows. For country counters flagged Mega, it also unlocks the
 * matching mega entry in CountryMegas. Every frame Update parses the component's own text and
 * applies a colour band, and for room-stats counters it also shows the coins-given marker. Colours
 * come from the shared ItemsFound.IF instance, and the CountryMegas reference is looked up once in
 * Awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class CheckingHowMuch : MonoBehaviour
{
    private Text selftext;
    public bool Mega;
    public bool RoomStats;
    public static bool check;
    public int intamount;
    public bool roomstatsamount;
    private ItemsFound IF;
    private Outline o;
    public GameObject[] CoinsGiven;
    private float timer;
    /// <summary>
    /// Order must match CountryMegas.Megas: china is index 0 and italy is index 8.
    /// </summary>
    public enum Country { china, egypt, spain, england, america, russia, peru, greece, italy };
    public Country whichcountry;
    /// <summary>
    /// Never cleared here, so once set from Mega it stays set.
    /// </summary>
    private bool MegaAchieved;
    private CountryMegas CM;
    // Use this for initialization
        void Awake(){
        CM = GameObject.Find("WorldMenuCanvas").GetComponent<CountryMegas>();
    selftext = GetComponent<Text>();

    selftext.color = Color.white;
    // Raises the shared check flag 0.3 seconds after start-up.
    Invoke("FirstCheck", 0.3f);
        }
private void FirstCheck()
{
    check = true;
}
    /// <summary>
    /// Converts each character by subtracting the code of '0' (48): "27" yields 2, then 10·2+7 =
    /// 27. It expects only digits, with no sign, spaces or separators.
    /// </summary>
    public static int IntParseFast(string value)
    {
        int result = 0;
        for (int i = 0; i < value.Length; i++)
        {
            char letter = value[i];
            result = 10 * result + (letter - 48);
        }
        return result;
    }
private void CheckLocked(){
intamount = IntParseFast(selftext.text);
if (Mega == true)
{
    MegaAchieved = true;
}
// Bands: 0–4 white, 5–14 AmountColours[0], 15–19 [1], 20–24 [2], 25–29 [3], 30–39 [4], 40–49 [5];
// any other value keeps the colour already set.
if (intamount >= 0 && intamount < 5){
    selftext.color = Color.white;
}
else if (intamount >= 5 && intamount < 15){
selftext.color = ItemsFound.IF.AmountColours[0];
}
else if (intamount >= 15 && intamount < 20){
selftext.color = ItemsFound.IF.AmountColours[1];
}
else if (intamount >= 20 && intamount < 25){
    selftext.color = ItemsFound.IF.AmountColours[2];
}
else if (intamount >= 25 && intamount < 30){
    selftext.color = ItemsFound.IF.AmountColours[3];
}
else if (intamount >= 30 && intamount < 40){
    selftext.color = ItemsFound.IF.AmountColours[4];
} else if (intamount >= 40 && intamount < 50)
{
    selftext.color = ItemsFound.IF.AmountColours[5];
}
// Room-stats counters never unlock megas; each country activates its own Megas slot only if that
// slot is not already active.
if (RoomStats == false && MegaAchieved == true)
{
    switch (whichcountry)
    {
        case Country.china:
            if (CM.Megas[0].activeInHierarchy == false)
            {
                    CM.Megas[0].SetActive(true);
                }
            break;
        case Country.egypt:
                if (CM.Megas[1].activeInHierarchy == false)
                {
                    CM.Megas[1].SetActive(true);
                }
                break;
        case Country.spain:
                if (CM.Megas[2].activeInHierarchy == false)
                {
                    CM.Megas[2].SetActive(true);
                }
                break;
        case Country.england:
                if (CM.Megas[3].activeInHierarchy == false)
                {
                    CM.Megas[3].SetActive(true);
                }
                break;
        case Country.america:
                if (CM.Megas[4].activeInHierarchy == false)
                {
                    CM.Megas[4].SetActive(true);
                }
                break;
        case Country.russia:
                if (CM.Megas[5].activeInHierarchy == false)
                {
                    CM.Megas[5].SetActive(true);
                }
                break;
        case Country.peru:
                if (CM.Megas[6].activeInHierarchy == false)
                {
                    CM.Megas[6].SetActive(true);
                }
                break;
        case Country.greece:
                if (CM.Megas[7].activeInHierarchy == false)
                {
                    CM.Megas[7].SetActive(true);
                }
                break;
        case Country.italy:
                if (CM.Megas[8].activeInHierarchy == false)
                {
                    CM.Megas[8].SetActive(true);
                }
                break;

    }
}
}
  void Update(){
  CheckLocked();
  if (RoomStats == true)
  {
      CheckingAmount();
  }
}
    /// <summary>
    /// Any non-negative count shows the first coins-given object, if one is assigned.
    /// </summary>
    private void CheckingAmount()
    {
        if(intamount >= 0)
        {
            if(CoinsGiven.Length > 0)
            {
                CoinsGiven[0].SetActive(true);
            }
        }
    }
}
