/*
 * When the object starts, it sends one Unity Analytics custom event with the player's currencies,
 * artifact count and museum value, then reports a fixed gender and birth year. TransactionManager
 * forwards a purchase's details unchanged to Analytics.Transaction.
 */
using UnityEngine;
using UnityEngine.Analytics;
using System.Collections.Generic;

public class ExampleAnalytics : MonoBehaviour {

	// Use this for initialization
	void Start () {
        Dictionary<string, object> d = new Dictionary<string, object>();

        // In currencyVariables, index 1 is bars, 0 coins and 2 coins per minute.
        d.Add("Bars", GameManager.currencyVariables[1]);
        d.Add("Coins", GameManager.currencyVariables[0]);
        d.Add("Coins Per Minute", GameManager.currencyVariables[2]);
        d.Add("Artifacts", ItemsFound.ItemsAmount);
        d.Add("MuseumValue", GameManager.MuseumValue);

        Analytics.CustomEvent("Beginning Check", d);

        Analytics.SetUserGender(Gender.Female);

        Analytics.SetUserBirthYear(2014);
    }

	
	// Update is called once per frame
	void Update () {
		
	}

    public void TransactionManager(string productID, decimal price, string currency, string receipt, string signature)
    {
        Analytics.Transaction(productID, price, currency, receipt, signature);
    }
}
