/*
 * Keeps a Text in step with the skip cost from ParentGO every frame. The skull, dino and retro
 * areas use tokens and the second sprite, and every other area uses coins and the first sprite.
 * With ingame set, the label is the full skip question; otherwise it is only the cost number. The
 * optional coin Image gets the matching sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class CopyText : MonoBehaviour {

    Text mybuttonText;

    public PlayAgainManager ParentGO;

    public bool ingame;

    public Image coin;
    /// <summary>
    /// Index 0 is the coin sprite and index 1 the token sprite, so both must be set when coin is
    /// assigned.
    /// </summary>
    public Sprite[] s;

    // Use this for initialization
    void Awake () {
        mybuttonText = GetComponent<Text>();

    }
	
	// Update is called once per frame
	void Update () {

        if (ingame)
        {
            if (CardHandler.whichcountry != CardHandler.Country.skull && CardHandler.whichcountry != CardHandler.Country.dino && CardHandler.whichcountry != CardHandler.Country.retro)
            {
                mybuttonText.text = "SPEND " + ParentGO.CoinCost.ToString() + " COINS TO SKIP THIS AREA AND FIND A NEW PLACE TO SEARCH?";
                if (coin)
                {
                    coin.sprite = s[0];
                }

            }
            else
            {
             
                mybuttonText.text = "SPEND " + ParentGO.CoinCost.ToString() + " TOKENS TO SKIP THIS AREA AND FIND A NEW PLACE TO SEARCH?";
                if (coin)
                {
                    coin.sprite = s[1];
                }
            }
        }
        else
        {
            if (CardHandler.whichcountry != CardHandler.Country.skull && CardHandler.whichcountry != CardHandler.Country.dino && CardHandler.whichcountry != CardHandler.Country.retro)
            {
                mybuttonText.text = ParentGO.CoinCost.ToString();
                if (coin)
                {
                    coin.sprite = s[0];
                }

            }
            else
            {

                // Same text as the coin case; only the sprite differs.
                mybuttonText.text = ParentGO.CoinCost.ToString();
                if (coin)
                {
                    coin.sprite = s[1];
                }

            }
        }
    }
}
