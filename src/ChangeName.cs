using UnityEngine.UI;
using UnityEngine;

public class ChangeName : MonoBehaviour {

    public CardManager CM;

    private Text t;
	// Use this for initialization
	private void Start () {
        t = GetComponent<Text>();
        t.text = CM.country + "";
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
