/*
 * Drives a social sign-in through Unity's Social API and swaps which sign-in buttons are visible
 * depending on the outcome.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LOGIN : MonoBehaviour
{
    public GameObject[] socialbuttons;
    public static bool LogIn;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void logGoogle()
    {
    }

    // Perform Google+ login
    public void GooglePlusStart()
    {
        // The callback runs when authentication finishes. Entries 0 and 1 are shown only after
        // success and entry 2 only after failure, so each outcome hides the other's buttons.
        Social.localUser.Authenticate(success =>
        {
            if (success)
            {
                socialbuttons[0].SetActive(true);
                socialbuttons[1].SetActive(true);
                socialbuttons[2].SetActive(false);
            }
            else
            {
                socialbuttons[0].SetActive(false);
                socialbuttons[1].SetActive(false);
                socialbuttons[2].SetActive(true);
            }

        });
    }

    public void FacebookLogin()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
       
    }
}
