/*
 * Holds a land index, 0 to 11, that CountryPanelInfoScript labels read to choose their stats.
 */
using UnityEngine;
using UnityEngine.UI;

public class CountryPanelHandler : MonoBehaviour
{

    public int CountryID;
    public CountryPanelHandler()
    {
    }
}
