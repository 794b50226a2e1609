using UnityEngine;

public class turnoffanim : MonoBehaviour {

    Animator Anim;

	// Use this for initialization
	void Start () {
        Anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
        if (!transform.parent.gameObject.activeInHierarchy) {
            Anim.enabled = false;
        }
        else Anim.enabled = true;

    }
}
