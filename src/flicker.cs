/*
 * Blinks a UI Text between a chosen red and white about every half second, and resets it to white
 * when disabled.
 */
using UnityEngine;
using UnityEngine.UI;


public class flicker : MonoBehaviour {

	Text t;
	public Color red;
	
	bool highlighted;
	float timer;
	
	// Use this for initialization
	void Awake ()
	{
		t = GetComponent<Text>();
	}
	
	void Update ()
	{
		if (timer > 0.5f)
		{
			// The timer is zeroed rather than reduced, so any overshoot past 0.5 seconds is
			// dropped.
			highlighted =  !highlighted;
			timer = 0.0f;
		}
		else
			timer += Time.deltaTime;
		
		if (highlighted == true)
			t.color = red;
		else
			t.color = Color.white;
					
	}

	void OnDisable()
	{
		t.color = Color.white;
	}
}
