/*
 * Each frame, sets this Image's background sprite from the country name shown in a linked Text, so
 * the backdrop follows whichever country the UI displays.
 */
using UnityEngine;
using UnityEngine.UI;

public class Background : MonoBehaviour
{
    private Image selfImage;
    public Text countryname;

    /// <summary>
    /// Order matters: CHINA, EGYPT, SPAIN, ENGLAND, AMERICA, RUSSIA, PERU, GREECE, ITALY, SKULL,
    /// JURASSIC and RETRO map to indices 0 through 11, so the array needs at least twelve entries.
    /// </summary>
    public Sprite[] backgroundsprites;
    // Use this for initialization
    private void Awake()
    {
        selfImage = GetComponent<Image>();
    }

    private void Update()
    {
        // Matching is exact and case-sensitive; text that matches none of the names leaves the
        // current sprite unchanged.
        if(countryname.text == "CHINA")
        {
            selfImage.sprite = backgroundsprites[0];
        }
        else if (countryname.text == "EGYPT")
        {
            selfImage.sprite = backgroundsprites[1];
        }
        else if (countryname.text == "SPAIN")
        {
            selfImage.sprite = backgroundsprites[2];
        }
        else if (countryname.text == "ENGLAND")
        {
            selfImage.sprite = backgroundsprites[3];
        }
        else if (countryname.text == "AMERICA")
        {
            selfImage.sprite = backgroundsprites[4];
        }
        else if (countryname.text == "RUSSIA")
        {
            selfImage.sprite = backgroundsprites[5];
        }
        else if (countryname.text == "PERU")
        {
            selfImage.sprite = backgroundsprites[6];
        }
        else if (countryname.text == "GREECE")
        {
            selfImage.sprite = backgroundsprites[7];
        }
        else if (countryname.text == "ITALY")
        {
            selfImage.sprite = backgroundsprites[8];
        }
        else if (countryname.text == "SKULL")
        {
            selfImage.sprite = backgroundsprites[9];
        }
        else if (countryname.text == "JURASSIC")
        {
            selfImage.sprite = backgroundsprites[10];
        }
        else if (countryname.text == "RETRO")
        {
            selfImage.sprite = backgroundsprites[11];
        }
    }
}
