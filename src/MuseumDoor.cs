using UnityEngine;
using UnityEngine.UI;

public class MuseumDoor : MonoBehaviour {
    
    public Sprite[] DoorSprite;

    Image s;
    float t;
    public Animator selfanim;
    GameObject Shine;

	void Start () 
    {
        s = GetComponent<Image>();
        Shine = selfanim.transform.GetChild(0).gameObject;
	}
 
	void Update () 
    {
        if (t > .1f)
        {
            if (GameManager.MuseumClosed)
            {
                selfanim.SetBool("open", false);
                Shine.SetActive(false);
                if (GuestCount.CurrentGuestAmount > 0)
                {
                    s.sprite = DoorSprite[0];
                }
                else
                {
                    s.sprite = DoorSprite[1];
                }
            }
            else
            {
                s.sprite = DoorSprite[0];
                selfanim.SetBool("open", true);
                Shine.SetActive(true);
            }
            
        }
        else
        {
            t += Time.deltaTime;
        }
	}
}
