/*
 * Shows in a Text component the count of one crafting item chosen in the Inspector, refreshed
 * every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class NodeAmount : MonoBehaviour
{
    public enum WhichItem
    {
        commonnode,
        rarenode,
        legendarynode,
        meganode,
        powernode,
        blueprint,
        megatoken,
        lootcratekey
    };
    public WhichItem whichitem;
    Text t;


    private void Awake()
    {
        t = GetComponent<Text>();
    }
   
    void Update()
    {
        // Node kinds map to ResearchVariables.ResearchItems indices 1 to 5 in enum order and
        // blueprints to index 0. Mega tokens and loot crate keys are read from GameManager.GM
        // instead.
        switch (whichitem)
        {
            case WhichItem.commonnode:
                t.text = ResearchVariables.ResearchItems[1].ToString();
                break;
            case WhichItem.rarenode:
                t.text = ResearchVariables.ResearchItems[2].ToString();
                break;
            case WhichItem.legendarynode:
                t.text = ResearchVariables.ResearchItems[3].ToString();
                break;
            case WhichItem.meganode:
                t.text = ResearchVariables.ResearchItems[4].ToString();
                break;
            case WhichItem.powernode:
                t.text = ResearchVariables.ResearchItems[5].ToString();
                break;
            case WhichItem.blueprint:
                t.text = ResearchVariables.ResearchItems[0].ToString();
                break;
            case WhichItem.megatoken:
                t.text = GameManager.GM.MegaTokens.ToString();
                break;
            case WhichItem.lootcratekey:
                t.text = GameManager.GM.LootCrateKeys.ToString();

                break;

        }
    }
}
