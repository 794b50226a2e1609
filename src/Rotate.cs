using UnityEngine;

public class Rotate : MonoBehaviour {
    public bool foundScreen;
    public float speed;

    private float rnd;

    // Use this for initialization
    void Start () {
	
	}
    void OnEnable()
    {
        //random amount between inp values
        rnd = Random.Range(speed * (Time.deltaTime * 100), -speed * (Time.deltaTime * 100));
    }
    // Update is called once per frame
    void Update() {
        if (!foundScreen) {
            transform.Rotate(0, 0, rnd);
        }
        else {
            transform.Rotate(0, 0, speed * Time.deltaTime);
        }
    }
    
}
