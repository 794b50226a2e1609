/*
 * Drives the sell-node panel from two statics: NodeID chooses the node type on offer, and bunch
 * chooses one node or five. Each frame Update shows the node's sprite, its count and its coin
 * price from CraftNodesHandler, and Sell passes the choice to that handler.
 */
using UnityEngine;
using UnityEngine.UI;

public class SellNodeHandler : MonoBehaviour
{
    public static int NodeID;

    public static bool bunch;

    public Image NodeSprite;

    public Sprite[] nodessprites;

    public CraftNodesHandler cnh;

    public Text nodeamount;
    public Text coinamount;

    private void Update()
    {
        // nodessprites is indexed directly by NodeID, so it needs an entry for every id used. Ids
        // 1 to 4 map to common, rare, legendary and mega prices, and any other id leaves the price
        // text unchanged. A bunch shows five times the single price, so a rare price of 40 shows
        // 200.
        NodeSprite.sprite = nodessprites[NodeID];


        switch(NodeID)
        {
            case 1:
                if(!bunch)
                {
                    coinamount.text = cnh.commonNodePrice.ToString();
                }
                else
                {
                    coinamount.text = (cnh.commonNodePrice * 5).ToString();
                }
                break;
            case 2:
                if (!bunch)
                {
                    coinamount.text = cnh.rareNodePrice.ToString();
                }
                else
                {
                    coinamount.text = (cnh.rareNodePrice*5).ToString();
                }
                break;
            case 3:
                if (!bunch)
                {
                    coinamount.text = cnh.legendaryNodePrice.ToString();
                }
                else
                {
                    coinamount.text = (cnh.legendaryNodePrice * 5).ToString();
                }
                break;
            case 4:
                if (!bunch)
                {
                    coinamount.text = cnh.megaNodePrice.ToString();
                }
                else
                {
                    coinamount.text = (cnh.megaNodePrice * 5).ToString();
                }
                break;

        }


        if(!bunch)
        {
            nodeamount.text = "1";
        }
        else
        {
            nodeamount.text = "5";
        }
    }

    public void Sell()
    {
        if(bunch)
        {
            cnh.SellFive(NodeID);

        }
        else
        {
            cnh.SellIndividual(NodeID);
        }
        
    }
}
