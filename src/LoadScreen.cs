/*
 * Plays a white cover on the object named LoadScreen and clears the music flag, then after two
 * seconds shows or hides a screen before uncovering and restoring music. LoadScreen remembers the
 * last screen it opened so that LeaveScreen can close it.
 */
using System.Collections;
using UnityEngine;

public class LoadScreenHandler
{
    public static IEnumerator Enter(GameObject screen, bool entering)
    {
        GameObject.Find("LoadScreen").GetComponent<Animator>().SetTrigger("ShowWhite");
        GameManager.HearMusic = false;
        yield return new WaitForSeconds(2);

        if (entering)
        {
            screen.SetActive(true);
        }
        else
        {
            screen.SetActive(false);
        }

        GameObject.Find("LoadScreen").GetComponent<Animator>().SetTrigger("HideWhite");
        GameManager.HearMusic = true;
    }
}

public class LoadScreen : MonoBehaviour
{
    public GameObject GameObjectOpenedUp;

    public void EnterScreen(GameObject screen)
    {
        StartCoroutine(LoadScreenHandler.Enter(screen, true));
        // The screen is recorded at once, while the coroutine only activates it two seconds later.
        GameObjectOpenedUp = screen;
    }

    public void LeaveScreen()
    {
        StartCoroutine(LoadScreenHandler.Enter(GameObjectOpenedUp, false));
    }
}
