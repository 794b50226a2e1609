/*
 * Button handler that stores this object's RoomID in RoomSummary before opening the country
 * statistics panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class OpenStats : MonoBehaviour
{
    public int RoomID;

    Button mybutton;

    void Awake()
    {
        mybutton = GetComponent<Button>();
        mybutton.onClick.AddListener(() => {  press(); });
    }

    public void press()
    {

        RoomSummary.RoomID = RoomID;
        GameManager.GM.CountryStatsPanel();

    }


}
