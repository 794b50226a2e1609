/*
 * Sets the museum door's sprite, its open animation and the shine child from the museum's closed
 * flag and guest count, refreshing every frame once a tenth of a second has passed.
 */
using UnityEngine;
using UnityEngine.UI;

public class MuseumDoor : MonoBehaviour {
    
    public Sprite[] DoorSprite;

    Image doorImage;
    float timer;
    public Animator selfanim;
    GameObject Shine;

	void Start () 
    {
        doorImage = GetComponent<Image>();
        Shine = selfanim.transform.GetChild(0).gameObject;
	}
 
	void Update () 
    {
        if (timer > .1f)
        {
            if (GameManager.MuseumClosed)
            {
                selfanim.SetBool("open", false);
                Shine.SetActive(false);
                // A closed museum keeps the first sprite while guests remain inside; the second
                // sprite appears only once the guest count reaches zero.
                if (GuestCount.CurrentGuestAmount > 0)
                {
                    doorImage.sprite = DoorSprite[0];
                }
                else
                {
                    doorImage.sprite = DoorSprite[1];
                }
            }
            else
            {
                doorImage.sprite = DoorSprite[0];
                selfanim.SetBool("open", true);
                Shine.SetActive(true);
            }
            
        }
        else
        {
            timer += Time.deltaTime;
        }
	}
}
