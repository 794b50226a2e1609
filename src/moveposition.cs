using UnityEngine;

public class moveposition : MonoBehaviour {

    public Transform Target;
    float timer;

	void Start () 
    {
	
	}

	void Update () 
    {
        if (timer > .05f)
        {
            transform.position = Target.position; // as long as the original targets children move, the cam will be able to follow it
            timer = 0;
        }
        else
        {
            timer += Time.deltaTime;
        }
        
	}
}
