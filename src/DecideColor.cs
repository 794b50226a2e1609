/*
 * Copies CardHandler.CountryColors onto this Image's colour every frame, so it follows any change.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class DecideColor : MonoBehaviour {

    Image i;

	void Awake () {
        i = GetComponent<Image>();
	}
	
	// Update is called once per frame
	void Update () {
        i.color = CardHandler.CountryColors;
	}
}
