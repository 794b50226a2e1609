/*
 * Exposes the reward popup objects to static code. Awake reads the Animator on each reward
 * Transform and the Text and Image references set in the inspector, and stores them in static
 * fields. RewardHandler reads those fields to spawn a copy of a popup, write its "+amount" label
 * and fire its Play trigger. The statics are only usable after this component's Awake has run, and
 * if several Reward objects exist, the last one to wake overwrites them.
 */
using UnityEngine;
using UnityEngine.UI;

public class Reward : MonoBehaviour
{


    public Transform MegaTokenReward;
    public Transform NodeReward;
    public Transform ArtifactReward;
    public Transform CoinReward;
    public Transform TokenReward;
    public Transform ExpReward;
    public Transform BarReward;
    public Transform CPMReward;
    public Transform GemReward;
    public Transform VALUEReward;
    public Transform SpawnPos;
    public Transform ParentGO;

    public Color[] RewardColors;

    public static Image NodeImagestatic;
    public static Image ArtifactImagestatic;


    //animators
    public static Animator Artifact;
    public static Animator Node;
    public static Animator Coin;
    public static Animator Token;
    public static Animator MegaToken;
    public static Animator EXP;
    public static Animator Bar;
    public static Animator CPM;
    public static Animator Gem;
    public static Animator Value;

    //TEXT
    public static Text NodeText;
    public static Text ArtifactText;
    public static Text CoinText;
    public static Text TokenText;
    public static Text MegaTokenText;
    public static Text EXPText;
    public static Text BarText;
    public static Text CPMText;
    public static Text GemText;
    public static Text ValueText;

    //IMAGE
    public Image NodeImage;
    public Image ArtifactImage;

    public Text ArtifactTextt;
    public Text NodeTextt;
    public Text CoinTextt;
    public Text BarTextt;
    public Text EXPTextt;
    public Text TokenTextt;
    public Text MegaTokenTextt;
    public Text CPMTextt;
    public Text ValueTextt;
    public Text GemTextt;

    void Awake()
    {
        // Each reward Transform must carry an Animator, because RewardHandler spawns from that
        // Animator's GameObject; a missing inspector reference throws here and leaves every later
        // static unset.
        Artifact = ArtifactReward.GetComponent<Animator>();
        Node = NodeReward.GetComponent<Animator>();
        Coin = CoinReward.GetComponent<Animator>();
        Token = TokenReward.GetComponent<Animator>();
        MegaToken = MegaTokenReward.GetComponent<Animator>();
        EXP = ExpReward.GetComponent<Animator>();
        Bar = BarReward.GetComponent<Animator>();
        CPM = CPMReward.GetComponent<Animator>();
        Gem = GemReward.GetComponent<Animator>();
        Value = VALUEReward.GetComponent<Animator>();

        // The Textt fields are the inspector-assigned labels; their static copies are the Text
        // that RewardHandler sets to white and fills with the formatted amount before spawning the
        // popup.
        ArtifactText = ArtifactTextt.GetComponent<Text>();
        NodeText = NodeTextt.GetComponent<Text>();
        CoinText = CoinTextt.GetComponent<Text>();
        TokenText = TokenTextt.GetComponent<Text>();
        MegaTokenText = MegaTokenTextt.GetComponent<Text>();
        EXPText = EXPTextt.GetComponent<Text>();
        BarText = BarTextt.GetComponent<Text>();
        CPMText = CPMTextt.GetComponent<Text>();
        GemText = GemTextt.GetComponent<Text>();
        ValueText = ValueTextt.GetComponent<Text>();

        // Only the node and artifact popups have an image; RewardHandler swaps NodeImagestatic's
        // sprite before it spawns the node popup, so the spawned copy shows the new sprite.
        NodeImagestatic = NodeImage;
        ArtifactImagestatic = ArtifactImage;
    }
}
