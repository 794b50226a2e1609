/*
 * Deactivates the Target GameObject each time close is called.
 */
using UnityEngine;

public class turnOffButton : MonoBehaviour {

    public GameObject Target;
	// Use this for initialization
	void Start () {
		
	}

    public void close()
    {
        Target.SetActive(false);
    }
}
