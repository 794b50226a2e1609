/*
 * Moves the object round a horizontal circle (in x and z) of radius distance centred on its start
 * position.
 */
using UnityEngine;

namespace EnergyBarToolkit
{
	public class GoCircles : MonoBehaviour
	{
		Vector3 startPosition;
		float angle = 0;
		public float distance = 3f;
		public float speed = 100f;

		void Start()
		{
      startPosition = transform.position;
		}

		// Update is called once per frame
		void Update()
		{
			var x = Mathf.Cos(Mathf.Deg2Rad * angle) * distance;
			var z = Mathf.Sin(Mathf.Deg2Rad * angle) * distance;
			transform.position = startPosition + new Vector3(x, 0, z);
			// Speed is in degrees per second, so the default 100 completes a loop in 3.6 seconds;
			// the angle keeps growing rather than wrapping.
			angle += Time.deltaTime * speed;
		}
	}
}
