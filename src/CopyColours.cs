/*
 * Sets this Image's colour to the shared RoofColours.roofColor every frame, so it follows any
 * change.
 */
using UnityEngine;
using UnityEngine.UI;

public class CopyColours : MonoBehaviour
{

    private Image image;
    // Use this for initialization
    void Start()
    {
        image = GetComponent<Image>();
    }

    // Update is called once per frame
    void Update()
    {
        image.color = RoofColours.roofColor;
    }
}
