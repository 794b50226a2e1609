/*
 * Animates a camera in one of two modes. Behaviour 0 starts 10 units right of Target1 at
 * orthographic size 24; after timetowait seconds it sets the speech text, slides to Target1 and
 * zooms out by 30 units per second until the size reaches 85. Any other behaviour starts at size
 * 85 and, once the wait has passed, slides to Target.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TrailerMovement : MonoBehaviour
{
   public int behaviour;
    public Transform Target;
    public Transform Target1;
    public float speed;
    public float timer;
	public Text speechBubble;
	Camera cam;

    public float timetowait = 4;
    // Use this for initialization
    void Start()
    {
        cam = GetComponent<Camera>();

        if (behaviour == 0)
        {
            // Assigning a Vector2 to the position sets z to 0, and the MoveTowards calls below do
            // the same.
            transform.position = new Vector2(Target1.position.x + 10, Target1.position.y);
            cam.orthographicSize = 24;
        } else
		{
            cam.orthographicSize = 85;
        }

    }

    private void Update()
    {
        if(behaviour == 0)
        {
            if(timer<timetowait)
            {
                timer += Time.deltaTime;
            } else
            {
                speechBubble.text = "welcome to MEGA MUSEUM!";
                transform.position = Vector2.MoveTowards(transform.position, new Vector2(Target1.position.x, Target1.position.y), speed* Time.deltaTime);
                // Example: going from 24 to 85 at 30 per second takes about 2 s. The check comes
                // before the add, so the last step can go slightly past 85.
                if(cam.orthographicSize < 85)
                {
                    cam.orthographicSize += 30 * Time.deltaTime;
                }
            }
        } else
        {
            if (timer > timetowait)
            {
                transform.position = Vector2.MoveTowards(transform.position, new Vector2(Target.position.x, Target.position.y), speed * Time.deltaTime);
            }
            else
            {
                timer += Time.deltaTime;
            }
        }
    }
}
