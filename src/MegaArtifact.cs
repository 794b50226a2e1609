/*
 * Turns its spotlight on every frame while SwitchedOn is 1, and off for any other value.
 */
using UnityEngine;

public class MegaArtifact : MonoBehaviour
{
    public int SwitchedOn;

    public GameObject Spotlight;

    void Update()
    {
        if (SwitchedOn == 1)
        {
            Spotlight.SetActive(true);
        }
        else
        {
            Spotlight.SetActive(false);
        }
    }

}
