/*
 * Runs the tutorial message sequences. Other code sets TutorialMessages to a sequence number and
 * raises ActivateTutorial. The next Update consumes that request, picks the matching message
 * array, marks that stage as 1 and locks the next button for 2 s. Each frame the text shows
 * Messages[MessageID]. NextText steps through the array, firing rewards and other changes at set
 * steps, and on the last message sets the FinishedTutorial animator trigger. CloseTutorial saves
 * every stage flag and the currency array, shows a pointer finger for some sequences and clears
 * inTutorial.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using PathologicalGames;
using UnityEngine.SceneManagement;

public class TutorialScript : MonoBehaviour {

    public Text textComp;
    public string[] Messages;
    public string[] Message1;
    public string[] Message2;
    public string[] Message3;
    public string[] Message4;
    public string[] Message5;
    public string[] Message6;
    public string[] Message7;
    public string[] Message8;
    public string[] Message9;
    public string[] Message10;
    public string[] Message11;
    public string[] Message12;
    public string[] Message13;
    public string[] Message14;
    public int MessageID = 0;
    /// <summary>
    /// Stage flags are 0 until a sequence starts and 1 after. They change in memory in
    /// MessageManager and are written to PlayerPrefs only in CloseTutorial.
    /// </summary>
    static public int TutorialStage1;
    static public int TutorialStage2;
    static public int TutorialStage3;
    static public int TutorialStage4;
    static public int TutorialStage5;
    static public int TutorialStage6;
    static public int TutorialStage7;
    static public int TutorialStage8;
    static public int TutorialStage9;
    static public int TutorialStage10;
    static public int TutorialStage11;
    static public int TutorialStage12;
    static public int TutorialStage13;
    static public int TutorialStage14;
    /// <summary>
    /// Sequence numbers 1 to 14 select Message1 to Message14. Any other value leaves Messages and
    /// every stage flag unchanged.
    /// </summary>
    static public int TutorialMessages;
    /// <summary>
    /// A one-shot request: Update clears it in the same frame it handles it, so setting it again
    /// starts handling for a new sequence.
    /// </summary>
    static public bool ActivateTutorial = false;
    static public bool inTutorial = false;

    public Button TutButton;
    Animator anim;
    public Animator[] HighlightKeyStuff;
    Reward reward;


    bool SpeechBubbleSwitch;
    public Image SpeechBubble;
    public Sprite[] SwitchBubbles;

    public GameObject[] TutorialFingers;

    /// <summary>
    /// Copy of the saved GivenCoins flag. Once it is 1, the 2500-coin gift is skipped, including in
    /// later sessions that load it in Awake.
    /// </summary>
    int GivenCoins;

    void OnEnable ()
    {
        // Each enabling starts the current sequence from its first message.
        MessageID = 0;
    }
	
	void Awake () {
        anim = GetComponent<Animator>();
        
        textComp.text = string.Empty;

        reward = GameManager.GMGO.GetComponent<Reward>();

        // Loaded from the saved value so the in-memory flag starts correct before any sequence
        // marks it; TravelInfo also reads the saved value before showing tutorial 9.
        TutorialStage9 = PlayerPrefs.GetInt("TutorialStage9");

        GivenCoins = PlayerPrefs.GetInt("GivenCoins");

    }
    private void MessageManager()
    {
        switch (TutorialMessages) {

            case 1:
                Messages = Message1;
                TutorialStage1 = 1;
                break;

            case 2:
                Messages = Message2;
                TutorialStage2 = 1;
                break;

            case 3:
                Messages = Message3;
                TutorialStage3 = 1;
                break;

            case 4:
                Messages = Message4;
                TutorialStage4 = 1;
                break;

            case 5:
                Messages = Message5;
                TutorialStage5 = 1;
                break;

            case 6:
                Messages = Message6;
                TutorialStage6 = 1;
                break;

            case 7:
                Messages = Message7;
                TutorialStage7 = 1;
                break;

            case 8:
                Messages = Message8;
                TutorialStage8 = 1;
                break;

            case 9:
                Messages = Message9;
                TutorialStage9 = 1;
                break;

            case 10:
                Messages = Message10;
                TutorialStage10 = 1;
                break;

            case 11:
                Messages = Message11;
                TutorialStage11 = 1;
                break;

            case 12:
                Messages = Message12;
                TutorialStage12 = 1;
                break;

            case 13:
                Messages = Message13;
                TutorialStage13 = 1;
                break;

            case 14:
                Messages = Message14;
                TutorialStage14 = 1;
                break;

        }
        
    }

    /// <summary>
    /// Adds 2500 coins only while GivenCoins is 0. The flag is stored right away, while the coin
    /// total itself reaches PlayerPrefs only through CloseTutorial.
    /// </summary>
    void GiftCoins()
    {
        if (GivenCoins == 0)
        {
            GameManager.currencyVariables[0] += 2500;
            GameManager.GM.WithheldCoinAmount(GameManager.currencyVariables[0]);
            Text text = Reward.CoinText.GetComponent<Text>();
            text.text = "+" + CurrencyConverter.Instance.GetCurrencyIntoString(2500);
            text.color = Color.white;
            Transform effect = Reward.Coin.gameObject.transform.Spawn();
            effect.GetComponent<RemoveSelf>().enabled = true;
            effect.localScale = new Vector3(1, 1, 1);
            effect.localPosition = Reward.Coin.gameObject.transform.localPosition;
            Animator fadeout = effect.GetComponent<Animator>();
            fadeout.SetTrigger("Play");
            // Reparenting with worldPositionStays false keeps the local scale and position just
            // set, so the copy appears where the original coin sits under the same parent.
            effect.SetParent(Reward.Coin.gameObject.transform.parent, false);
            
            GivenCoins = 1;
            PlayerPrefs.SetInt("GivenCoins", GivenCoins);
            
        }

    }

    /// <summary>
    /// Unlike GiftCoins, there is no once-only guard, so reaching step 4 of sequence 9 adds 5 more
    /// to slot 4 every time. The balance is saved only in CloseTutorial.
    /// </summary>
    void GiftTokens()
    {
        
        GameManager.currencyVariables[4] += 5;
        Text text = Reward.TokenText.GetComponent<Text>();
        text.text = "+" + CurrencyConverter.Instance.GetCurrencyIntoString(5);
        text.color = Color.white;
        Transform effect = Reward.Token.gameObject.transform.Spawn();
        effect.GetComponent<RemoveSelf>().enabled = true;
        effect.localScale = new Vector3(1, 1, 1);
        effect.localPosition = Reward.Token.gameObject.transform.localPosition;
        Animator fadeout = effect.GetComponent<Animator>();
        fadeout.SetTrigger("Play");
        effect.SetParent(Reward.Token.gameObject.transform.parent, false);

    }

    /// <summary>
    /// Same pattern as GiftTokens for slot 1, adding 10 each time step 1 of sequence 6 is reached.
    /// </summary>
    void GiftBars()
    {

        GameManager.currencyVariables[1] += 10;
        Text text = Reward.BarText.GetComponent<Text>();
        text.text = "+" + CurrencyConverter.Instance.GetCurrencyIntoString(10);
        text.color = Color.white;
        Transform effect = Reward.Bar.gameObject.transform.Spawn();
        effect.GetComponent<RemoveSelf>().enabled = true;
        effect.localScale = new Vector3(1, 1, 1);
        effect.localPosition = Reward.Bar.gameObject.transform.localPosition;
        Animator fadeout = effect.GetComponent<Animator>();
        fadeout.SetTrigger("Play");
        effect.SetParent(Reward.Bar.gameObject.transform.parent, false);

    }

    // Update is called once per frame
    void Update ()
    {
        

        if (ActivateTutorial==true)
        {
            inTutorial = true;
            TutButton.interactable = false;
            // Pairs with the interactable = false above: the button accepts clicks again 2 s after
            // a sequence starts.
            Invoke("EnableButton", 2f);
            MessageManager();
            ActivateTutorial = false;
        }
      
        // Runs every frame, not only on activation, so Messages must be non-null and hold an entry
        // at MessageID whenever this component updates.
        textComp.text = Messages[MessageID];
        
    }

    void EnableButton()
    {
        TutButton.interactable = true;
    }
    /// <summary>
    /// MessageID is increased before MessageGameplayChanges, so effects are keyed on the index of
    /// the message now displayed. For example, moving from index 5 to 6 in sequence 8 gives the
    /// coins. On the last message the index stays put and only the animator trigger fires.
    /// </summary>
    public void NextText()
    {

        if (MessageID < Messages.Length - 1)
        {
            MessageID++;
            MessageGameplayChanges();

        }
        else
        {
            anim.SetTrigger("FinishedTutorial");
        }
    }
    public void TurnOffFinger3()
    {
            TutorialFingers[3].SetActive(false);
    }
    /// <summary>
    /// Stage flags for all fourteen sequences are saved here at once, together with the currency
    /// array that the gift methods changed.
    /// </summary>
    public void CloseTutorial()
    {
        GameManager.GM.TutorialCanvas.SetActive(false);
        MessageID = 0;
        
        PlayerPrefs.SetInt("TutorialStage1", TutorialStage1);
        PlayerPrefs.SetInt("TutorialStage2", TutorialStage2);
        PlayerPrefs.SetInt("TutorialStage3", TutorialStage3);
        PlayerPrefs.SetInt("TutorialStage4", TutorialStage4);
        PlayerPrefs.SetInt("TutorialStage5", TutorialStage5);
        PlayerPrefs.SetInt("TutorialStage6", TutorialStage6);
        PlayerPrefs.SetInt("TutorialStage7", TutorialStage7);
        PlayerPrefs.SetInt("TutorialStage8", TutorialStage8);
        PlayerPrefs.SetInt("TutorialStage9", TutorialStage9);
        PlayerPrefs.SetInt("TutorialStage10", TutorialStage10);
        PlayerPrefs.SetInt("TutorialStage11", TutorialStage11);
        PlayerPrefs.SetInt("TutorialStage12", TutorialStage12);
        PlayerPrefs.SetInt("TutorialStage13", TutorialStage13);
        PlayerPrefs.SetInt("TutorialStage14", TutorialStage14);

        PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);

        // Sequences 1, 2, 3 and 8 each reveal a pointer finger, at index 0, 1, 2 and 3
        // respectively; other sequences show none.
        if (TutorialMessages == 1)
        {
            TutorialFingers[0].SetActive(true);
        }

        if (TutorialMessages == 2)
        {
            TutorialFingers[1].SetActive(true);
        }

        if (TutorialMessages == 3)
        {
            TutorialFingers[2].SetActive(true);
        }

        if (TutorialMessages == 8)
        {
            TutorialFingers[3].SetActive(true);
        }

        inTutorial = false;
    }

    /// <summary>
    /// The == tests compare array references, so they match by which array MessageManager assigned,
    /// not by content. Each condition fires on the step that NextText has just reached.
    /// </summary>
    void MessageGameplayChanges()
    {
        if (Messages == Message8 && MessageID == 6)
        {
            GiftCoins();
            HighlightKeyStuff[0].SetTrigger("pulse");
        }
        if (Messages == Message9 && MessageID == 4)
        {
            GiftTokens();
            
        }
        if (Messages == Message6 && MessageID == 1)
        {
            GiftBars();
            HighlightKeyStuff[1].SetTrigger("pulse");
        }
        if (Messages == Message7 && MessageID == 1)
        {
            SwipePanels.CamPosID = 3;
        }
    }
}
