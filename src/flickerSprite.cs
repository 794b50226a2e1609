/*
 * Swaps an Image between two assigned sprites about every half second, and restores the original
 * sprite when disabled.
 */
using UnityEngine;
using UnityEngine.UI;


public class flickerSprite : MonoBehaviour {
	
	
	public Sprite original;
	public Sprite Highlighted;
	Image SpritetoChange;
	
	bool highlighted;
	float timer;
	
	// Use this for initialization
	void Awake ()
	{
		SpritetoChange = GetComponent<Image>();
	}
	
	void Update ()
	{
		// A frame that finds the timer past 0.5 only toggles and adds no delta, so each phase
		// lasts a little over half a second.
		if (timer > 0.5f)
		{
			highlighted =  !highlighted;
			timer = 0.0f;
		}
		else
			timer += Time.deltaTime;
		
		if (highlighted == true)
			SpritetoChange.sprite = Highlighted;
		else
			SpritetoChange.sprite = original;
		


	}

	void OnDisable()
	{
		// The highlighted flag is kept, so the blink resumes in the same phase on re-enable.
		SpritetoChange.sprite = original;
	}


}
