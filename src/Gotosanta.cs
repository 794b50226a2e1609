/*
 * Button handler that makes SantasGrotto GameManager's country target, then closes menus and
 * starts leaving.
 */
using UnityEngine;

public class Gotosanta : MonoBehaviour
{

    /// <summary>
    /// Level to be loaded.
    /// </summary>
    public GameObject SantasGrotto;

    /// <summary>
    /// Called every time the game object is clicked.
    /// </summary>
    public void Press()
    {
        GameManager.CountryGO = SantasGrotto;
        GameManager.GM.CloseMenus();
        GameManager.GM.Leaving();
    }

}
