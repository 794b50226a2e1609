/*
 * Makes the Button on this object non-interactable for four seconds after cooldown() is called,
 * then Update turns it back on.
 */
using UnityEngine;
using UnityEngine.UI;
public class CooldownButton : MonoBehaviour {

	float timer;
	Button button;
	bool countdown;
	// Use this for initialization
	void Start () {
		button = GetComponent<Button> ();
	
	}
	
	// Update is called once per frame
	void Update () {

		if (countdown) {
			if (timer > 0) {
				timer -= Time.deltaTime;
				button.interactable = false;
			} else {
				button.interactable = true;
				countdown = false;
			}
		}
	}


	public void cooldown() {
		// Seconds the button stays disabled; Update counts this down with Time.deltaTime.
		timer = 4;
		countdown = true;
	}
}
