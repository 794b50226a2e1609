using UnityEngine;
using UnityEngine.UI;

public class BallToFire : MonoBehaviour
{
	public bool pulling;
	public static BallToFire instance;
	public static GameObject instanceObject;
	public Transform CirclePrefabAiming;
	public static Vector3 offset;
	public static Vector3 home;
	public Transform[] aimingCircles;
	public float AimingSize;
	public Transform TempBody;
	public Transform Ball;
	public float force = 4.0f;
	public int samples = 15;
	public float spacing = 0.1f;
	public int segmentCount = 20;
	public float segmentScale = 1f;

	private Camera cam;
	private Vector3 v2;
	private float y;
	private float t;
	public float fireStrength;
	public float DistanceFromMyObjectToMouseInPixels;

	void Start()
	{
		cam =  GameObject.Find ("Main Camera").GetComponent<Camera>();
		instanceObject = gameObject;
		instance = instanceObject.GetComponent<BallToFire>();
		CreateAiming();
		ShowHideIndicators(false);
	}

	void Update()
	{
		if (!Ball && GameObject.Find("BallToFire").activeInHierarchy) {
			Ball = GameObject.Find ("BallToFire").transform;
		}
		//everything here is for my ball to calculate the angle of where the mouse is on the screen with respect to where it is currently.
		//the rotation of the ball will only be changed in its playtime

		Vector3 dir = Input.mousePosition - cam.WorldToScreenPoint(transform.position);
		float angle = Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg;
		transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);

		if (Vector3.Distance(Ball.position,TempBody.position) > 1) {
			TempBody.position = Ball.position;
		}

	}
	void ShowHideIndicators( bool show)
	{
		for( int i = 0; i < samples; i++)
		{
			//set the images to visibile (to see the aiming) if show is true
			aimingCircles[i].GetComponent<Image>().enabled = show;
		}
	}
	//put my ball back to it's position (after releasing the ball)
	void ReturnHome()
	{
		transform.position = home;
		ShowHideIndicators( false);
	}

	//spawn each arrow sigment (with the spawning extensions script)
	void CreateAiming()
	{
		aimingCircles = new Transform[samples];
		for (int i = 0; i < samples; i++) {
			Transform tempPart = CirclePrefabAiming.Spawn <Transform>();
			AimingSize = Random.Range (.3f, .7f);
			tempPart.transform.localScale = new Vector3 (AimingSize, AimingSize, AimingSize);
			tempPart.SetParent(transform.parent);
			aimingCircles [i] = tempPart;
		}

	}
	//each time I click on the ball (down) the point where I clicked will be the new home for my ball.  So every new time we click on the ball, it will
	//set that position to the new home position (we do this so the ball does not reset to its original home position if we drag it).
	void OnMouseDown()
	{
		home = TempBody.position;
		transform.position = home;
	}
	//while dragging the ball, we want to pull the ball off of its original position from where we grabbed it to the new position of where our mouse currently is,
	//Also, we will calculation where the pivot point of our angle is for it to rotate in the correct direction on the screen
	void OnMouseDrag ()
	{
		pulling = true;
		Vector3 mousepos = Input.mousePosition;
		mousepos.z = TempBody.position.z - cam.transform.position.z;
		mousepos = cam.ScreenToWorldPoint (mousepos);
		transform.position = mousepos;
		DisplayIndicators();
	}
	//when we let go of the ball - it will return to its home position.
	void OnMouseUp()
	{
		pulling = false;
		ReturnHome();
	}
	void DisplayIndicators()
	{
		ShowHideIndicators( true);
	}

	Collider _hitObject;

	//the collider we hit with the aiming circles
	public Collider hitObject {
		get {
			return _hitObject; 
		} 
	}
		
	void FixedUpdate () {
		if (aimingCircles.Length > 0) {
			simulatePath ();
		}
	}

	void simulatePath () {
		// Ensure the starting point is available since we'lll maybe be modifying it
		Vector3[] positions = new Vector3[samples];
		// The segments start where the ball is
		positions[0] = TempBody.position;

		//figure out the distance from the mouse to our ball in pixels
		DistanceFromMyObjectToMouseInPixels = Vector3.Magnitude (cam.WorldToScreenPoint (TempBody.position) - Input.mousePosition) / 3;

		// the initial velocity (of the first speck of the arrow)
		//backward direction * fire strength * how much distance away from the mouse
		Vector3 velocity = -transform.right * fireStrength * DistanceFromMyObjectToMouseInPixels * Time.deltaTime * samples;

		//get collider if one is hit
		_hitObject = null;

		for (int i = 1; i < samples; i++) {
			// The time increment within the loop will have to be calculated differently
			// if the user is calling this function on FixedUpdate
			float timeDelta = velocity.sqrMagnitude != 0 ? segmentScale / velocity.magnitude : 0;  //segment scale is where circles will spawn (f);

			// Timestep the velocity with gravity
			velocity += Physics.gravity * timeDelta; 

			RaycastHit hit;

			// If there is a hit, move the bounce between the 'position' and the hit point
			if (Physics.Raycast(positions[i - 1], velocity, out hit, segmentScale)) {
				_hitObject = hit.collider;
				
				positions[i] = positions[i - 1] + velocity.normalized * hit.distance;
				velocity -= Physics.gravity * (segmentScale - hit.distance) / velocity.magnitude;
				velocity = Vector3.Reflect (velocity, hit.normal);
			} else {
				// Otherwise, the position of the segment becomes the extrapolated, and gravitized velocity
				positions[i] = positions[i - 1] + velocity * timeDelta;
			}
		}

		for (int i = 0; i < samples; i++) {
			//make the arrow
			aimingCircles [i].position = positions [i];
		}
	}
}
