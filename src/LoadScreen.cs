using System.Collections;
using UnityEngine;

public class LoadScreenHandler
{
    public static IEnumerator Enter(GameObject g, bool Entering)
    {
        GameObject.Find("LoadScreen").GetComponent<Animator>().SetTrigger("ShowWhite");
        GameManager.HearMusic = false;
        yield return new WaitForSeconds(2);

        if (Entering)
        {
            g.SetActive(true);
        }
        else
        {
            g.SetActive(false);
        }

        GameObject.Find("LoadScreen").GetComponent<Animator>().SetTrigger("HideWhite");
        GameManager.HearMusic = true;
    }
}

public class LoadScreen : MonoBehaviour
{
    public GameObject GameObjectOpenedUp;

    public void EnterScreen(GameObject g)
    {
        StartCoroutine(LoadScreenHandler.Enter(g, true));
        GameObjectOpenedUp = g;
    }

    public void LeaveScreen()
    {
        StartCoroutine(LoadScreenHandler.Enter(GameObjectOpenedUp, false));
    }
}
