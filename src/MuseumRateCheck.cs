/*
 * Shows the museum value every frame in the Text on this object's first child.
 */
using UnityEngine;
using UnityEngine.UI;

public class MuseumRateCheck : MonoBehaviour {

    Text valueText;

    void Awake()
    {
        valueText = transform.GetChild(0).GetComponent<Text>();
    }


	void Update () 
    {
        
        valueText.text = GameManager.MuseumValue.ToString(); // updates text to money
	}
}
