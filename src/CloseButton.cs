/*
 * Restyles a close button's child label once, at Start, using the close font held by the
 * FontManager on GameManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class CloseButton : MonoBehaviour {
    private Text label;
    private FontManager fonts;
    // Use this for initialization
    void Start()
    {
        fonts = GameObject.Find("GameManager").GetComponent<FontManager>();
        if (transform.GetComponentInChildren<Text>())
        {
            label = transform.GetComponentInChildren<Text>();
            // A label reading exactly "BACK" becomes "<<" and any other text becomes "X"; without
            // a child Text nothing changes.
            if (label.text != "BACK")
            {
                label.text = "X";
                label.font = fonts.close;
            }
            else
            {
                label.text = "<<";
                label.font = fonts.close;
            }
        }
       
    }
}
