/*
 * Links a hue slider: an incoming colour sets the drag point's x from its hue, and a drag
 * broadcasts x as the new hue.
 */
using UnityEngine;

public class ColorHuePicker : MonoBehaviour
{
    void SetColor( HSBColor color )
    {
        this.SendMessage("SetDragPoint", new Vector3(color.h, 0f, 0f));
    }
 
    void OnDrag( Vector3 point )
    {
        transform.parent.BroadcastMessage("SetHue", point.x);
    }
}
