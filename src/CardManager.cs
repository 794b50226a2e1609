/*
 * Runs one card-matching round: it deals artifact IDs onto pairs of cards, takes the player's
 * picks two at a time, and spends an attempt on each mismatch. On enable, control runs
 * StartFirstSearch (after 0.2 s), then BeginNewGame, ReAssignCardsToBePicked, StartGame and
 * RandomFindChanceInt. That last step rolls randomFindChance, sets the rarity thresholds and hands
 * off to DecideArtifacts.DA.DecidingArtifacts. ChoosingCard, ChoosingBottomCards and
 * ChoosingLastCards each tag two cards, and the last schedules StartPlaying. Restarts go through
 * StartFreshSearch, ShowCardsBeforeNewGame, GetReady and BeginNewGameAgain, and Leaving/Left
 * return to the museum. Much state is static, so other scripts read it through CardManager
 * directly.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
/// <summary>
/// One instance drives the board. Awake publishes it through the static CM and CMGO fields, so only
/// one CardManager should be awake at a time.
/// </summary>
public class CardManager : MonoBehaviour {

    // Every card has its own CardModel Script attached.
    // CardModel Script licsts its variables

    private UnderContruction uc;
    /// <summary>
    /// StartPlaying copies this into Attempts at the start of every round. Because it is static,
    /// changing it affects every later round.
    /// </summary>
    public static int AttemptsStarting = 7; // the amount of attempts the player gets when the game gets reset

    [Header("Animators")]
    public Animator FoundItemAnim;
    /// <summary>
    /// ChooseCard lowers this on each mismatch and GetMoreAttempts overwrites it. Update reads it
    /// every frame to redraw the text and the flicker, and Wrong stops play once it is 0 or below.
    /// </summary>
    public static int Attempts; // int counting down the amount of attempts the player has left.
    public Transform CardParent; // The pink frame that outlines the cards
    [Header("Animators")]
    public Animator CardParentAnim; // the animator that handles the opening and closing off the pink frame
    public GameObject[] TopCardAnims; // the card animation at the top of the screen
    public enum Country { CHINA, EGYPT, SPAIN, ENGLAND, AMERICA, RUSSIA, PERU, GREECE, ITALY, SKULL, DINO, RETRO }; // A enumerator for all the countries so i can get the iteam name

    private MusicController MC;
    public static CardManager CM; // static 'this' so i can call it from anywhere
    public static GameObject CMGO;
    [Header("Card Models")]
    public CardModel FirstCard; // first card chosen
    public CardModel SecondCard; // second card chosen
    /// <summary>
    /// Continue reads this card's cardIndex, so it must hold a card before showFoundItem or
    /// Continue runs.
    /// </summary>
    public static CardModel tempCardModel;
    /// <summary>
    /// Cleared at the start of each reveal and each deal. GetReady waits 2 s before redealing only
    /// when this list is not empty.
    /// </summary>
    public List<CardModel> pickedCards; // a list that holds the artifacts that are going to be added the find list
    /// <summary>
    /// The loops over the board use this array. cardsClone is a shallow copy of it, used only for
    /// random picking.
    /// </summary>
    public CardModel[] cards; // an array that holds all the cards in the scene
    public GameObject[] FoundArtifactsGO;
    public Image[] ArtifactsChosen; // the 3 random cards in the top bar
    public int timesplayedGame;
    public GameObject Gift;
    /// <summary>
    /// Each click raises this by one. The first click takes it 0→1 and stores FirstCard; the second
    /// takes it 1→2, is handled as SecondCard and resets it to 0. Update shows it as "0/2" or
    /// "1/2".
    /// </summary>
    public static int CardChooseStage; // this switcher can be 0 or 1. 0 being when you have chosen the first card and 1 being when you chooes the second card
    public bool canPlay; // canPlay bool, prevents the player from picking cards when in found screen.
    public Text AttemptsText; // text that shows your attempts left
    private flicker flickercomp; // flicker componant
    public GameObject GameOptions; // Game Options Menu
    public GameObject Protector; // Protector Object, denys the player pressing anything on the screen. when the found screen is up.
    public Canvas FoundScreen; // Canvas of the Found Screen
    public Canvas PlayScreen; // Canvas of the play screen
    public Canvas FoundMythicalGO;
    public RewardManager RM; // find item script for the end round find screen
    public static int FirstTimePlayed;
    /// <summary>
    /// StartGame sets this to 1, and ChoosingCard and ChoosingBottomCards each raise it by one.
    /// StartPlaying and OnEnable put it back to 0.
    /// </summary>
    public static int ChoosingArtifactsStage; // int to switch between the three random artifact that fill up the top bar. 0 = 3,  1 = 2,  2 = 1;
    public static int ItemID; // int to keep track of the item id's that the player has found. so we can disallow double omegas
    public enum Rarity { COMMON, RARE, LEGENDARY, MEGA }
    public Rarity rarity;
    public static int freeplay;
    /// <summary>
    /// Wrong uses index 4 for the mismatch flash, so this array needs at least five colours.
    /// </summary>
    public Color[] rarityColor;


    public Image[] FoundArtifacts; // the summary screen of the artifacts that are found in that playthrough
    public Text[] FoundArtifactsText; // the amounts of each of the artifact found, summary screen
    /// <summary>
    /// ShowSummary turns on FoundArtifactsGO[1] through FoundArtifactsGO[foundamount], so that
    /// array needs foundamount + 1 entries. resetFoundArtifacts sets this back to 0 every deal.
    /// </summary>
    public int foundamount; //a int to keep track of how many artifacts were found this playthrough to display on the summary screen
    public GameObject SummaryScreen;
    public GameObject NewItemsText; // If items are found this playthrough.
    public Text FoundNothing; // if no items are found this playthrough.
    public bool Hidden;
    public Animator CardBoard; // card board holding the cards that zooms into the clouds when you press HIDE
    public Text HideText;

    public AudioSource FoundItemAudio;
    public static AudioSource FoundGemAudio;
    public static AudioSource FoundcoinAudio;
    public static AudioSource FoundDog;
    public AudioSource CollectAudio;
    public AudioSource ErrorAudio;
    public TutorialScript TS;
    public GameObject Foundthemall;


    public AmountText FoundItemAmountText;


    /// <summary>
    /// False while the board is being reset or dealt. StartPlaying sets it to true once the cards
    /// become clickable.
    /// </summary>
    public static bool readytoplay;
    private Animator LoadScreenAnim;

    private CardModel FirstTemp;
    private CardModel SecondTemp;

    private bool found;
    public GameObject RestartOptions;
    public Button[] GameOptionMiniButtons;

    public static int TokenChance;
    public static int FestiveItemChance;

    private int choosetopcardsstage;
    private CardModel[] cmtemp;
    public int secondcardID;

    public Text ItemNameGO;

    /// <summary>
    /// CommonMegaCheck sets this to 1 once both flags below have been set in the same round.
    /// ReAssignCardsToBePicked resets it to 0 along with both flags.
    /// </summary>
    public static int commonmega;
    private bool megafound;
    private bool commonfound;
    public static int timesplayed;
    public Text CollectButtonText;


    public List<CardModel> CardsFound;

    public GameObject foundeverything;

    public List<CardModel> blankcards;

    public LockedButtonScript NextCountrysScript;

    public Button ContinueButton;

    public static int topbaritemsint;

    /// <summary>
    /// Lets the body of Continue run once per found screen. showFoundItem sets it to 0 and Continue
    /// sets it to 1.
    /// </summary>
    private int allowedpress;

    /// <summary>
    /// Awake finds this by name, and Update writes CardChooseStage into it every frame.
    /// </summary>
    private Text TurnsInGame;

    [Header("Country ID")]
    public int RoomID;
    public Image Spiral;
    public CardHandler CH;
    public Country country;

    /// <summary>
    /// Runs once per instance. GameObject.Find only sees active objects, so every object looked up
    /// by name here must be active in the scene at that moment, and GameManager.GMGO must already
    /// be set.
    /// </summary>
    void Awake()
    {
        CMGO = this.gameObject;
        CM = CMGO.GetComponent<CardManager>(); // static 'this' 
        flickercomp = AttemptsText.gameObject.GetComponent<flicker>(); // accesing the flicker component

        // get thee reference to all the sounds
        FoundcoinAudio = GameObject.Find("CoinRewardAudio").GetComponent<AudioSource>();
        FoundGemAudio = GameObject.Find("GemRewardAudio").GetComponent<AudioSource>();
        FoundDog = GameObject.Find("FoundDogAudio").GetComponent<AudioSource>();

        
        SP = GameManager.GMGO.GetComponent<SwipePanels>();
        uc = GameObject.Find("GameManager").GetComponent<UnderContruction>();
        RM = this.GetComponent<RewardManager>();

        // PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install reads 0 and gets
        // tutorial 4. CheckForFirstTimeHelp later stores 1.
        FirstTimePlayed = PlayerPrefs.GetInt("FirstTimePlayed");
        if (FirstTimePlayed == 0)
        {
            GameManager.GM.ShowTutorial(4);
        }

        LoadScreenAnim = GameObject.Find("LoadScreen").GetComponent<Animator>(); // accessing the animation of the load screen
        // Replaces whatever Animator was assigned in the inspector with the one found on
        // CardParent.
        CardParentAnim = CardParent.GetComponent<Animator>();
        readytoplay = false;

        TurnsInGame = GameObject.Find("TurnsInGame").GetComponent<Text>();
    }

    public Sprite[] Faces;
    public Sprite[] ItemsToFind;
    public Image ItemPlate;
    public Image ItemFoundSprite;
    public Sprite BackFace;

    public Image BackgroundEnv;
    /// <summary>
    /// Array.Clone is shallow: cardsClone holds references to the same CardModel objects. Setting
    /// chosen through it therefore changes the real cards.
    /// </summary>
    void Start()
    {
        cardsClone = (CardModel[])cards.Clone();
        
    }

    public static float randomFindChance;

    public string[] victoryMessage;
    static public string[] staticMessage;
    public Text FoundItemText;
    static public string ItemName;
    public static WorldButtonsCheck WBC;

    /// <summary>
    /// Runs every time this object is enabled, so once per visit. It bumps both the in-memory
    /// counter that Left uses for the gift and the persisted timesplayed count.
    /// </summary>
    void OnEnable()
    {
        GameManager.GM.Downstairs.SetActive(false);
        DownstairsRoomManager.amDownstairs = false;
        GameManager.GM.ExploreButton.GetComponentInChildren<Text>().text = "EXPLORING";
        GameManager.GM.ExploreButton.GetComponent<flickerSprite>().enabled = false;
        timesplayedGame ++;
        
        foundeverything.SetActive(false);
        flickercomp.enabled = false;
        ChoosingArtifactsStage = 0;
        RestartOptions.SetActive(false);
        // This is delayed, so the rest of OnEnable runs first. In particular, the country chance
        // and the CardHandler sprites are in place before the board is reset.
        Invoke("StartFirstSearch", 0.2f);
        CheckingCountry();
        FoundScreen.gameObject.SetActive(false);
        timesplayed = PlayerPrefs.GetInt("timesplayed");
        timesplayed++;
        PlayerPrefs.SetInt("timesplayed", timesplayed);


        // Copies this country's artwork from CH each visit, so one board can serve every country.
        BackgroundEnv.sprite = CH.BackgroundEnv;
        Faces = CH.Faces;
        BackFace = CH.Backface;
        ItemsToFind = CH.ItemsToFind;



        ResearchBuilt = PlayerPrefs.GetInt("ResearchBuilt");


        MusicController.MC.PlayMusic(4);
    }

    /// <summary>
    /// First deal of a visit. It turns every card face down and makes it unclickable, clears its
    /// match and tutorial flags, clears found on each top-bar card, then deals straight away.
    /// </summary>
    void StartFirstSearch()
    {

        Spiral.gameObject.SetActive(false);
        readytoplay = false;
        GameOptions.SetActive(false);
        Foundthemall.SetActive(false);
        topbaritemsint = 0;
        AttemptsText.text = string.Empty;
        flickercomp.enabled = false;

        // turns the back of the cards on
        for (int i = 0; i < cards.Length; i++)
        {


            CardModel cm = cards[i].GetComponent<CardModel>();
            // Card buttons stay disabled until StartPlaying turns them back on, so no clicks land
            // during the deal.
            cards[i].GetComponent<Button>().interactable = false;

            cm.ToggleFace(false);
            cm.TutorialSign = false;
            cm.rotatetohalf = true;
            cm.matched = false;
            if (cm.picked)
            {
                cm.rotatetohalf = true;
                cm.ToggleFace(false);
            }



        }

        for (int b = 0; b < TopCardAnims.Length; b++)
        {
            TopCardAnims[b].GetComponent<TopBarCard>().found = false;
        }



        BeginNewGame(); // start a new game, pick the suffle the cards and set some variables
    }

    void ShowHelp()
    {
      
    }

    /// <summary>
    /// Unlike BeginNewGameAgain, this deals at once, with no NewGame animation and no 1 s wait.
    /// </summary>
    void BeginNewGame()
    {
            for (int i = 0; i < TopCardAnims.Length; i++)
            {
                TopCardAnims[i].GetComponent<Animator>().SetBool("StartedFresh", true);
            }

        ReAssignCardsToBePicked();
    }
    /// <summary>
    /// Restart entry point. showcards reveals the unmatched cards first, and newGame false adds a 2
    /// s pause before they are flipped back. The top-bar cards are marked found during this phase,
    /// and BeginNewGameAgain clears that.
    /// </summary>
    public void StartFreshSearch(bool attemptsleft,bool showcards,bool newGame)
    {
      
        readytoplay = false;
        GameOptions.SetActive(false);
        Foundthemall.SetActive(false);
        topbaritemsint = 0;
        flickercomp.enabled = false;
        // turns the back of the cards on
        for (int i = 0; i < cards.Length; i++)
        {
            CardModel cm = cards[i].GetComponent<CardModel>();
            cm.TutorialSign = false;
            cards[i].GetComponent<Button>().interactable = false;
        
        }
        
        for (int b = 0; b < TopCardAnims.Length; b++)
        {
            TopCardAnims[b].GetComponent<TopBarCard>().found = true;
        }

        ShowCardsBeforeNewGame(attemptsleft,showcards,newGame);
    }

    /// <summary>
    /// Example: with showcards true and newGame false, every unmatched card turns face up and
    /// Protector blocks input. After 2 s GetReady flips everything down and redeals.
    /// </summary>
    void ShowCardsBeforeNewGame(bool attemptsleft,bool showcards,bool newGame)
    {
      
        pickedCards.Clear();

        // Blocks input for the whole reveal. ReAssignCardsToBePicked switches it off again after
        // the deal.
        Protector.SetActive(true);
        if(showcards)
        {
            RestartOptions.SetActive(false);
            for (int i = 0; i < cards.Length; i++)
            {
                CardModel cm = cards[i].GetComponent<CardModel>();
                if(!cm.matched)
                {
                    cm.rotatetohalf = true;
                    cm.ToggleFace(true);
                }
               
            }
        }

        if(!newGame)
        {
            Invoke("GetReady", 2f);
        }
        else
        {
            GetReady();
        }
        
    }

    /// <summary>
    /// Same reveal-and-wait pattern as ShowCardsBeforeNewGame, but it ends at the restart menu and
    /// summary instead of a new deal. The 2 s wait runs only when cards are shown.
    /// </summary>
    public void BringUpRestartOptions(bool showCards)
    {
      
        if(showCards)
        {
            for (int i = 0; i < cards.Length; i++)
            {
                CardModel cm = cards[i].GetComponent<CardModel>();

                if(!cm.matched)
                {
                     cm.rotatetohalf = true;
                    cm.TutorialSign = false;
                    cm.ToggleFace(true);
                }
               
            }
            Invoke("RestarOptions", 2f);
        }
        else
        {
            RestarOptions();
        }
       
    }

    public void RestarOptions()
    {
        RestartOptions.SetActive(true);
        ShowSummary();
    }

    /// <summary>
    /// Clears matched on every card, including pairs already found, so the whole board starts over
    /// face down.
    /// </summary>
    public void GetReady()
    {
        // set the cards back to starting position
        Spiral.gameObject.SetActive(false);
        RestartOptions.SetActive(false);
        for (int i = 0; i < cards.Length; i++)
        {
            CardModel cm = cards[i].GetComponent<CardModel>();
            cm.rotatetohalf = true;
            cm.ToggleFace(false);
           
            cm.matched = false;
        }

        if (pickedCards.Count>0)
        {
            // The 2 s wait lets the flip-down play before the board animates away and is redealt.
            Invoke("BeginNewGameAgain", 2f);
        }
        else
        {
            BeginNewGameAgain();
        }

        for (int b = 0; b < TopCardAnims.Length; b++)
        {
            TopCardAnims[b].GetComponent<Animator>().SetTrigger("FoundItem");
        }
    }

    /// <summary>
    /// Resets each top-bar slot's ID to -1 and plays the NewGame animation. Reassignment waits 1 s
    /// so that animation can start first.
    /// </summary>
    void BeginNewGameAgain()
    {
      
        for (int i = 0; i < ArtifactsChosen.Length; i++)
        {
            ArtifactsChosen[i].GetComponent<TopBarCard>().ID = -1;
        }
            

        CardParentAnim.SetTrigger("NewGame");
        Invoke("ReAssignCardsToBePicked", 1f);
      


        for (int b = 0; b < TopCardAnims.Length; b++)
        {
            TopCardAnims[b].GetComponent<TopBarCard>().found = false;
        }

    }


    public static int halfchance;
    public static int temptokenchance;
    public CardModel[] cardsClone;


    /// <summary>
    /// Resets all per-round state, then deals. halfchance is 0 or 1 because the integer
    /// Random.Range excludes its upper bound.
    /// </summary>
    void ReAssignCardsToBePicked()
    {
        halfchance = Random.Range(0, 2);
        pickedCards.Clear();


        commonmega = 0;
        megafound = false;
        commonfound = false;
        resetFoundArtifacts();
        if(CardsFound.Count>0)
        {
            CardsFound.Clear();
        }
        topbaritemsint = 0;
        Protector.SetActive(false);

        // Needs at least two mini buttons.
        GameOptionMiniButtons[0].interactable = true;
        GameOptionMiniButtons[1].interactable = true;

        // Needs at least three top-bar cards. When halfchance is 1, card 2 ends the loop inactive
        // even though each pass reactivates the current card, so a round shows two or three
        // targets.
        for (int d = 0; d < TopCardAnims.Length; d++)
        {
            TopCardAnims[d].gameObject.SetActive(true);

            if(halfchance == 1)
            {
                TopCardAnims[2].gameObject.SetActive(false);
            }

            TopCardAnims[d].GetComponent<Animator>().SetBool("StartedFresh", true);
        }

        // cardsClone and cards share the same CardModel objects, so this clears chosen on every
        // real card. Recloning afterwards hands PickingCard the full board.
        for (int a = 0; a < cardsClone.Length; a++)
        {
           
    
            cardsClone[a].chosen = false;
           
        }
        cardsClone = (CardModel[])cards.Clone();
     
        StartGame();

    }

    void StartGame()
    {
        ChoosingArtifactsStage = 1;
        RandomFindChanceInt();
    }

    /// <summary>
    /// Order matters: the roll and the thresholds are both set before DecideArtifacts runs.
    /// </summary>
    public void RandomFindChanceInt()
    {
        CheckingArtifactRanges();
        CheckingUpgrades();
        DecideArtifacts.DA.DecidingArtifacts();
    }

    /// <summary>
    /// Scratch reference shared by the three Choosing methods. It holds nothing between calls.
    /// </summary>
    CardModel cm;
    /// <summary>
    /// Tags two different random unchosen cards with ID to make a matching pair. It needs at least
    /// two unchosen cards left, because PickingCard returns null when none remain.
    /// </summary>
    public void ChoosingCard(int ID,int choosingstage)
    {

        for (int i = 0; i < 2; i++)
        {
            cm = PickingCard();
            cm.cardIndex = ID;
            cm.chosen = true;
            cm.TopBarID = choosingstage;
            // Only on a first play, and only for the stage-1 pair, these cards get the tutorial
            // sign. CheckForFirstTimeHelp clears it.
            if(FirstTimePlayed == 0 && choosingstage == 1)
            {
                cm.TutorialSign = true;
            }
        }

        ChoosingArtifactsStage++;
    }

    /// <summary>
    /// Same as ChoosingCard, but the pair gets no TopBarID and no tutorial sign.
    /// </summary>
    public void ChoosingBottomCards(int ID,int choosingstage)
    {

        for (int i = 0; i < 2; i++)
        {
            cm = PickingCard();
            cm.cardIndex = ID;
            cm.chosen = true;
            

        }

        ChoosingArtifactsStage++;
    }

    /// <summary>
    /// Tags the final pair, then leaves 1 s before StartPlaying opens the board.
    /// ChoosingArtifactsStage is not advanced here; StartPlaying resets it to 0.
    /// </summary>
    public void ChoosingLastCards(int ID,int choosingstage)
    {

        for (int i = 0; i < 2; i++)
        {
            cm = PickingCard();
            cm.cardIndex =ID;
            cm.chosen = true;

        }

        Invoke("StartPlaying", 1f);
    }

    /// <summary>
    /// Each call refilters cardsClone, so cards picked earlier are excluded. Example: with 12 cards
    /// and 4 already chosen, it picks uniformly from the other 8 and marks the pick chosen.
    /// </summary>
    CardModel PickingCard()
    {
        CardModel cm;
        // this finds all cards that are not chosen.
        CardModel[] CardsLeft = System.Array.FindAll<CardModel>(cardsClone, (CardModel s) => { return !s.chosen; });
        // picks a random card from that sub list.
        if (CardsLeft.Length > 0)
        {
            cm = CardsLeft[Random.Range(0, CardsLeft.Length)];
            cm.chosen = true;
            return cm;
        }
        else
        {
            Debug.Log("array length:" + CardsLeft.Length);
            return null;

        }


    }

   

    /// <summary>
    /// Enables every card and collects those whose cardIndex is 0 into blankcards. ChooseCard never
    /// counts a pair of 0 cards as a match.
    /// </summary>
    void StartPlaying()
    {
      
        blankcards.Clear();
        readytoplay = true;
        for (int i = 0; i < cards.Length; i++)
        {
            cards[i].GetComponent<Button>().interactable = true;
            CardModel cm = cards[i].GetComponent<CardModel>();
            if(cm.cardIndex == 0)
            {
                blankcards.Add(cm);
            }
        }
        Protector.SetActive(false);
        canPlay = true;
        ChoosingArtifactsStage = 0;
        CardChooseStage = 0;
        Attempts = AttemptsStarting;
        AttemptsText.text = "ATTEMPTS: " + Attempts.ToString();
    }
    void resetattempttext()
    {
        AttemptsText.color = Color.white;
    }
    // this is when the player chooses a card !!!
    public void ChooseCard(CardModel cardchosen)
    {
        CardChooseStage++;
       
        if (CardChooseStage == 1)
        {
            FirstCard = cardchosen;
            FirstCard.GetComponent<Button>().interactable = false;
            FirstCard.ToggleFace(true);
            FirstCard.rotatetohalf = true;

        }

        if (CardChooseStage == 2)
        {
            CardChooseStage = 0;
            canPlay = false;
            SecondCard = cardchosen;
            SecondCard.GetComponent<Button>().interactable = false;
           SecondCard.ToggleFace(true);
            SecondCard.rotatetohalf = true;
            secondcardID = SecondCard.GetComponent<CardModel>().cardIndex;

            /// this checks if the FirstCard and SecondCard id's match. only then does it check if they are not Endlesss 0's
            if (FirstCard.cardIndex == SecondCard.cardIndex && FirstCard.cardIndex != 0 && SecondCard.cardIndex != 0)
            {

                CorrectMatch.CM.Correct();

            }
            else
            {


                StartCoroutine(Wrong());




                // This runs right after the coroutine reaches its first wait. Wrong checks
                // Attempts only after 1 s, so it sees the lowered value. Example: with 1 attempt
                // left, a mismatch makes it 0 and Wrong calls FoundEverythingCheck.
                Attempts--;


            }
        }


    }

    /// <summary>
    /// Flips Hidden and drives the board's FadeOut animation. The button label shows the action the
    /// next press will take.
    /// </summary>
    public void HideBack()
    {
        Hidden = !Hidden;
        if(Hidden)
        {
            HideText.text = "SHOW";
        }
        else
        {
            HideText.text = "HIDE";
        }
        CardBoard.SetBool("FadeOut", Hidden);   
    }

    /// <summary>
    /// Uses the singular label only at exactly 1. Example: at 0 the first branch turns the flicker
    /// off, then the second turns it back on, so it flickers at 1 and below and stops at 2 or more.
    /// </summary>
    void Update()
    {
        TurnsInGame.text = CardChooseStage+"/2";
        
        if (Attempts != 1)
        {
            AttemptsText.text = "ATTEMPTS: " + Attempts.ToString();
            flickercomp.enabled = false;
        }
        else
        {
            AttemptsText.text = "ATTEMPT: " + Attempts.ToString();
        }

        if (Attempts < 2)
        {
            flickercomp.enabled = true;
        }

    }

 
    /// <summary>
    /// Tints the spiral with the plate colour at 0.6 alpha. allowedpress is set to 0 so the
    /// Continue call here runs its body once.
    /// </summary>
    public void showFoundItem()
    {

        Spiral.gameObject.SetActive(true);
        Spiral.color = new Color(ItemPlate.color.r, ItemPlate.color.g, ItemPlate.color.b, 0.6f);

        ContinueButton.gameObject.SetActive(true);
        allowedpress = 0;
        AmountText.whichtext = 0;
        FoundItemAmountText.GetComponent<Text>().color = Color.white;
        FoundItemAmountText.GetComponent<flicker>().enabled = false;
        FoundItemText.enabled = true;
        FoundScreen.gameObject.SetActive(true);
        ChangeText.changetext = true;
        CardParentAnim.enabled = true;
        Continue();
    }

    /// <summary>
    /// Flashes the counter only when it isn't already flickering, then waits 1 s so both faces stay
    /// visible. After that, both cards turn back face down and become clickable again.
    /// </summary>
    IEnumerator Wrong()
    {
        if(!flickercomp.enabled)
        {
            AttemptsText.color = rarityColor[4];
            Invoke("resetattempttext",0.5f);
        }
        

        yield return new WaitForSeconds(1);

        
        ErrorAudio.Play();
        FirstCard.rotatetohalf = true;
        SecondCard.rotatetohalf = true;
        FirstCard.ToggleFace(false);
        SecondCard.ToggleFace(false);
        FirstCard.matched = false;
        SecondCard.matched = false;

        FirstCard.GetComponent<Button>().interactable = true;
        SecondCard.GetComponent<Button>().interactable = true;


        if (Attempts > 0)
        {
            canPlay = true;
        }
        else
        {
            CorrectMatch.CM.FoundEverythingCheck();
        }
    }

    /// <summary>
    /// The Clamp comparison holds only for IDs 3 through 6. Example: 5 clamps to 5 and passes,
    /// while 7 clamps to 6 and fails. Saving 1 stops Awake from showing tutorial 4 on later visits.
    /// </summary>
    public void CheckForFirstTimeHelp()
    {
        if (SecondCard.cardIndex == Mathf.Clamp(SecondCard.cardIndex,3,6) && FirstTimePlayed == 0)
        {
            FirstCard.GetComponent<Animator>().SetBool("Help", false);
            SecondCard.GetComponent<Animator>().SetBool("Help", false);
            FirstCard.GetComponent<CardModel>().TutorialSign = false;
            SecondCard.GetComponent<CardModel>().TutorialSign = false;
            FirstTimePlayed = 1;
            PlayerPrefs.SetInt("FirstTimePlayed", FirstTimePlayed);
        }
    }

    /// <summary>
    /// Uses secondcardID from the latest ChooseCard. The flags build up over a round: once an ID-10
    /// match and an ID-3 to 6 match have both occurred, in either order, commonmega becomes 1.
    /// </summary>
    public void CommonMegaCheck()
    {

        if(secondcardID == 10)
        {
            megafound = true;
        }
        if(secondcardID >= 3 && secondcardID < 7)
        {
            commonfound = true;
        }

        if(megafound&&commonfound)
        {
            commonmega = 1;
        }

    }
    /// <summary>
    /// Example: with foundamount 2, FoundArtifactsGO[1] and [2] are shown. Entry 0 is never toggled
    /// here or in resetFoundArtifacts.
    /// </summary>
    public void ShowSummary()
    {
        Protector.SetActive(true);
        if (foundamount == 0)
        {
            FoundNothing.enabled = true;
        }
        else
        {
            SummaryScreen.SetActive(true);
            for (int i = 0; i < foundamount; i++)
            {
                FoundArtifactsGO[i + 1].SetActive(true);
            }
        }
    }

    public void foundall()
    {
        foundeverything.SetActive(true);
    }

    public void resetFoundArtifacts()
    {
        foundamount = 0;
        for (int i = 1; i < FoundArtifactsGO.Length ; i++)
        {
            FoundArtifactsGO[i].SetActive(false);
        }
        SummaryScreen.SetActive(false);
        NewItemsText.SetActive(false);
        FoundNothing.enabled = false;
    }

    public void GameOver()
    {
        GameOptions.SetActive(true);
        Protector.SetActive(true);
    }

    /// <summary>
    /// Every call schedules the found screen to close after 5 s, even a repeat call. Only the first
    /// call after showFoundItem hides the button; it waits 1 s before WaitAfterContinue when the
    /// found card's ID is 3 through 10.
    /// </summary>
    public void Continue()
    {

        Invoke("TurnOffFoundScreen", 5f);

        if (allowedpress == 0)
        {
            ContinueButton.gameObject.SetActive(false);

        if(tempCardModel.cardIndex >= 3 && tempCardModel.cardIndex < 11)
        {
            Invoke("WaitAfterContinue", 1f);
            AmountText.whichtext = 1;
        }
        else
        {
            WaitAfterContinue();

        }

         
         allowedpress = 1;
        }


    }

    public void TurnOffFoundScreen()
    {
        FoundScreen.gameObject.SetActive(false);
        Spiral.gameObject.SetActive(false);
    }

    /// <summary>
    /// Releases input and resets the amount text mode. Stats.check is raised so the stats are
    /// checked again.
    /// </summary>
    public void WaitAfterContinue()
    {
        Protector.SetActive(false);
        AmountText.whichtext = 0;
        Stats.check = true;
        
    }

    /// <summary>
    /// Sets attempts to amount rather than adding to them, then reopens the board.
    /// </summary>
    public void GetMoreAttempts(int amount)
    {
        Attempts = amount;
        AttemptsText.text = "ATTEMPTS: " + Attempts.ToString();
        Protector.SetActive(false);
        GameOptions.SetActive(false);
        canPlay = true;
        SummaryScreen.SetActive(false);

    }

    public void Museum()
    {
        Leaving();
    }

    /// <summary>
    /// Starts the white fade, then waits 2 s before Left so the fade covers the scene switch.
    /// </summary>
    public void Leaving()
    {
        GameManager.HearMusic = false;
        CheckingHowMuch.check = true;
        ItemsFound.check = true;
        Stats.check = true;

        LoadScreenAnim.SetTrigger("ShowWhite");
        Invoke("Left", 2);

    }

    /// <summary>
    /// Deactivating the parent switches this board off, so the next visit runs OnEnable again. The
    /// rating prompt appears once timesgonetomusuem is 5 or more and ItemsAmount is over 20; until
    /// then the counter rises and is saved.
    /// </summary>
    public void Left()
    {
       

        PlayerState.location = PlayerState.Location.Museum;
        GameManager.GM.ExploreButton.GetComponentInChildren<Text>().text = "EXPLORE";
        GameManager.GM.ExploreButton.GetComponent<flickerSprite>().enabled = true;
        GameManager.GM.ShowWorldMenu();
        this.transform.parent.gameObject.SetActive(false);
        GameManager.Exploring = false;
        LoadScreenAnim.SetTrigger("HideWhite");
        GameManager.HearMusic = true;
        CanvasManager.OnGame = false;
        TutorialScript.TutorialStage7 = PlayerPrefs.GetInt("TutorialStage7");
        if (TutorialScript.TutorialStage7 == 0)
        {
            GameManager.GM.ShowTutorial(7);
        }
        
        if (GameManager.Rated == 0)
        {
            if (GameManager.timesgonetomusuem >= 5 && ItemsFound.ItemsAmount >20)
            {
                GameManager.GM.RatingPanel();
            }
            else
            {
                GameManager.timesgonetomusuem++;
                PlayerPrefs.SetInt("timesgonetomusuem", GameManager.timesgonetomusuem);
            }
        }
      
        // Tutorial 6 is shown only while it is unseen, after more than two games, and with more
        // than three items. Once it has been seen, freeplay is set to 1.
        if (TutorialScript.TutorialStage6 == 0)
        {
            int timesplayed = PlayerPrefs.GetInt("timesplayed");
            if (timesplayed > 2 && ItemsFound.ItemsAmount > 3)
            {
                

                GameManager.GM.ShowTutorial(6);
            }
        }
        else
        {
            freeplay = 1;
        }
        // The integer Random.Range(4,6) returns 4 or 5. Example: with timesplayedGame at 4, a roll
        // of 4 shows the gift and resets the count, while a roll of 5 waits one more visit.
        if(timesplayedGame >= Random.Range(4,6))
        {
            Gift.SetActive(true);
            timesplayedGame = 0;
        }

        FestiveManager.manualcheck = true;
        if (FestiveManager.whichFestive == FestiveManager.Festive.Normal)
        {

           MusicController.MC.PlayMusic(0);
                
        }
           
        else if (FestiveManager.whichFestive == FestiveManager.Festive.Halloween)
        {
            MusicController.MC.AS.clip = MusicController.MC.HorrorTrack[0];
            MusicController.MC.AS.Play();
        }
        else if (FestiveManager.whichFestive == FestiveManager.Festive.Christmas)
        {
            MusicController.MC.AS.clip = MusicController.MC.XmasTrack[0];
            MusicController.MC.AS.Play();
        }
        else
        {
            MusicController.MC.PlayMusic(0);
        } 

        SwipePanels.CamPosID = 2;
        SP.UpdatePanel();
        
    }

    private SwipePanels SP;
    private int ResearchBuilt;
    /// <summary>
    /// TokenChance falls by 3 per country, from 90 for china to 63, and skull, dino and retro share
    /// 63. A country outside the cases leaves the previous static value. FestiveItemChance is
    /// copied after RM.updatedetails runs.
    /// </summary>
    public void CheckingCountry()
    {
        switch(CardHandler.whichcountry)
        {
            case (CardHandler.Country.china):
                PlayerState.location = PlayerState.Location.china;
                TokenChance = 90;
                break;
            case (CardHandler.Country.egypt):
                PlayerState.location = PlayerState.Location.egypt;
                TokenChance = 87;
                break;
            case (CardHandler.Country.spain):
                PlayerState.location = PlayerState.Location.spain;
                TokenChance = 84;
                break;
            case (CardHandler.Country.england):
                PlayerState.location = PlayerState.Location.england;
                TokenChance = 81;
                break;
            case (CardHandler.Country.america):
                PlayerState.location = PlayerState.Location.america;
                TokenChance = 78;
                break;
            case (CardHandler.Country.russia):
                PlayerState.location = PlayerState.Location.russia;
                TokenChance = 75;
                break;
            case (CardHandler.Country.peru):
                PlayerState.location = PlayerState.Location.peru;
                TokenChance = 72;
                break;
            case (CardHandler.Country.greece):
                PlayerState.location = PlayerState.Location.greece;
                TokenChance = 69;
                break;
            case (CardHandler.Country.italy):
                PlayerState.location = PlayerState.Location.italy;
                TokenChance = 66;
                break;
            case (CardHandler.Country.skull):
                PlayerState.location = PlayerState.Location.skull;
                TokenChance = 63;
                break;
            case (CardHandler.Country.dino):
                PlayerState.location = PlayerState.Location.dino;
                TokenChance = 63;
                break;
            case (CardHandler.Country.retro):
                PlayerState.location = PlayerState.Location.retro;
                TokenChance = 63;
                break;
            
        }
        RM.updatedetails();
        FestiveItemChance = TokenChance;



    }

    /// <summary>
    /// The integer overload is used, so the roll is 0 to 999, or 0 to 499 on a first play. Every
    /// commonCheckMax below is at least 600, so a first-play roll always stays under it.
    /// </summary>
    public void CheckingArtifactRanges()
    {
        if (FirstTimePlayed == 0)
        {
            randomFindChance = Random.Range(0, 500);
        }
        else
        {
            randomFindChance = Random.Range(0, 1000);
        }
    }

    public void CheckAchievements()
    {
        AchievementHandler.WhichAchievement(1);
    }

    public static int commonCheckMax;
    public static int rareCheckMax;
    public static int legendaryCheckMax;
    public static int megaCheckRangeMax;

    /// <summary>
    /// Rare is tested first, so it wins when several flags are set. Each set of bounds rises and
    /// ends at 1000. With no upgrade, the gaps between the bounds are 900, 60, 33 and 7 values.
    /// </summary>
    public void CheckingUpgrades()
    {
        // UPGRADES are in order of 3 2 1 so beacuse Rare overules all, that needs to be checked first
        if (MagGlassHandler.RareUpgrade == true)
        {
            commonCheckMax = 600;
            rareCheckMax = 960;
            legendaryCheckMax = 993;
            megaCheckRangeMax = 1000;
        }
        else if (MagGlassHandler.LegeUpgrade == true)
        {
            commonCheckMax = 740;
            rareCheckMax = 800;
            legendaryCheckMax = 993;
            megaCheckRangeMax = 1000;
        }
        else if (MagGlassHandler.MegaUpgrade == true)
        {
            commonCheckMax = 797;
            rareCheckMax = 857;
            legendaryCheckMax = 900;
            megaCheckRangeMax = 1000;

        }
        else if (MagGlassHandler.MegaUpgrade == false && MagGlassHandler.LegeUpgrade == false && MagGlassHandler.RareUpgrade == false)
        {
            commonCheckMax = 900;
            rareCheckMax = 960;
            legendaryCheckMax = 993;
            megaCheckRangeMax = 1000;
        }
        
    }

    /// <summary>
    /// Clears the StartedFresh flag that the deal methods set on every top-bar animator.
    /// </summary>
    public void turnoffAnimBool()
    {
        for (int b = 0; b < TopCardAnims.Length; b++)
        {
            TopCardAnims[b].GetComponent<Animator>().SetBool("StartedFresh", false);
        }
    }

    /// <summary>
    /// Hides the mythical-find canvas by disabling the component, not the object.
    /// </summary>
    public void FoundMythical()
    {
        FoundMythicalGO.enabled = false;
    }
}
