/*
 * Rewrites this Text every frame with DownstairsRoomManager.generalCost, formatted by
 * CurrencyConverter, so price changes show at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class CopyPrices : MonoBehaviour {
    private Text label;
	// Use this for initialization
	void Start () {
        label = GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {
        
            label.text = CurrencyConverter.Instance.GetCurrencyIntoString(DownstairsRoomManager.generalCost, false, false);
        
	}
}
