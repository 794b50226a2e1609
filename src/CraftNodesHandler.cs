/*
 * Turns collected research items into higher tiers or into coins. ResearchVariables.ResearchItems
 * holds the count per tier: Craft spends four of one tier for one of the next, and the sell
 * methods remove items and add that tier's inspector price to GameManager.currencyVariables[0].
 * Each change is saved with PlayerPrefsX and shown by a pop-up spawned from the Reward objects,
 * with a sound. Awake publishes this instance through the statics cnh and cnhGO for other scripts.
 */
using UnityEngine;
using UnityEngine.UI;

public class CraftNodesHandler : MonoBehaviour
{
    /// <summary>
    /// Coin prices per item for tiers 1 to 5 in this order; the sell methods pick one by NodeID.
    /// </summary>
    public float commonNodePrice;
    public float rareNodePrice;
    public float legendaryNodePrice;
    public float megaNodePrice;
    public float powerNodePrice;
    public static CraftNodesHandler cnh;
    public static GameObject cnhGO;
    public Sprite[] nodesprites;
    public GameObject SellScreenGO;
    /// <summary>
    /// Enabled whenever a craft or sale is refused for lack of items; nothing here disables it
    /// again.
    /// </summary>
    public Text errorText;
    void Awake()
    {
        cnhGO = gameObject;
        cnh = cnhGO.GetComponent<CraftNodesHandler>();
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Example: with ResearchItems[1] at 9, one call leaves it at 5 and adds 1 to ResearchItems[2].
    /// NodeID + 1 must still be inside the array.
    /// </summary>
    public void Craft(int NodeID)
    {
        if (ResearchVariables.ResearchItems[NodeID] >= 4)
        {
            ResearchVariables.ResearchItems[NodeID] -= 4;
            ResearchVariables.ResearchItems[NodeID + 1] += 1;

            PlayerPrefsX.SetIntArray("ResearchItems", ResearchVariables.ResearchItems);

            RewardNode(NodeID + 1);
        }
        else
        {
            errorText.enabled = true;
        }
    }

    public void SellIndividual(int NodeID)
    {
        // Needs at least one item of this tier; prices exist only for IDs 1 to 5.
        if (ResearchVariables.ResearchItems[NodeID] > 0)
        {
            ResearchVariables.ResearchItems[NodeID] --;

            switch (NodeID)
            {
                case 1:
                    GameManager.currencyVariables[0] += commonNodePrice;
                    rewardCoin(commonNodePrice);
                    break;
                case 2:
                    GameManager.currencyVariables[0] += rareNodePrice;
                    rewardCoin(rareNodePrice);
                    break;
                case 3:
                    GameManager.currencyVariables[0] += legendaryNodePrice;
                    rewardCoin(legendaryNodePrice);
                    break;
                case 4:
                    GameManager.currencyVariables[0] += megaNodePrice;
                    rewardCoin(megaNodePrice);
                    break;
                case 5:
                    GameManager.currencyVariables[0] += powerNodePrice;
                    rewardCoin(powerNodePrice);
                    break;
            }
            // After the switch, passes the new coin total to GameManager, then saves the currency
            // array and closes the sell screen.
            GameManager.GM.WithheldCoinAmount(GameManager.currencyVariables[0]);
           
            PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);
            SellScreenGO.SetActive(false);
        }
        else
        {
            errorText.enabled = true;
        }
    }

    /// <summary>
    /// Sells a batch of five at once, and having fewer than five of the tier refuses the whole
    /// sale. Example: with commonNodePrice at 2.5, selling five tier-1 items adds 12.5 coins.
    /// </summary>
    public void SellFive(int NodeID)
    {
        if (ResearchVariables.ResearchItems[NodeID] >= 5)
        {
            ResearchVariables.ResearchItems[NodeID] -= 5;
            switch (NodeID)
            {
                case 1:
                    GameManager.currencyVariables[0] += commonNodePrice * 5;
                    rewardCoin(commonNodePrice * 5);
                    break;
                case 2:
                    GameManager.currencyVariables[0] += rareNodePrice * 5;
                    rewardCoin(rareNodePrice * 5);
                    break;
                case 3:
                    GameManager.currencyVariables[0] += legendaryNodePrice * 5;
                    rewardCoin(legendaryNodePrice * 5);
                    break;
                case 4:
                    GameManager.currencyVariables[0] += megaNodePrice * 5;
                    rewardCoin(megaNodePrice * 5);
                    break;
                case 5:
                    GameManager.currencyVariables[0] += powerNodePrice * 5;
                    rewardCoin(powerNodePrice * 5);
                    break;
            }
            GameManager.GM.WithheldCoinAmount(GameManager.currencyVariables[0]);
            
            PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);
            SellScreenGO.SetActive(false);
        }
        else
        {
            errorText.enabled = true;
        }
    }

    /// <summary>
    /// Shows tutorial step 12 only while TutorialScript.TutorialStage12 is still 0.
    /// </summary>
    public void tutorial()
    {
        if (TutorialScript.TutorialStage12 == 0)
        {
            GameManager.GM.ShowTutorial(12);
        }
    }
    /// <summary>
    /// Sets the pop-up text to "+1" and its icon to nodesprites[nodeID], so nodesprites must be
    /// indexed by tier. The spawned copy takes the coin pop-up's local position and parent, has
    /// RemoveSelf enabled and plays its "Play" trigger.
    /// </summary>
    void RewardNode(int nodeID)
    {
        Text n = Reward.NodeText.GetComponent<Text>();
        n.text = "+1";
        n.color = Color.white;
        Reward.NodeImagestatic.sprite = nodesprites[nodeID];

       
            Transform g = Reward.Node.gameObject.transform.Spawn();


            g.GetComponent<RemoveSelf>().enabled = true;
            g.localScale = new Vector3(1, 1, 1);
            g.localPosition = Reward.Coin.gameObject.transform.localPosition;
            // Passing false keeps the local position and scale set above instead of converting
            // them from world space.
            g.SetParent(Reward.Coin.gameObject.transform.parent, false);
            Animator anim = g.GetComponent<Animator>();

            anim.SetTrigger("Play");

        
        GameObject.Find("GemRewardAudio").GetComponent<AudioSource>().Play();
        PlayerPrefsX.SetIntArray("ResearchItems", ResearchVariables.ResearchItems);
    }
    /// <summary>
    /// Shows the amount as "+" followed by CurrencyConverter's string, then spawns the coin pop-up
    /// the same way RewardNode does and plays the "Pickups" sound.
    /// </summary>
    void rewardCoin(float amount)
    {
        var c = Reward.CoinText.GetComponent<Text>();
        c.text = "+" + CurrencyConverter.Instance.GetCurrencyIntoString(amount, false, false);
        c.color = Color.white;
        

        
            Transform g = Reward.Coin.gameObject.transform.Spawn();

           
            g.GetComponent<RemoveSelf>().enabled = true;
            g.localScale = new Vector3(1, 1, 1);
            g.localPosition = Reward.Coin.gameObject.transform.localPosition;
            g.SetParent(Reward.Coin.gameObject.transform.parent, false);
            Animator anim = g.GetComponent<Animator>();

            anim.SetTrigger("Play");

        
        GameObject.Find("Pickups").GetComponent<AudioSource>().Play();
        PlayerPrefsX.SetIntArray("ResearchItems", ResearchVariables.ResearchItems);
    }

    /// <summary>
    /// Sells one item straight away rather than opening a screen, with the same checks as
    /// SellIndividual, and hands the node on to SellNodeHandler for further sales.
    /// </summary>
    public void OpenSellScreen(int nodeID)
    {
        SellNodeHandler.NodeID = nodeID;
        SellIndividual(nodeID);
    }
}
