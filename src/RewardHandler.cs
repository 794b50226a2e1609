using UnityEngine;
using UnityEngine.UI;

public class RewardHandler
{
    //REWARD
    public static void RewardToken(int amount)
    {
        Text tokentext = Reward.TokenText.GetComponent<Text>();
        tokentext.text = "+" + CurrencyConverter.Instance.GetCurrencyIntoString(amount, false, false);

        tokentext.color = Color.white;
        Transform TokenRewardSpawn = Reward.Token.gameObject.transform.Spawn(); //spawns the bounce gameobject
        TokenRewardSpawn.GetComponent<RemoveSelf>().enabled = true;
        TokenRewardSpawn.localScale = new Vector3(1, 1, 1);

        TokenRewardSpawn.localPosition = Reward.Token.gameObject.transform.localPosition;

        Animator tpopup = TokenRewardSpawn.GetComponent<Animator>(); //Play the ANIMATION the trigger ANIMATON on the animator is ALWAYS CALLED PLAY PLAY PLAY PLAY PLAY
        tpopup.SetTrigger("Play");

        TokenRewardSpawn.SetParent(Reward.Token.gameObject.transform.parent,false);
    }

    public static void RewardMegaToken(int amount)
    {
        Text tokentext = Reward.MegaTokenText.GetComponent<Text>();
        tokentext.text = "+" + CurrencyConverter.Instance.GetCurrencyIntoString(amount, false, false);

        tokentext.color = Color.white;
        Transform TokenRewardSpawn = Reward.MegaToken.gameObject.transform.Spawn(); //spawns the bounce gameobject
        TokenRewardSpawn.GetComponent<RemoveSelf>().enabled = true;
        TokenRewardSpawn.localScale = new Vector3(1, 1, 1);

        TokenRewardSpawn.localPosition = Reward.MegaToken.gameObject.transform.localPosition;

        Animator tpopup = TokenRewardSpawn.GetComponent<Animator>(); //Play the ANIMATION the trigger ANIMATON on the animator is ALWAYS CALLED PLAY PLAY PLAY PLAY PLAY
        tpopup.SetTrigger("Play");

        TokenRewardSpawn.SetParent(Reward.MegaToken.gameObject.transform.parent, false);
    }

    public static void RewardNode(int id, int amount)
    {
        RewardNodeUI(CraftNodesHandler.cnh.nodesprites[id], amount);
    }

    public static void RewardNodeUI(Sprite spriteUI, int amount)
    {
        Text nodetext = Reward.NodeText.GetComponent<Text>();
        nodetext.text = "+" + CurrencyConverter.Instance.GetCurrencyIntoString(amount, false, false);

        nodetext.color = Color.white;

        Reward.NodeImagestatic.sprite = spriteUI;

        Transform nodeRewardSpawn = Reward.Node.gameObject.transform.Spawn(); //spawns the bounce gameobject
        nodeRewardSpawn.GetComponent<RemoveSelf>().enabled = true;
        nodeRewardSpawn.localScale = new Vector3(1, 1, 1);

        nodeRewardSpawn.localPosition = Reward.Node.gameObject.transform.localPosition;
        nodeRewardSpawn.SetParent(Reward.Node.gameObject.transform.parent, false);


        Animator nodepopup = nodeRewardSpawn.GetComponent<Animator>(); //Play the ANIMATION the trigger ANIMATON on the animator is ALWAYS CALLED PLAY PLAY PLAY PLAY PLAY
        nodepopup.SetTrigger("Play");

        GameObject.Find("GemRewardAudio").GetComponent<AudioSource>().Play();
        PlayerPrefsX.SetIntArray("ResearchItems", ResearchVariables.ResearchItems);
    }




    public static void RewardBar(int amount)
    {
        Text bartext = Reward.BarText.GetComponent<Text>();
        bartext.text = "+" + CurrencyConverter.Instance.GetCurrencyIntoString(amount, false, false);

        bartext.color = Color.white;
        Transform BarRewardSpawn = Reward.Bar.gameObject.transform.Spawn(); //spawns the bounce gameobject
        BarRewardSpawn.GetComponent<RemoveSelf>().enabled = true;
        BarRewardSpawn.localScale = new Vector3(1, 1, 1);
        BarRewardSpawn.localPosition = Reward.Bar.gameObject.transform.localPosition;

        Animator tpopup = BarRewardSpawn.GetComponent<Animator>(); //Play the ANIMATION the trigger ANIMATON on the animator is ALWAYS CALLED PLAY PLAY PLAY PLAY PLAY
        tpopup.SetTrigger("Play");

        BarRewardSpawn.SetParent(Reward.Bar.gameObject.transform.parent, false);
    }
}
