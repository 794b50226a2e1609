/*
 * Hides this object once lbs.countryunlocked is nonzero; being inactive stops Update, so it stays
 * hidden unless reactivated from elsewhere.
 */
using UnityEngine;
using UnityEngine.UI;

public class CheckUnlockedChina : MonoBehaviour
{
    public LockedButtonScript lbs;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (lbs.countryunlocked != 0)
        {
            gameObject.SetActive(false);
        }
    }
}
