using UnityEngine;
using UnityEngine.UI;

public class FPS : MonoBehaviour
{

	public Text tex;
	public float updateInterval = 0.5F;
	public float accum = 0; // FPS accumulated over the interval
	public float frames = 0; // Frames drawn over the interval
	public float timeleft; // Left time for current interval
	public float sum;

	void Awake()
	{
		tex = GetComponent<Text> ();
		timeleft = updateInterval;
	}

	void Update()
	{

		timeleft -= Time.deltaTime;
		accum += Time.timeScale / Time.deltaTime;
		++frames;
		// Interval ended - update GUI text and start new interval
		if( timeleft <= 0.0 )
		{
			// display two fractional digits (f2 format)
			sum = accum/frames;
			tex.text = "FPS - " + sum.ToString("f2");
			timeleft = updateInterval;
			accum = 0.0F;
			frames = 0;

		}

	}
}
