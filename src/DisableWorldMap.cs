/*
 * TurnOff hides WorldPanelOption and, when this object's parent is named "MegaWheel", clears
 * MenuButtonsCheck.MenusOpen.
 */
using UnityEngine;

public class DisableWorldMap : MonoBehaviour {

    public GameObject WorldPanelOption;
    // Use this for initialization
    void Awake()
    {

    }

    public void TurnOff()
    {
        WorldPanelOption.SetActive(false);
        if (transform.parent.name == "MegaWheel")
        {
            MenuButtonsCheck.MenusOpen = false;
        }

    }
}
