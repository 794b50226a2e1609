/*
 * Shows the last color received through OnColorChange as a hex label right of screen center; ToHex
 * turns 0.5 into 127, "7F".
 */
using UnityEngine;

public class ExampleColorReceiver : MonoBehaviour {

	Color color;
	void OnColorChange(HSBColor color) {
		this.color = color.ToColor();
	}

	// Draw color
	void OnGUI() {
		Rect r = Camera.main.pixelRect;
		Rect r2 = new Rect(r.center.x+r.height/6+50,r.center.y,100,100);
		GUI.Label(r2, "#"+ToHex(color.r)+ToHex(color.g)+ToHex(color.b));
	}

	string ToHex(float n) {
		return ((int)(n*255)).ToString("X").PadLeft(2,'0');
	}
}
