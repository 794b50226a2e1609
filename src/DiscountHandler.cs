/*
 * Copies the inspector flag discoun into the static Discount in Awake, before DiscountCheck's
 * Start reads it.
 */
using UnityEngine;
using UnityEngine.UI;

public class DiscountHandler: MonoBehaviour {
	public static bool Discount;
    public bool discoun;
	// Use this for initialization
	void Awake () {
        Discount = discoun;
	}
}
