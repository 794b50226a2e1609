/*
 * Button handler that stores this object's RoomID in RoomSummary and hands the country statistics
 * panel's CountryPanelHandler the matching land index (RoomID - 1) before opening that panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class OpenStats : MonoBehaviour
{
    public int RoomID;

    Button button;

    void Awake()
    {
        button = GetComponent<Button>();
        button.onClick.AddListener(() => {  press(); });
    }

    public void press()
    {

        RoomSummary.RoomID = RoomID;
        GameManager.GM.MenuButtons[25].GetComponent<CountryPanelHandler>().CountryID = RoomID - 1;
        GameManager.GM.CountryStatsPanel();

    }


}
