/*
 * Formats currency amounts in short form through a first-come singleton: the first instance to
 * Awake becomes Instance, and later ones leave it unchanged. Amounts below 1000 are printed as
 * they are.
 */
using UnityEngine;

public class CurrencyConverter : MonoBehaviour {

    private static CurrencyConverter instance;

    public static CurrencyConverter Instance { get { return instance; } }

    void Awake() {
        CreateInstance();
    }

    private void CreateInstance() {
        if (instance == null) {
            instance = this;
        }
    }

    public string GetCurrencyIntoString(float valueToConvert, bool currencyPerMin = false, bool worldOption = false) {

        string newValue;
        // The default style uses three decimals: 1500 gives "1.500" with no suffix, and 2500000
        // gives "2.500m"; currencyPerMin appends "/min".
        if (!worldOption)
        {
            if (valueToConvert >= 1000000000)
            {
                newValue = (valueToConvert / 1000000000).ToString("F3") + "b";
            }
            else if (valueToConvert >= 1000000)
            {
                newValue = (valueToConvert / 1000000).ToString("F3") + "m";
            }
            else if (valueToConvert >= 1000)
            {
                newValue = (valueToConvert / 1000).ToString("F3");
            }
            else
            {
                newValue = string.Empty + valueToConvert;
            }

            if (currencyPerMin)
            {
                newValue += "/min";
            }
        }
        else
        {
            // The world style prints the plain quotient with a suffix, so 1500 gives "1.5k", and
            // it ignores currencyPerMin.
            if (valueToConvert >= 1000000000)
            {
                newValue = (valueToConvert / 1000000000).ToString() + "b";
            }
            else if (valueToConvert >= 1000000)
            {
                newValue = (valueToConvert / 1000000).ToString() + "m";
            }
            else if (valueToConvert >= 1000)
            {
                newValue = (valueToConvert / 1000).ToString() + "k";
            }
            else
            {
                newValue = string.Empty + valueToConvert;
            }

            
        }

        return newValue;

    }

}
