/*
 * Restyles a close button's child label once, at Start, using the close font held by the
 * FontManager on GameManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class CloseButton : MonoBehaviour {
    private Text t;
    private FontManager GM;
    // Use this for initialization
    void Start()
    {
        GM = GameObject.Find("GameManager").GetComponent<FontManager>();
        if (transform.GetComponentInChildren<Text>())
        {
            t = transform.GetComponentInChildren<Text>();
            // A label reading exactly "BACK" becomes "<<" and any other text becomes "X"; without
            // a child Text nothing changes.
            if (t.text != "BACK")
            {
                t.text = "X";
                t.font = GM.close;
            }
            else
            {
                t.text = "<<";
                t.font = GM.close;
            }
        }
       
    }
}
