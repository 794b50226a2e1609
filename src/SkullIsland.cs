/*
 * Shows the skull island child once the saved SkullUnlocked flag is 1 or Stats.SkullItems is above
 * zero, checked in Awake and every frame. SkullUnlocked is read from PlayerPrefs only in Awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkullIsland : MonoBehaviour
{
    public static int SkullUnlocked;
    

    private Animator anim;
    private GameObject Child; 
    void Awake()
    {
        anim = GameObject.Find("CurrencyParent").GetComponent<Animator>();
        Child = transform.GetChild(0).gameObject;
        SkullUnlocked = PlayerPrefs.GetInt("SkullUnlocked");
        if(SkullUnlocked == 1 || Stats.SkullItems > 0)
        {
            Child.SetActive(true);
        }
        else
        {
            Child.SetActive(false);
        }
    }

    private void Update()
    {
        if (SkullUnlocked == 1 || Stats.SkullItems > 0)
        {
            Child.SetActive(true);
        }
        else
        {
            Child.SetActive(false);
        }

        // The Skull animator bool is only ever set to true here and is never cleared.
        if (GameManager.currencyVariables[4] > 0 || Stats.SkullItems > 0)
        {
            anim.SetBool("Skull", true);
        }
    }
}
