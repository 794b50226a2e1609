/*
 * On a "+N" reward pop-up. Callers spawn a pop-up from a template whose RemoveSelf is switched
 * off and switch it on for the copy; once the pop-up has shown for displayTime seconds it is
 * recycled (back to its pool if it came from one, else destroyed).
 */
using UnityEngine;

public class RemoveSelf : MonoBehaviour
{
	public float displayTime = 2f;

	float shown;

	void Update()
	{
		shown += Time.deltaTime;
		if (shown >= displayTime)
		{
			// Switched off and reset, so a pooled copy starts afresh when a caller switches it on.
			shown = 0f;
			enabled = false;
			this.Recycle();
		}
	}
}
