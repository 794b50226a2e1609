/*
 * On start, finds the SwipePanels component on the game manager object and sets its static
 * reassign flag. ReApply adds this object's panel and this object to that component's lists, which
 * needs Start to have run first.
 */
using UnityEngine;
using UnityEngine.UI;

public class TurnOnPanelInfo : MonoBehaviour {

    public GameObject targetpanel;
    SwipePanels sp;
    public static bool reassignPanels;
    public bool turnedon;

    // Use this for initialization
    void Start()
    {
        sp = GameManager.GMGO.GetComponent<SwipePanels>();
        SwipePanels.reassign = true;
    }

    public void ReApply()
    {
        sp.RoomPanels.Add(targetpanel);
        sp.RoomsActive.Add(this.gameObject);
    }

}
