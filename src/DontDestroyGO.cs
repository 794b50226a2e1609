/*
 * Adds no behaviour; both Awake and Update have empty bodies.
 */
using UnityEngine;

public class DontDestroyGO : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
