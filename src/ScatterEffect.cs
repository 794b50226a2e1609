/*
 * Moves the object upward with a sideways drift. For about 0.05 seconds its upward speed grows,
 * then it shrinks every frame without limit, so the object arcs and falls. OnEnable resets the
 * state, so a reused object replays the motion.
 */
using UnityEngine;

public class ScatterEffect : MonoBehaviour {

    private float timer,amount=50f;
    private bool reverse;
    private float randomDirection;

    // Use this for initialization
    void OnEnable () {
        //will be random left or right
        randomDirection = Random.Range(-(Screen.height / 200), Screen.height / 200);
        amount = 50f;
        timer = 0f;
        reverse = false;
    }
	// Update is called once per frame
	void Update () {
        transform.Translate(new Vector3(randomDirection * (Time.deltaTime * 20), (amount * Time.deltaTime), 0),Space.World);

        if(!reverse)
        {
            if (timer < 0.05f) {
                amount += (Screen.height / 10 * Time.deltaTime);
                timer += (1 * Time.deltaTime);
            }
            else {
                reverse = true;
            }
        }
        else {
            amount -= (Screen.height / 2 * Time.deltaTime);
        }
   
    }
}
