/*
 * Shows Price in pounds, less 30 percent when DiscountHandler.Discount is set, computed once at
 * Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class DiscountCheck : MonoBehaviour {

    public float Price;
    float pricetoshow;
    public float DiscountAmount;
    private Text t;
	// Use this for initialization
	void Start () {
        t = GetComponent<Text>();
        if (DiscountHandler.Discount)
        {
            // Example: Price 4.99 gives 4.99 / 10 * 3 = 1.497 off, leaving 3.493, which "F" shows
            // as "3.49".
            DiscountAmount = Price / 10 * 3;
            
            pricetoshow = Price - DiscountAmount;
        }
        else
        {
            pricetoshow = Price;
        }
        t.text = "£" + pricetoshow.ToString("F");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
