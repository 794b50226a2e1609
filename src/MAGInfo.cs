/*
 * On each enable, shows the description and sprite at the static index MAGID, which callers set
 * before activating the object.
 */
using UnityEngine;
using UnityEngine.UI;

public class MAGInfo : MonoBehaviour
{
    public static int MAGID;

    public Text infotext;
    public string[] infostring;

    public Sprite[] magsprites;
    public Image magImage;

    void OnEnable()
    {
        infotext.text = infostring[MAGID];
        magImage.sprite = magsprites[MAGID];
    }
}
