using UnityEngine;
using UnityEngine.UI;

public class MenuButtonsCheck : MonoBehaviour {

	public GameManager GM;
	GameObject[] MenuButtons;
	Animator selfAnimator;

	Color alpha;

	public static bool MenusOpen;

    float timer;


	void Start () 
    {
		selfAnimator = GetComponent<Animator> ();	

        GetComponent<Button>().onClick.AddListener(() => // Forces the same function if there's 2 buttons in a panel
                {
					TurnPanelsOff();
                });
	}

	void Update () 
    {
        if (timer > .1f) // this is used to avoid null reference to gamemanager when pressing the museum button at the same time as shop button. GM could not be set in quick succession
        {


            if (MenusOpen == false)  // tells the background darkness not to show if the menu is off
            {
                GameManager.ShowingMenu = false;
                selfAnimator.SetBool("OnMenu", false);

            }
            else
            {
                GameManager.ShowingMenu = true;
                selfAnimator.SetBool("OnMenu", true);

            }

            timer = 0;
        }
        else
        {
            timer += Time.deltaTime;
        }
	}

	public void TurnPanelsOff()
    {
        if (!GameManager.Exploring)
        {
            selfAnimator.SetBool("OnMenu", false);
        }

	}
}
