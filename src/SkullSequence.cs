/*
 * Each frame, checks the nine names in MegaNames against two fixed orders of places. An exact
 * match unlocks one island and saves that unlock, and an unlocked island's object is kept active.
 * An unlock also starts a three-second coroutine that shows a screen blocker and sets the static
 * shakeScreen flag, which Update turns into a steady camera shake. The unlock flags are statics on
 * SkullIsland and DinoIsland and are stored under their own PlayerPrefs keys.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SkullSequence : MonoBehaviour
{
    /// <summary>
    /// Compared only when it holds exactly nine entries, index by index. Any other count matches
    /// neither order.
    /// </summary>
    public List<string> MegaNames;
    public static bool check;
    public GameObject ScreenBlocker;
    public static bool shakeScreen;
    public GameObject SkullIslandGO;
    public GameObject DinoIslandGO;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        CheckingSequence();
        if (shakeScreen)
        {
            // Setting the duration again on every frame keeps the camera shaking for as long as
            // the flag is set, instead of a single 0.3 second burst.
            CameraShake.shakeDuration = 0.3f;
        }
    }

    private void CheckingSequence()
    {
        // Zero means the island is still locked. Any other value skips the check and only makes
        // sure the island object is shown.
        if(SkullIsland.SkullUnlocked == 0)
        {
            if(MegaNames.Count == 9)
            {
                {
                    if (MegaNames[0] == "greece" && MegaNames[1] == "england" && MegaNames[2] == "italy" && MegaNames[3] == "spain" 
                        && MegaNames[4] == "egypt" && MegaNames[5] == "peru" && MegaNames[6] == "america" && MegaNames[7] == "china" 
                        && MegaNames[8] == "russia")
                    {
                        StartCoroutine(ActivateSecret());
                        // Setting the flag at once stops the next frame from matching again and
                        // starting a second coroutine.
                        SkullIsland.SkullUnlocked = 1;
                        PlayerPrefs.SetInt("SkullUnlocked", SkullIsland.SkullUnlocked);
                    }
                }
            }
        }
        else
        {
            if(!SkullIslandGO.activeInHierarchy)
            {
                SkullIslandGO.SetActive(true);           
            }
        }

        if (DinoIsland.DinoUnlocked == 0)
        {
            if (MegaNames.Count == 9)
            {
                {
                    if(MegaNames[0] == "china" && MegaNames[1] == "america" && MegaNames[2] == "russia" && MegaNames[3] == "egypt" && MegaNames[4] == "england" && MegaNames[5] == "italy"
                        && MegaNames[6] == "spain" && MegaNames[7] == "peru" && MegaNames[8] == "greece")
                    {
                        StartCoroutine(ActivateSecret());
                        DinoIsland.DinoUnlocked = 1;
                        PlayerPrefs.SetInt("DinoUnlocked", DinoIsland.DinoUnlocked);
                    }
                }
            }
        }
        else
        {
            if (!DinoIslandGO.activeInHierarchy)
            {
                DinoIslandGO.SetActive(true);
            }
        }
    }

    IEnumerator ActivateSecret()
    {
        // The blocker and the shake flag are on together for the same three seconds.
        ScreenBlocker.SetActive(true);      
        shakeScreen = true;
        yield return new WaitForSeconds(3f);
        ScreenBlocker.SetActive(false);
        shakeScreen = false;
    }
}
