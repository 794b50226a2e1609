/*
 * Runs the downstairs room shop: Start loads the saved build flags and a general cost from
 * PlayerPrefs, and enabling the object plays music track 3. A purchase takes two calls:
 * OpenConfirmScreen stores the chosen room in the static RoomID, then BuyRoom (coins,
 * currencyVariables[0]) or BuyRoomUsingBars (bars, currencyVariables[1]) reads it. Each buy method
 * deducts the price, saves the whole currency array and sets a saved built flag, or opens the
 * matching shop panel if the balance is short. Update turns built rooms' buttons into disabled
 * "BUILT" labels and shows those rooms. Leaving fades to white, and two seconds later Left returns
 * to the world map with seasonal music.
 */
using UnityEngine;
using UnityEngine.UI;

public class DownstairsRoomManager : MonoBehaviour {
    public GameObject RoomBuildOptions;
    public GameObject ResearchRoom;
    public GameObject TraineeRoom;
    public GameObject ArcadeRoom;
    /// <summary>
    /// Static, so other scripts can read it without a reference; Left clears it when the player
    /// goes back to the world map.
    /// </summary>
    public static bool amDownstairs;
    [Header("Room Costs")]
    public int ResearchLabCost;
    public int TraineeCost;
    public int ArcadeCost;
    /// <summary>
    /// Loaded in Start from PlayerPrefs, with 50000 when no value has been saved yet.
    /// </summary>
    public static int generalCost;
    public int additionalCost;
    /// <summary>
    /// Built flag stored as 0 or 1; Update treats any value above 0 as built.
    /// </summary>
    public static int ResearchBuilt;
    int ArcadeBuilt;
    int TraineeBuilt;
    public Button ResearchButton;
    public Button ArcadeButton;
    public Button TraineeButton;
    Animator LoadScreenAnim;
    SwipePanels SP;
    MusicController MC;
    /// <summary>
    /// Shared between OpenConfirmScreen and the buy methods: 0 is the research lab, 1 the trainee
    /// room, and 2 does nothing.
    /// </summary>
    public static int RoomID;

    // Use this for initialization
    void Start () {
        LoadScreenAnim = GameObject.Find("LoadScreen").GetComponent<Animator>();
        SP = GameManager.GMGO.GetComponent<SwipePanels>();
        // PlayerPrefs.GetInt returns 0 for a missing key, so the HasKey check is what lets a first
        // run get 50000 instead of 0.
        if (PlayerPrefs.HasKey("generalCost")) {
            generalCost = PlayerPrefs.GetInt("generalCost");
        }
        else {
            generalCost = 50000;
        }
        // Missing keys read as 0, which means not built.
        ResearchBuilt = PlayerPrefs.GetInt("ResearchBuilt");
        ArcadeBuilt = PlayerPrefs.GetInt("ArcadeBuilt");
        TraineeBuilt = PlayerPrefs.GetInt("TraineeBuilt");
    }
    void OnEnable() {
        MusicController.MC.PlayMusic(3);
    }
    // Update is called once per frame
    void Update () {
        // Runs every frame, so a flag set by a buy method shows on screen on the next frame with
        // no extra call.
        if (ResearchBuilt > 0) {
            ResearchButton.interactable = false;
            ResearchButton.transform.GetChild(0).GetComponent<Text>().text = "BUILT";
            ResearchRoom.SetActive(true);
        }
        if (TraineeBuilt > 0) {
            TraineeButton.interactable = false;
            TraineeButton.transform.GetChild(0).GetComponent<Text>().text = "BUILT";
            TraineeRoom.SetActive(true);
        }
        if (ArcadeBuilt > 0) {
            ArcadeButton.interactable = false;
            ArcadeButton.transform.GetChild(0).GetComponent<Text>().text = "BUILT";
            ArcadeRoom.SetActive(true);
        }
    }
    /// <summary>
    /// Only records the choice; no money is taken until BuyRoom or BuyRoomUsingBars is called.
    /// </summary>
    public void OpenConfirmScreen(int roomid) {
        RoomID = roomid;
    }
    public void BuyRoom() {
        // Replaces the inspector value on every call, so both cases below charge 50000 coins.
        ResearchLabCost = 50000;

        switch(RoomID) {
            case (0):
                // Example: with 60000 coins the check passes, 10000 remain, and that balance goes
                // to WithheldCoinAmount and is saved.
                if (GameManager.currencyVariables[0] >= ResearchLabCost) {
                    GameManager.currencyVariables[0] -= ResearchLabCost;
                    GameManager.GM.WithheldCoinAmount(GameManager.currencyVariables[0]);
                    // Saving the whole array right after the deduction keeps the new balance
                    // across restarts.
                    PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);
                    ResearchBuilt = 1;
                    PlayerPrefs.SetInt("ResearchBuilt", ResearchBuilt);
                    GameManager.ResearchBuilt = 1;
                    // Tutorial 11 is shown only while its stage is still 0, so it appears once.
                    if (TutorialScript.TutorialStage11 == 0) {
                        GameManager.GM.ShowTutorial(11);
                    }
                }
                else {
                    GameManager.GM.CoinsShopPanel();
                }
                break;
            case (1):
                if (GameManager.currencyVariables[0] >= ResearchLabCost) {
                    GameManager.currencyVariables[0] -= ResearchLabCost;
                    GameManager.GM.WithheldCoinAmount(GameManager.currencyVariables[0]);
                    PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);
                    TraineeBuilt = 1;
                    PlayerPrefs.SetInt("TraineeBuilt", TraineeBuilt);
                }
                else {
                    GameManager.GM.CoinsShopPanel();
                }
                break;
            case (2):
                break;
        }

        
    }

    public void BuyRoomUsingBars() {
        // The same field now holds the bar price of 25, overwriting the coin price set by BuyRoom.
        ResearchLabCost = 25;

        switch (RoomID) {
            case (0):
                if (GameManager.currencyVariables[1] >= ResearchLabCost) {
                    GameManager.currencyVariables[1] -= ResearchLabCost;
                    PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);
                    ResearchBuilt = 1;
                    PlayerPrefs.SetInt("ResearchBuilt", ResearchBuilt);
                    GameManager.ResearchBuilt = 1;
                    if (TutorialScript.TutorialStage11 == 0) {
                        GameManager.GM.ShowTutorial(11);
                    }
                }
                else {
                    GameManager.GM.BroBarShopPanel();
                }
                break;
            case (1):
                if (GameManager.currencyVariables[1] >= ResearchLabCost) {
                    GameManager.currencyVariables[1] -= ResearchLabCost;
                    GameManager.GM.WithheldCoinAmount(GameManager.currencyVariables[0]);
                    PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);
                    TraineeBuilt = 1;
                    PlayerPrefs.SetInt("TraineeBuilt", TraineeBuilt);
                }
                else {
                    GameManager.GM.BroBarShopPanel();
                }
                break;
            case (2):
                break;
        }


    }

    /// <summary>
    /// Charges the inspector value TraineeCost in coins and sets the same TraineeBuilt flag as case
    /// 1 of BuyRoom.
    /// </summary>
    public void BuyCasino() {
        if (GameManager.currencyVariables[0] >= TraineeCost) {
            GameManager.currencyVariables[0] -= TraineeCost;
            PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);
            TraineeBuilt = 1;
            PlayerPrefs.SetInt("TraineeBuilt", TraineeBuilt);
        }
        else {
            GameManager.GM.CoinsShopPanel();
        }
    }
    public void BuyArcade() {
        if (GameManager.currencyVariables[0] >= ArcadeCost) {
            GameManager.currencyVariables[0] -= ArcadeCost;
            PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);
            ArcadeBuilt = 1;
            PlayerPrefs.SetInt("ArcadeBuilt", ArcadeBuilt);
        }
        else {
            GameManager.GM.CoinsShopPanel();
        }
    }

    public void Museum() {
        Leaving();
    }
    /// <summary>
    /// Sets the check flags on three other scripts, then starts the white fade.
    /// </summary>
    void Leaving() {
        GameManager.HearMusic = false;
        CheckingHowMuch.check = true;
        ItemsFound.check = true;
        Stats.check = true;
        LoadScreenAnim.SetTrigger("ShowWhite");
        // The two-second delay lets the fade cover the screen before Left swaps views; Invoke
        // finds Left by its name as a string, so renaming Left breaks this.
        Invoke("Left", 2f);
    }
    void Left() {
        GameManager.GM.ShowWorldMenu();
        transform.gameObject.SetActive(false);
        GameManager.Exploring = false;
        LoadScreenAnim.SetTrigger("HideWhite");
        GameManager.HearMusic = true;

        CanvasManager.OnGame = false;
        FestiveManager.manualcheck = true;

        // Without a festive season, PlayMusic(0) picks the track; Halloween and Christmas set the
        // audio source's clip directly to the first entry of their track list.
        if (FestiveManager.whichFestive == FestiveManager.Festive.Normal) {
            MusicController.MC.PlayMusic(0);
        }
        else if (FestiveManager.whichFestive == FestiveManager.Festive.Halloween) {
            MusicController.MC.AS.clip = MusicController.MC.HorrorTrack[0];
            MusicController.MC.AS.Play();
        }
        else if (FestiveManager.whichFestive == FestiveManager.Festive.Christmas) {
            MusicController.MC.AS.clip = MusicController.MC.XmasTrack[0];
            MusicController.MC.AS.Play();
        }


        // Cleared before SP.UpdatePanel runs, so the panel update happens with the flag already
        // false.
        amDownstairs = false;
        SwipePanels.CamPosID = 2;
        SP.UpdatePanel();
    }
}
