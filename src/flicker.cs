using UnityEngine;
using UnityEngine.UI;


public class flicker : MonoBehaviour {

	Text t;
	public Color red;
	
	bool o;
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
			o =  !o;
			timer = 0.0f;
		}
		else
			timer += Time.deltaTime;
		
		if (o == true)
			t.color = red;
		else
			t.color = Color.white;
					
	}

	void OnDisable()
	{
		t.color = Color.white;
	}
}
