/*
 * Makes sprites overlap by height: every frame the sorting order is set from the y position, so
 * lower objects draw in front. The character's child sprite is used when a CharacterMovement is
 * present.
 */
using UnityEngine;

public class DynamicSortingLayer : MonoBehaviour {
    SpriteRenderer sr;
// Use this for initialization
void Start () {
		if(GetComponent<CharacterMovement>()) {
            sr = GetComponent<CharacterMovement>().childsprite;
        }
        else {
            sr = GetComponent<SpriteRenderer>();
        }
	}
	
	// Update is called once per frame
	void Update () {
        // Example: y = 2 gives -100 and y = -1 gives 50; the int cast truncates, so objects less
        // than 0.02 apart in y can share an order.
        sr.sortingOrder = (int)(transform.position.y * -50f);
	}
}
