/*
 * Holds a static CardManager reference shared by every instance; Start does nothing.
 */
using UnityEngine;

public class updateexpbar : MonoBehaviour {

	public static CardManager CM;
	// Use this for initialization
	void Start () {
		
	}
}
