/*
 * On start, shows a statue sprite that matches GameManager.MuseumRating, or hides the image and
 * its shadow when the rating is below 2.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeStatue : MonoBehaviour
{
    private Image Self;
    public Sprite[] Statues;
    // Use this for initialization
    private void Start()
    {
        Self = GetComponent<Image>();
        if(GameManager.MuseumRating < 2){
         Self.enabled = false;
         gameObject.GetComponent<Shadow>().enabled = false;
     }
    else if(GameManager.MuseumRating >= 2 && GameManager.MuseumRating < 4){
    Self.sprite = Statues[1];
    }
    else if(GameManager.MuseumRating >= 4 && GameManager.MuseumRating < 8){
    Self.sprite = Statues[2];
    }
    else if(GameManager.MuseumRating >= 8 && GameManager.MuseumRating < 10){
    Self.sprite = Statues[3];
    }
    else {
    Self.sprite = Statues[4];
    }

    }
}
