using UnityEngine;
using UnityEngine.UI;

public class MuseumRateCheck : MonoBehaviour {

    Text textGO;

    void Awake()
    {
        textGO = transform.GetChild(0).GetComponent<Text>();
    }


	void Update () 
    {
        
        textGO.text = GameManager.MuseumValue.ToString(); // updates text to money
	}
}
