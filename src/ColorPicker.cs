/*
 * The colour picker that ColorHuePicker and ExampleColorReceiver talk to: it keeps the picked colour, hands it to
 * its parts (SetColor) at the start, and tells them (OnColorChange) when a drag on the hue picker sets the hue.
 */
using UnityEngine;

public class ColorPicker : MonoBehaviour
{
    public Color color = Color.red;
    HSBColor hsb;

    void Start()
    {
        hsb = new HSBColor(color);
        BroadcastMessage("SetColor", hsb);
    }

    void SetHue(float h)
    {
        hsb.h = h;
        color = hsb.ToColor();
        BroadcastMessage("OnColorChange", hsb);
    }
}
