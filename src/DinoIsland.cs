/*
 * Shows this object's first child once the Dino land is unlocked, read from the "DinoUnlocked"
 * save, or once any Dino items exist. Awake applies this immediately so the first frame is right,
 * and Update keeps checking.
 */
using UnityEngine;
using UnityEngine.UI;

public class DinoIsland : MonoBehaviour
{
    public static int DinoUnlocked;
    private Animator anim;
    private GameObject Child;

    public DinoIsland()
    {
    }

    private void Awake()
    {
        anim = GameObject.Find("CurrencyParent").GetComponent<Animator>();
        Child = gameObject.transform.GetChild(0).gameObject;
        DinoUnlocked = PlayerPrefs.GetInt("DinoUnlocked");
        if (DinoUnlocked == 1 || Stats.DinoItems > 0)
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
        if (DinoUnlocked == 1 || Stats.DinoItems > 0)
        {
            Child.SetActive(true);
        }
        else
        {
            Child.SetActive(false);
        }

        // Sets the currency display's "Skull" animator bool once currencyVariables[4] or Dino
        // items go above zero; it is never cleared here.
        if (GameManager.currencyVariables[4] > 0 || Stats.DinoItems > 0)
        {
            anim.SetBool("Skull", true);
        }
    }
}
