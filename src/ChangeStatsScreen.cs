/*
 * Shows only the StatScreens panel whose index is the Dropdown's current value, hiding all the
 * others, both on start and whenever UpdateScreen is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeStatsScreen : MonoBehaviour
{
    Dropdown dropdown;
    public GameObject[] StatScreens;


    // Start is called before the first frame update
    void Start()
    {
        dropdown = GetComponent<Dropdown>();
        UpdateScreen();
    }

    public void UpdateScreen()
    {
        for (int i = 0; i < StatScreens.Length; i++)
        {
            StatScreens[i].SetActive(false);
        }

        StatScreens[dropdown.value].SetActive(true);
    }

}
