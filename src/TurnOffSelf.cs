/*
 * Hides its Text a set time after it becomes visible, and keeps the parent Image enabled exactly
 * while the Text is enabled. The countdown runs only while the Text is shown and resets to its
 * starting value after hiding, so each new showing gets the full time.
 */
using UnityEngine;
using UnityEngine.UI;

public class TurnOffSelf : MonoBehaviour {
    public Text selfText;
    public float timer = 3.0f;
    Image parentimage;
    float startingtimer;
    public bool meganeed;



    // Use this for initialization
    void Start () {
        if (transform.parent != null)
        {
            if (transform.parent.GetComponent<Image>())
            {
                parentimage = transform.parent.GetComponent<Image>();
            }
        }
        // Unless meganeed is set, any value given to the public timer is replaced by 3 s.
        // startingtimer then stores the value used for every reset.
        if (meganeed != true) timer = 3f;

        startingtimer = timer;


        if (GetComponent<Text>())
        {
            selfText = GetComponent<Text>();
        }
    }

    // Update is called once per frame
    void Update () {
	    if (selfText.enabled)
        {
            if (transform.parent != null)
            {
                if (transform.parent.GetComponent<Image>()){
                    parentimage.enabled = true;
                }
            }

            if (timer > 0)
            {
                timer -= Time.deltaTime;
            }
            else
            {
                selfText.enabled = false;
                timer = startingtimer;
            }
        }
        else
        {
            if (transform.parent != null)
            {
                if (transform.parent.GetComponent<Image>())
                {
                    parentimage.enabled = false;
                }
            }
        }
    }
}
