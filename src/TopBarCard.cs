/*
 * Every frame, sets the Animator bool "ItemFound" from found, derives the rarity from ID, and sets
 * the child Text's label and colour to match, using CM.rarityColor. The rarity chosen in the
 * Inspector is overwritten each frame by the ID mapping.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class TopBarCard : MonoBehaviour {
    Animator animator;
    public CardManager CM;
    public Text childtext;
	public Rarity rarity;
    public int ID;
    public bool found;
    public enum Rarity
    {
        Hidden,
        Common,
        Rare,
        Legendary,
        Mega,
        Festive,
    }
    // Use this for initialization
    void Start () {
        childtext = GetComponentInChildren<Text>();
        animator = GetComponent<Animator>();
    }
	
	// Update is called once per frame
	void Update () {
        if (found == true)
        {
            animator.SetBool("ItemFound", true);
        } else
        {
            animator.SetBool("ItemFound", false);
        }
		// Mapping: -1 and 0 to 6 give Common, 7 gives Rare, 8 to 9 give Legendary and 10 gives
		// Mega. Anything else, e.g. -2 or 11, gives Festive. Hidden is never chosen here.
		if(ID == -1)
        {
            rarity = Rarity.Common;
        } else if (ID == Mathf.Clamp(ID, 0, 6)) //inclusive
        {
            rarity = Rarity.Common;
        } else if (ID == 7)
        {
            rarity = Rarity.Rare;
        } else if (ID == Mathf.Clamp(ID, 8, 9))
        {
            rarity = Rarity.Legendary;
        } else if (ID == 10)
        {
            rarity = Rarity.Mega;
        } else
        {
            rarity = Rarity.Festive;
        }
        switch (rarity)
        {
            case Rarity.Hidden:
                // Hidden shares rarityColor[0] with Common and clears the label.
                childtext.color = CM.rarityColor[0];
                childtext.text = "";
                break;
            case Rarity.Common:
                childtext.color = CM.rarityColor[0];
                childtext.text = "COMMON";
                break;
            case Rarity.Rare:
                childtext.color = CM.rarityColor[1];
                childtext.text = "RARE";
                break;
            case Rarity.Legendary:
                childtext.color = CM.rarityColor[2];
                childtext.text = "LEGENDARY";
                break;
            case Rarity.Mega:
                childtext.color = CM.rarityColor[3];
                childtext.text = "MEGA";
                break;
            case Rarity.Festive:
                // Festive uses plain white, so this script reads only rarityColor indices 0 to 3.
                childtext.color = Color.white;
                childtext.text = "FESTIVE";
                break;
            default:
                break;

        }
    }

}
