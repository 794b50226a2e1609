using UnityEngine;
using UnityEngine.UI;

public class ChangeStatsScreen : MonoBehaviour
{
    Dropdown dd;
    public GameObject[] StatScreens;


    // Start is called before the first frame update
    void Start()
    {
        dd = GetComponent<Dropdown>();
        UpdateScreen();
    }

    public void UpdateScreen()
    {
        for (int i = 0; i < StatScreens.Length; i++)
        {
            StatScreens[i].SetActive(false);
        }

        StatScreens[dd.value].SetActive(true);
    }

}
