/*
 * Picks the banner sprite once at Start: s[1] while FestiveManager.whichFestive is nonzero,
 * otherwise s[0]. Later changes are not picked up.
 */
using UnityEngine;
using UnityEngine.UI;

public class DiscountBanner : MonoBehaviour
{

    private Image image;
    public Sprite[] s;
    // Use this for initialization
    void Start()
    {
        image = GetComponent<Image>();
        if (FestiveManager.whichFestive != 0)
        {
            image.sprite = s[1];
        }
        else
        {
            image.sprite = s[0];
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
