/*
 * A clickable UI card that flips between a back sprite and its face sprite, and grants, saves and
 * shows the reward tied to its cardIndex. Awake wires the Button to pressCard, which hands the
 * card to the CardManager in CM only while CM.canPlay is true. A flip runs in FixedUpdate once
 * something outside sets showcard (through ToggleFace) and rotatetohalf; the sprite changes at the
 * edge-on point of the turn. GiftItem maps cardIndex to a reward helper; treasure indices go
 * through CountryCheck, which stores an artifact for the current country or pays coins once that
 * artifact is capped, and expgive adds experience three seconds later. CheckItem separately fills
 * in the rarity, type, plate colour and item name for the same index.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Needs an Image, a Button and an Animator on the same GameObject, because Awake and FixedUpdate
/// fetch them with GetComponent and use them without null checks.
/// </summary>
public class CardModel : MonoBehaviour
{

    /// <summary>
    /// Cached in Awake; its sprite is swapped between CM.Faces[cardIndex] and CM.BackFace halfway
    /// through each flip.
    /// </summary>
    private Image image;
    private Button bttn;
    /// <summary>
    /// Must be assigned before the card is clicked or flipped past 90 degrees, since pressCard and
    /// FixedUpdate read it without checks.
    /// </summary>
    public CardManager CM;
    public bool chosen;
    /// <summary>
    /// Set only after CM.ChooseCard returns, so ChooseCard still sees the value this field had
    /// before the click.
    /// </summary>
    public bool picked; 
	/// <summary>
	/// Selects the face sprite, the reward in GiftItem, the labels in CheckItem, and the entries
	/// read from RewardManager.ItemValue and RewardManager.CPM.
	/// </summary>
	public int cardIndex;
	public bool matched;
    /// <summary>
    /// Copied into the Animator's "Help" bool on every fixed step, so setting it is enough to start
    /// or stop that animation.
    /// </summary>
    public bool TutorialSign;


    /// <summary>
    /// Written only by CheckItem; indices that CheckItem has no case for leave these two fields as
    /// they were.
    /// </summary>
    public Rarity rarity;
    public Treasure treasuretype;
    /// <summary>
    /// Starts at 100 and keeps the last tier CountryCheck assigned, so a call whose ItemID falls
    /// outside 1 to 7 reuses the previous call's base amount.
    /// </summary>
    private int rewardedCoins = 100; 
    /// <summary>
    /// Current turn about the Y axis in degrees: 0 shows the card flat, and 90 leaves it edge-on,
    /// which is when the sprite is changed.
    /// </summary>
    private float cardangle;
    /// <summary>
    /// Which side the next half-turn reveals: true gives the face, false gives the back.
    /// </summary>
    public bool showcard;
    /// <summary>
    /// Set outside this class to start a flip; FixedUpdate clears it once the angle reaches 90 and
    /// then turns the card back to 0.
    /// </summary>
    public bool rotatetohalf;

    public int TopBarID;
    public bool Give;
    /// <summary>
    /// Artifact slot in the per-country arrays, set at the start of each CountryCheck call from
    /// cardIndex.
    /// </summary>
    private int ItemID;
    /// <summary>
    /// The randomised coin payout; CountryCheck assigns it before calling RewardCoin, which reads
    /// it for the popup text.
    /// </summary>
    private int actualrewardCoins;

    /// <summary>
    /// Each enable points the card at its back, but it changes neither cardangle nor rotatetohalf,
    /// so the visible sprite only switches when a half-turn runs.
    /// </summary>
    private void OnEnable()
    {
        ToggleFace(false);

    }


    /// <summary>
    /// Only records the side to show; without rotatetohalf also being set, FixedUpdate never
    /// reaches 90 degrees and the sprite stays the same.
    /// </summary>
    public void ToggleFace(bool showFace)
    {
        if (showFace)
        {
            showcard = true;
        }           
        else
        {
            showcard = false;
        }
          
    }
    /// <summary>
    /// Animates the flip as a two-phase turn. While rotatetohalf is true the angle rises at 90*6 =
    /// 540 degrees per second; at 90 or more the sprite is swapped and rotatetohalf cleared, and
    /// the angle then falls back to 0. Inside FixedUpdate, Time.deltaTime is the fixed step, so
    /// with a 0.02 s step each tick adds 10.8 degrees: eight ticks give 86.4, the ninth gives 97.2,
    /// and the tenth swaps the sprite.
    /// </summary>
    void FixedUpdate()
    {
        // Uses the angle from the previous step, before this step changes it, so the pose on
        // screen lags the value by one tick.
        transform.rotation = Quaternion.AngleAxis(cardangle, Vector3.up);

        // The Animator is fetched on every fixed step, whether or not the flag changed.
        if (TutorialSign)
        {
            GetComponent<Animator>().SetBool("Help", true);
        }
        else
        {
            GetComponent<Animator>().SetBool("Help", false);
        }


        if (showcard == true)
        {
            if (rotatetohalf == true)
            {
                // The angle can overshoot 90 by up to one step, for example 97.2, and the return
                // phase starts from that value.
                if (cardangle < 90)
                {
                    cardangle += 90 * Time.deltaTime * 6;
                }
                else
                {
                    // Clearing the flag before the swap ends the rising phase; the next tick takes
                    // the else branch and turns the card back toward 0 with the new sprite.
                    rotatetohalf = false;
                    // The face sprite is chosen here at the edge-on point, from showcard's value
                    // at that moment, so a change to showcard during the rising phase still takes
                    // effect.
                    image.sprite = CM.Faces[cardIndex];
                }
            }
            else
            {
                // Falls by the same 540 degrees per second; the angle may dip slightly below 0,
                // and the next tick clamps it to exactly 0.
                if (cardangle > 0)
                {
                    cardangle -= 90 * Time.deltaTime * 6;
                }
                else if (cardangle < 0)
                {
                    cardangle = 0;
                }
            }
        }
        else
        {
            // Mirrors the face branch but lands on CM.BackFace, so hiding a card takes the same
            // two-phase turn as revealing it.
            if (rotatetohalf == true)
            {
                if (cardangle < 90)
                {
                    cardangle += 90 * Time.deltaTime * 6;
                }               
                else
                {
                    rotatetohalf = false;
                    image.sprite = CM.BackFace;
                }
            }
            else
            {
                if (cardangle > 0)
                {
                    cardangle -= 90 * Time.deltaTime * 6;
                }
                else if (cardangle < 0)
                {
                    cardangle = 0;
                }
            }

        }
    }
	
	/// <summary>
	/// Runs before OnEnable and the first FixedUpdate, which is why image can be used there without
	/// a check.
	/// </summary>
	private void Awake() {
		image = GetComponent<Image>();
		bttn = GetComponent<Button>();
		// Each Awake adds one listener, so every click calls pressCard once.
		bttn.onClick.AddListener(() => pressCard());
	}
    
    /// <summary>
    /// Maps cardIndex to a reward: 0 and 1 give coins, 2 a gem, 3 to 8 and 10 a country artifact, 9
    /// a bar, 11 a token, 12, 13 and 20 festive rewards, 14 to 19 research nodes, 21 the dog, and
    /// 22 to 29 temple items. An index outside 0 to 29 matches no case and grants nothing.
    /// </summary>
    public void GiftItem()
    {
        switch (cardIndex)
        {
            case 0:
                RewardThemCoin();
                break;

            case 1:
                RewardThemCoin();
                break;

            // Besides the coins-per-minute boost in RewardThemGem, this case also counts the gem
            // and saves that count under "GemsAmount".
            case 2:
                RewardThemGem();
                ItemsFound.GemsAmount++;
                PlayerPrefs.SetInt("GemsAmount", ItemsFound.GemsAmount);
                break;

            // Indices 3 to 6 each pass 20 experience. The rarer treasures pass more: 7 gives 80, 8
            // gives 400 and 10 gives 1000. CountryCheck maps index 10 to ItemID 7 rather than 8.
            case 3:
                RewardThemTreasure(20);
                break;

            case 4:
                RewardThemTreasure(20);
                break;

            case 5:
                RewardThemTreasure(20);
                break;

            case 6:
                RewardThemTreasure(20);
                break;

            case 7:
                RewardThemTreasure(80);
                break;

            case 8:
                RewardThemTreasure(400);
                break;

            case 9:
                RewardThemBar();
                break;

            case 10:
                RewardThemTreasure(1000);
                break;

            case 11:
                RewardThemToken();
                break;

            case 12:
                RewardFestive(0);
                break;

            case 13:
                RewardFestive(1);
                break;

            // Node ids run one behind the card index for 14 to 18 (ids 1 to 5), and card 19 wraps
            // to id 0.
            case 14:
                RewardNode(1);
                break;

            case 15:
                RewardNode(2);
                break;

            case 16:
                RewardNode(3);
                break;

            case 17:
                RewardNode(4);
                break;

            case 18:
                RewardNode(5);
                break;

            case 19:
                RewardNode(0);
                break;

            case 20:
                RewardFestive(2);
                break;

            case 21:
                RewardDog();
                break;

            // Cards 22 to 25 unlock books 0 to 3, and cards 26 to 29 unlock shards 0 to 3, through
            // RewardTempleItem ids 0 to 7.
            case 22:
                RewardTempleItem(0);
                break;
            case 23:
                RewardTempleItem(1);
                break;
            case 24:
                RewardTempleItem(2);
                break;
            case 25:
                RewardTempleItem(3);
                break;
            case 26:
                RewardTempleItem(4);
                break;
            case 27:
                RewardTempleItem(5);
                break;
            case 28:
                RewardTempleItem(6);
                break;
            case 29:
                RewardTempleItem(7);
                break;
        } //switch       
        // Raised for every cardIndex, including ones that matched no case.
        ItemsFound.check = true;
    }

    /// <summary>
    /// Sets the flag in memory and in PlayerPrefs, so it survives a restart.
    /// </summary>
    void RewardDog()
    {
        DogQuestManager.FoundDog = 1;
        PlayerPrefs.SetInt("FoundDog", 1);
    }

    /// <summary>
    /// Ids 0 to 3 set BookID[0..3] and ids 4 to 7 set ShardID[0..3] to 1. Setting an already-set
    /// entry again changes nothing.
    /// </summary>
    void RewardTempleItem(int i)
    {
        switch (i)
        {
            case 0:
                TempleQuestManager.BookID[0] = 1; 
                break;
            case 1:
                TempleQuestManager.BookID[1] = 1;
                break;
            case 2:
                TempleQuestManager.BookID[2] = 1;
                break;
            case 3:
                TempleQuestManager.BookID[3] = 1;
                break;
            case 4:
                TempleQuestManager.ShardID[0] = 1;
                break;
            case 5:
                TempleQuestManager.ShardID[1] = 1;
                break;
            case 6:
                TempleQuestManager.ShardID[2] = 1;
                break;
            case 7:
                TempleQuestManager.ShardID[3] = 1;
                break;
        }

        // Both arrays are saved on every call, whichever one changed, so the stored copies always
        // match the in-memory ones after this returns.
        PlayerPrefsX.SetIntArray("TempleBookID", TempleQuestManager.BookID);
        PlayerPrefsX.SetIntArray("TempleShardID", TempleQuestManager.ShardID);
    }



    /// <summary>
    /// Fills in the display data for cardIndex (treasure type, rarity, item plate colour on CM and
    /// CardManager.ItemName) without granting anything. Indices 0, 14 to 19 and 22 and above have
    /// no case and leave all four as they were.
    /// </summary>
    public void CheckItem()
    {
        switch (cardIndex)
        {
            case 1:
                treasuretype = Treasure.Coin;
                rarity = Rarity.COMMON;
                // rarityColor slots follow rarity: 0 for COMMON, 1 for RARE, 2 for LEGENDARY and 3
                // for MEGA. Card 11 below also uses slot 3 although its rarity is FESTIVE.
                CM.ItemPlate.color = CM.rarityColor[0];
                CardManager.ItemName = RewardManager.itemnames[1];
                break; //Basic Coins
            case 2:
                treasuretype = Treasure.Gem;
                rarity = Rarity.COMMON;
                CM.ItemPlate.color = CM.rarityColor[0];
                CardManager.ItemName = RewardManager.itemnames[2];
                break; //Basic Gems

            case 3:
                treasuretype = Treasure.Treasure;
                rarity = Rarity.COMMON;
                CM.ItemPlate.color = CM.rarityColor[0];
                CardManager.ItemName = RewardManager.itemnames[3];
                break;

            case 4:
                treasuretype = Treasure.Treasure;
                rarity = Rarity.COMMON;
                CM.ItemPlate.color = CM.rarityColor[0];
                CardManager.ItemName = RewardManager.itemnames[4];
                break;

            case 5:
                treasuretype = Treasure.Treasure;
                rarity = Rarity.COMMON;
                CM.ItemPlate.color = CM.rarityColor[0];
                CardManager.ItemName = RewardManager.itemnames[5];
                break;

            case 6:
                treasuretype = Treasure.Treasure;
                rarity = Rarity.COMMON;
                CM.ItemPlate.color = CM.rarityColor[0];
                CardManager.ItemName = RewardManager.itemnames[6];
                break;

            // The three treasure tiers above COMMON (cards 7, 8 and 10) each report an achievement
            // id (2, 3 and 4) while their labels are being set.
            case 7:
                AchievementHandler.WhichAchievement(2);
                treasuretype = Treasure.Treasure;
                rarity = Rarity.RARE;
                CM.ItemPlate.color = CM.rarityColor[1];
                CardManager.ItemName = RewardManager.itemnames[7];
                break;

            case 8:
                AchievementHandler.WhichAchievement(3);
                treasuretype = Treasure.Treasure;
                rarity = Rarity.LEGENDARY;
                CM.ItemPlate.color = CM.rarityColor[2];
                CardManager.ItemName = RewardManager.itemnames[8];
                break;

            case 9:
                treasuretype = Treasure.BroBar;
                rarity = Rarity.LEGENDARY;
                CM.ItemPlate.color = CM.rarityColor[2];
                CardManager.ItemName = RewardManager.itemnames[9];
                break; //Basic Gold Bar

            case 10:
                AchievementHandler.WhichAchievement(4);
                treasuretype = Treasure.Treasure;
                rarity = Rarity.MEGA;
                CM.ItemPlate.color = CM.rarityColor[3];
                CardManager.ItemName = RewardManager.itemnames[10];
                break;

            // The token card takes its name from a literal string instead of
            // RewardManager.itemnames.
            case 11:
                treasuretype = Treasure.Gem;
                rarity = Rarity.FESTIVE;
                CM.ItemPlate.color = CM.rarityColor[3];
                CardManager.ItemName = "TOKEN";
                break; //Basic Tokens

            // Festive and quest cards use a white plate and literal names rather than rarityColor
            // and itemnames.
            case 12:
                treasuretype = Treasure.Treasure;
                rarity = Rarity.FESTIVE;
                CM.ItemPlate.color = Color.white;
                CardManager.ItemName = "Pumpkin";
                break;

            case 13:
                treasuretype = Treasure.Treasure;
                rarity = Rarity.FESTIVE;
                CM.ItemPlate.color = Color.white;
                CardManager.ItemName = "Present";
                break;
            case 20:
                treasuretype = Treasure.Treasure;
                rarity = Rarity.FESTIVE;
                CM.ItemPlate.color = Color.white;
                CardManager.ItemName = "Cupid's Arrow";
                break;
            case 21:
                treasuretype = Treasure.Treasure;
                rarity = Rarity.QUEST;
                CM.ItemPlate.color = Color.white;
                CardManager.ItemName = "Dog";
                break;
        }//switch
    }

    /// <summary>
    /// The experience amount passes straight through; CountryCheck decides between an artifact and
    /// coins.
    /// </summary>
    void RewardThemTreasure(int exp)
    {
        CountryCheck(exp);
    }

    /// <summary>
    /// Random.Range with int arguments never returns the upper bound, so the roll is
    /// RewardManager.mincoin up to maxcoin minus one.
    /// </summary>
    void RewardThemCoin()
    {
        int rewardCoin = Random.Range(RewardManager.mincoin, RewardManager.maxcoin);
        // The balance is updated and handed to WithheldCoinAmount before it is saved, so the
        // stored array includes this payout.
        GameManager.currencyVariables[0] += rewardCoin;
        GameManager.GM.WithheldCoinAmount(GameManager.currencyVariables[0]);
        PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);

        Text temp = Reward.CoinText.GetComponent<Text>();
        temp.text = "+" + CurrencyConverter.Instance.GetCurrencyIntoString(rewardCoin, false, false);
        temp.color = Color.white;
        // Each popup is a new instance made from the Reward.Coin template with the Spawn
        // extension. It gets RemoveSelf enabled, unit scale and the template's local position, and
        // its "Play" trigger is fired.
        Transform clone = Reward.Coin.gameObject.transform.Spawn<Transform>();
        clone.GetComponent<RemoveSelf>().enabled = true;
        clone.localScale = new Vector3(1f, 1f, 1f);
        clone.localPosition = Reward.Coin.gameObject.transform.localPosition;
        Animator cloneAnim = clone.GetComponent<Animator>();
        cloneAnim.SetTrigger("Play");
        // With worldPositionStays false the local position and scale set above are kept under the
        // new parent, so the copy sits where the template sits in that parent.
        clone.SetParent(Reward.Coin.gameObject.transform.parent, false);

    }

    /// <summary>
    /// Adds this card's RewardManager.CPM entry to the gem coins-per-minute total, saves it, and
    /// shows the same amount in the gem popup.
    /// </summary>
    void RewardThemGem()
    {
        ItemsFound.GemsCoinsPerminute += RewardManager.CPM[cardIndex];
        PlayerPrefs.SetFloat("GemsCoinsPerminute", ItemsFound.GemsCoinsPerminute);
        RewardGem();
    }

    /// <summary>
    /// Slot 4 of the currency array holds tokens; it is raised by one and the whole array is saved.
    /// </summary>
    void RewardThemToken()
    {
        GameManager.currencyVariables[4]++;
        PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);
        RewardToken();
    }

    /// <summary>
    /// Slot 1 of the currency array holds bars; it is raised by one and the whole array is saved
    /// before the popup.
    /// </summary>
    void RewardThemBar()
    {
        GameManager.currencyVariables[1]++;
        PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);
        RewardBar();
    }

    /// <summary>
    /// Clicks while CM.canPlay is false are ignored, and picked stays unchanged.
    /// </summary>
    public void pressCard()
    {
        if (CM.canPlay == true)
        {
            CM.ChooseCard(this);
            picked = true;
        }      
    }

    /// <summary>
    /// Rewards a treasure card for the country in CardHandler.whichcountry. If that country's count
    /// for ItemID is below MuseumUpgradeManager.ArtifactMaxAmount, the count goes up by one, this
    /// card's value and CPM are added, and the artifact popup shows. At the cap, coins are paid
    /// instead. Both paths start expgive, so experience is granted either way. The country checks
    /// are separate ifs, but whichcountry holds one value, so at most one block runs.
    /// </summary>
    void CountryCheck(int exp)
    {
        // This first value is never read; each country branch recomputes AmountToGive after
        // choosing its tier.
        int AmountToGive = rewardedCoins/10;
        // From GiftItem, cards 3 to 8 become ItemID 1 to 6 and card 10 becomes 7, so the arrays
        // need at least eight slots. Any other cardIndex below 2 would give a negative index.
        if (cardIndex == 10)
            ItemID = 7;
        else if (cardIndex != 10)
            ItemID = cardIndex - 2;

        if (CardHandler.whichcountry == CardHandler.Country.china)
        {
            // The cap is compared per artifact slot, so one country can have some artifacts capped
            // and others not.
            if (ItemsFound.chinaItems[ItemID] < MuseumUpgradeManager.ArtifactMaxAmount)
            {
                ItemsFound.chinaItems[ItemID] += 1;
                // The per-item arrays are indexed by ItemID, but the value and CPM amounts come
                // from the RewardManager tables indexed by cardIndex.
                ItemsFound.chinaValue[ItemID] += RewardManager.ItemValue[cardIndex];
                ItemsFound.chinaCPM[ItemID] += RewardManager.CPM[cardIndex];

                // All three arrays are saved after every change, so the stored data never holds a
                // count without its value and CPM.
                PlayerPrefsX.SetIntArray("chinaItems", ItemsFound.chinaItems);
                PlayerPrefsX.SetFloatArray("chinaCPM", ItemsFound.chinaCPM);
                PlayerPrefsX.SetFloatArray("chinaValue", ItemsFound.chinaValue);
                RewardValue(exp);
            }
            else
            {
                // Experience is granted even when the artifact is capped, but the popup expgive
                // shows is still this card's ItemValue, although no value was added here.
                StartCoroutine(expgive(exp));

                // Tiers: ItemID 1 to 4 share the lowest amount, and 5, 6 and 7 rise from there.
                // ItemID 0 matches nothing and keeps rewardedCoins from the last call, which is
                // 100 on the first call.
                if (ItemID > 0 && ItemID < 5)
                    rewardedCoins = 75;
                else if (ItemID == 5)
                    rewardedCoins = 150;
                else if (ItemID == 6)
                    rewardedCoins = 200;
                else if (ItemID == 7)
                    rewardedCoins = 400;
                

                AmountToGive = rewardedCoins/10;
                // The payout is the base plus or minus ten percent. For ItemID 7 here the base is
                // 400, AmountToGive is 40, and the roll is Random.Range(360, 440), giving 360 to
                // 439 since the int upper bound is excluded.
                int rewardedCoinsAfterRandomness= Random.Range(rewardedCoins - AmountToGive, rewardedCoins + AmountToGive);
                // actualrewardCoins must be set before RewardCoin runs, because the popup text and
                // WithheldCoinAmount read it.
                actualrewardCoins = rewardedCoinsAfterRandomness;
                GameManager.currencyVariables[0] += actualrewardCoins;
                PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);
                RewardCoin();
            }            
		}

        // Same steps as the first country. Tiers here are 175, 250, 300 and 600, each 100 above
        // the first country's, and each later country up to italy adds another 100 per tier.
        if (CardHandler.whichcountry == CardHandler.Country.egypt)
        {
            if (ItemsFound.EgyptItems[ItemID] < MuseumUpgradeManager.ArtifactMaxAmount)
            {
                ItemsFound.EgyptItems[ItemID] += 1;
                ItemsFound.EgyptValue[ItemID] += RewardManager.ItemValue[cardIndex];
                ItemsFound.EgyptCPM[ItemID] += RewardManager.CPM[cardIndex];

                PlayerPrefsX.SetIntArray("EgyptItems", ItemsFound.EgyptItems);
                PlayerPrefsX.SetFloatArray("EgyptCPM", ItemsFound.EgyptCPM);
                PlayerPrefsX.SetFloatArray("EgyptValue", ItemsFound.EgyptValue);
                RewardValue(exp);
            }
            else
            {
                StartCoroutine(expgive(exp));

                if (ItemID > 0 && ItemID < 5)
                    rewardedCoins = 175;
                else if (ItemID == 5)
                    rewardedCoins = 250;
                else if (ItemID == 6)
                    rewardedCoins = 300;
                else if (ItemID == 7)
                    rewardedCoins = 600;

                AmountToGive = rewardedCoins/10;
                int rewardedCoinsAfterRandomness = Random.Range(rewardedCoins - AmountToGive, rewardedCoins + AmountToGive);
                actualrewardCoins = rewardedCoinsAfterRandomness;
                GameManager.currencyVariables[0] += actualrewardCoins;
                PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);
                RewardCoin();
            }
        }

        if (CardHandler.whichcountry == CardHandler.Country.spain)
        {
            if (ItemsFound.SpainItems[ItemID] < MuseumUpgradeManager.ArtifactMaxAmount)
            {
                ItemsFound.SpainItems[ItemID] += 1;
                ItemsFound.SpainValue[ItemID] += RewardManager.ItemValue[cardIndex];
                ItemsFound.SpainCPM[ItemID] += RewardManager.CPM[cardIndex];

                PlayerPrefsX.SetIntArray("SpainItems", ItemsFound.SpainItems);
                PlayerPrefsX.SetFloatArray("SpainCPM", ItemsFound.SpainCPM);
                PlayerPrefsX.SetFloatArray("SpainValue", ItemsFound.SpainValue);
                RewardValue(exp);
            }
            else
            {
                StartCoroutine(expgive(exp));

                if (ItemID > 0 && ItemID < 5)
                    rewardedCoins = 275;
                else if (ItemID == 5)
                    rewardedCoins = 350;
                else if (ItemID == 6)
                    rewardedCoins = 400;
                else if (ItemID == 7)
                    rewardedCoins = 800;

                AmountToGive = rewardedCoins/10;
                int rewardedCoinsAfterRandomness = Random.Range(rewardedCoins - AmountToGive, rewardedCoins + AmountToGive);
                actualrewardCoins = rewardedCoinsAfterRandomness;
                GameManager.currencyVariables[0] += actualrewardCoins;
                PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);
                RewardCoin();
            }
        }

        if (CardHandler.whichcountry == CardHandler.Country.england)
        {
            if (ItemsFound.EnglandItems[ItemID] < MuseumUpgradeManager.ArtifactMaxAmount)
            {
                ItemsFound.EnglandItems[ItemID] += 1;
                ItemsFound.EnglandValue[ItemID] += RewardManager.ItemValue[cardIndex];
                ItemsFound.EnglandCPM[ItemID] += RewardManager.CPM[cardIndex];

                PlayerPrefsX.SetIntArray("EnglandItems", ItemsFound.EnglandItems);
                PlayerPrefsX.SetFloatArray("EnglandCPM", ItemsFound.EnglandCPM);
                PlayerPrefsX.SetFloatArray("EnglandValue", ItemsFound.EnglandValue);
                RewardValue(exp);
            }
            else
            {
                StartCoroutine(expgive(exp));

                if (ItemID > 0 && ItemID < 5)
                    rewardedCoins = 375;
                else if (ItemID == 5)
                    rewardedCoins = 450;
                else if (ItemID == 6)
                    rewardedCoins = 500;
                else if (ItemID == 7)
                    rewardedCoins = 1000;

                AmountToGive = rewardedCoins/10;
                int rewardedCoinsAfterRandomness = Random.Range(rewardedCoins - AmountToGive, rewardedCoins + AmountToGive);
                actualrewardCoins = rewardedCoinsAfterRandomness;
                GameManager.currencyVariables[0] += actualrewardCoins;
                PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);
                RewardCoin();
            }
        }

        if (CardHandler.whichcountry == CardHandler.Country.america)
        {
            if (ItemsFound.AmericaItems[ItemID] < MuseumUpgradeManager.ArtifactMaxAmount)
            {
                ItemsFound.AmericaItems[ItemID] += 1;
                ItemsFound.AmericaValue[ItemID] += RewardManager.ItemValue[cardIndex];
                ItemsFound.AmericaCPM[ItemID] += RewardManager.CPM[cardIndex];

                PlayerPrefsX.SetIntArray("AmericaItems", ItemsFound.AmericaItems);
                PlayerPrefsX.SetFloatArray("AmericaCPM", ItemsFound.AmericaCPM);
                PlayerPrefsX.SetFloatArray("AmericaValue", ItemsFound.AmericaValue);
                RewardValue(exp);
            }
            else
            {
                StartCoroutine(expgive(exp));

                if (ItemID > 0 && ItemID < 5)
                    rewardedCoins = 475;
                else if (ItemID == 5)
                    rewardedCoins = 550;
                else if (ItemID == 6)
                    rewardedCoins = 600;
                else if (ItemID == 7)
                    rewardedCoins = 1200;

                AmountToGive = rewardedCoins/10;
                int rewardedCoinsAfterRandomness = Random.Range(rewardedCoins - AmountToGive, rewardedCoins + AmountToGive);
                actualrewardCoins = rewardedCoinsAfterRandomness;
                GameManager.currencyVariables[0] += actualrewardCoins;
                PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);
                RewardCoin();
            }
        }

        if (CardHandler.whichcountry == CardHandler.Country.russia)
        {
            if (ItemsFound.RussiaItems[ItemID] < MuseumUpgradeManager.ArtifactMaxAmount)
            {
                ItemsFound.RussiaItems[ItemID] += 1;
                ItemsFound.RussiaValue[ItemID] += RewardManager.ItemValue[cardIndex];
                ItemsFound.RussiaCPM[ItemID] += RewardManager.CPM[cardIndex];

                PlayerPrefsX.SetIntArray("RussiaItems", ItemsFound.RussiaItems);
                PlayerPrefsX.SetFloatArray("RussiaCPM", ItemsFound.RussiaCPM);
                PlayerPrefsX.SetFloatArray("RussiaValue", ItemsFound.RussiaValue);
                RewardValue(exp);
            }
            else
            {
                StartCoroutine(expgive(exp));

                if (ItemID > 0 && ItemID  < 5)
                    rewardedCoins = 575;
                else if (ItemID == 5)
                    rewardedCoins = 650;
                else if (ItemID == 6)
                    rewardedCoins = 700;
                else if (ItemID == 7)
                    rewardedCoins = 1400;

                AmountToGive = rewardedCoins/10;
                int rewardedCoinsAfterRandomness = Random.Range(rewardedCoins - AmountToGive, rewardedCoins + AmountToGive);
                actualrewardCoins = rewardedCoinsAfterRandomness;
                GameManager.currencyVariables[0] += actualrewardCoins;
                PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);
                RewardCoin();
            }
        }

        if (CardHandler.whichcountry == CardHandler.Country.peru)
        {
            if (ItemsFound.PeruItems[ItemID] < MuseumUpgradeManager.ArtifactMaxAmount)
            {
                ItemsFound.PeruItems[ItemID] += 1;
                ItemsFound.PeruValue[ItemID] += RewardManager.ItemValue[cardIndex];
                ItemsFound.PeruCPM[ItemID] += RewardManager.CPM[cardIndex];

                PlayerPrefsX.SetIntArray("PeruItems", ItemsFound.PeruItems);
                PlayerPrefsX.SetFloatArray("PeruCPM", ItemsFound.PeruCPM);
                PlayerPrefsX.SetFloatArray("PeruValue", ItemsFound.PeruValue);
                RewardValue(exp);
            }
            else
            {
                StartCoroutine(expgive(exp));

                if (ItemID > 0 && ItemID < 5)
                    rewardedCoins = 675;
                else if (ItemID == 5)
                    rewardedCoins = 750;
                else if (ItemID == 6)
                    rewardedCoins = 800;
                else if (ItemID == 7)
                    rewardedCoins = 1600;

                AmountToGive = rewardedCoins/10;
                int rewardedCoinsAfterRandomness = Random.Range(rewardedCoins - AmountToGive, rewardedCoins + AmountToGive);
                actualrewardCoins = rewardedCoinsAfterRandomness;
                GameManager.currencyVariables[0] += actualrewardCoins;
                PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);
                RewardCoin();
            }
        }

        if (CardHandler.whichcountry == CardHandler.Country.greece)
        {
            if (ItemsFound.GreeceItems[ItemID] < MuseumUpgradeManager.ArtifactMaxAmount)
            {
                ItemsFound.GreeceItems[ItemID] += 1;
                ItemsFound.GreeceValue[ItemID] += RewardManager.ItemValue[cardIndex];
                ItemsFound.GreeceCPM[ItemID] += RewardManager.CPM[cardIndex];

                PlayerPrefsX.SetIntArray("GreeceItems", ItemsFound.GreeceItems);
                PlayerPrefsX.SetFloatArray("GreeceCPM", ItemsFound.GreeceCPM);
                PlayerPrefsX.SetFloatArray("GreeceValue", ItemsFound.GreeceValue);
                RewardValue(exp);
            }
            else
            {
                StartCoroutine(expgive(exp));

                if (ItemID > 0 && ItemID < 5)
                    rewardedCoins = 775;
                else if (ItemID == 5)
                    rewardedCoins = 850;
                else if (ItemID == 6)
                    rewardedCoins = 900;
                else if (ItemID == 7)
                    rewardedCoins = 1800;

                AmountToGive = rewardedCoins/10;
                int rewardedCoinsAfterRandomness = Random.Range(rewardedCoins - AmountToGive, rewardedCoins + AmountToGive);
                actualrewardCoins = rewardedCoinsAfterRandomness;
                GameManager.currencyVariables[0] += actualrewardCoins;
                PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);
                RewardCoin();
            }
        }

        if (CardHandler.whichcountry == CardHandler.Country.italy)
        {
            if (ItemsFound.ItalyItems[ItemID] < MuseumUpgradeManager.ArtifactMaxAmount)
            {
                ItemsFound.ItalyItems[ItemID] += 1;
                ItemsFound.ItalyValue[ItemID] += RewardManager.ItemValue[cardIndex];
                ItemsFound.ItalyCPM[ItemID] += RewardManager.CPM[cardIndex];

                PlayerPrefsX.SetIntArray("ItalyItems", ItemsFound.ItalyItems);
                PlayerPrefsX.SetFloatArray("ItalyCPM", ItemsFound.ItalyCPM);
                PlayerPrefsX.SetFloatArray("ItalyValue", ItemsFound.ItalyValue);
                RewardValue(exp);
            }
            else
            {
                StartCoroutine(expgive(exp));

                if (ItemID > 0 && ItemID < 5)
                    rewardedCoins = 875;
                else if (ItemID == 5)
                    rewardedCoins = 950;
                else if (ItemID == 6)
                    rewardedCoins = 1000;
                else if (ItemID == 7)
                    rewardedCoins = 2000;

                AmountToGive = rewardedCoins/10;
                int rewardedCoinsAfterRandomness = Random.Range(rewardedCoins - AmountToGive, rewardedCoins + AmountToGive);
                actualrewardCoins = rewardedCoinsAfterRandomness;
                GameManager.currencyVariables[0] += actualrewardCoins;
                PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);
                RewardCoin();
            }
        }

        // This country and the next two share one larger table: 1500, 2250, 5000 and 10000. For
        // ItemID 7 the roll is 9000 to 10999.
        if (CardHandler.whichcountry == CardHandler.Country.skull)
        {
            if (ItemsFound.SkullItems[ItemID] < MuseumUpgradeManager.ArtifactMaxAmount)
            {
                ItemsFound.SkullItems[ItemID] += 1;
                ItemsFound.SkullValue[ItemID] += RewardManager.ItemValue[cardIndex];
                ItemsFound.SkullCPM[ItemID] += RewardManager.CPM[cardIndex];

                PlayerPrefsX.SetIntArray("SkullItems", ItemsFound.SkullItems);
                PlayerPrefsX.SetFloatArray("SkullCPM", ItemsFound.SkullCPM);
                PlayerPrefsX.SetFloatArray("SkullValue", ItemsFound.SkullValue);
                RewardValue(exp);
            }
            else
            {
                StartCoroutine(expgive(exp));

                if (ItemID > 0 && ItemID < 5)
                    rewardedCoins = 1500;
                else if (ItemID == 5)
                    rewardedCoins = 2250;
                else if (ItemID == 6)
                    rewardedCoins = 5000;
                else if (ItemID == 7)
                    rewardedCoins = 10000;
 
                AmountToGive = rewardedCoins/10;
                int rewardedCoinsAfterRandomness = Random.Range(rewardedCoins - AmountToGive, rewardedCoins + AmountToGive);
                actualrewardCoins = rewardedCoinsAfterRandomness;
                GameManager.currencyVariables[0] += actualrewardCoins;
                PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);
                RewardCoin();
            }
        }

        if (CardHandler.whichcountry == CardHandler.Country.dino)
        {
            if (ItemsFound.DinoItems[ItemID] < MuseumUpgradeManager.ArtifactMaxAmount)
            {
                ItemsFound.DinoItems[ItemID] += 1;
                ItemsFound.DinoValue[ItemID] += RewardManager.ItemValue[cardIndex];
                ItemsFound.DinoCPM[ItemID] += RewardManager.CPM[cardIndex];

                PlayerPrefsX.SetIntArray("DinoItems", ItemsFound.DinoItems);
                PlayerPrefsX.SetFloatArray("DinoCPM", ItemsFound.DinoCPM);
                PlayerPrefsX.SetFloatArray("DinoValue", ItemsFound.DinoValue);
                RewardValue(exp);
            }
            else
            {
                StartCoroutine(expgive(exp));

                if (ItemID > 0 && ItemID < 5)
                    rewardedCoins = 1500;
                else if (ItemID == 5)
                    rewardedCoins = 2250;
                else if (ItemID == 6)
                    rewardedCoins = 5000;
                else if (ItemID == 7)
                    rewardedCoins = 10000;

                AmountToGive = rewardedCoins/10;
                int rewardedCoinsAfterRandomness = Random.Range(rewardedCoins - AmountToGive, rewardedCoins + AmountToGive);
                actualrewardCoins = rewardedCoinsAfterRandomness;
                GameManager.currencyVariables[0] += actualrewardCoins;
                PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);
                RewardCoin();
            }
        }

        if (CardHandler.whichcountry == CardHandler.Country.retro)
        {
            if (ItemsFound.RetroItems[ItemID] < MuseumUpgradeManager.ArtifactMaxAmount)
            {
                ItemsFound.RetroItems[ItemID] += 1;
                ItemsFound.RetroValue[ItemID] += RewardManager.ItemValue[cardIndex];
                ItemsFound.RetroCPM[ItemID] += RewardManager.CPM[cardIndex];

                PlayerPrefsX.SetIntArray("RetroItems", ItemsFound.RetroItems);
                PlayerPrefsX.SetFloatArray("RetroCPM", ItemsFound.RetroCPM);
                PlayerPrefsX.SetFloatArray("RetroValue", ItemsFound.RetroValue);
                RewardValue(exp);
            }
            else
            {
                StartCoroutine(expgive(exp));

                if (ItemID > 0 && ItemID < 5)
                    rewardedCoins = 1500;
                else if (ItemID == 5)
                    rewardedCoins = 2250;
                else if (ItemID == 6)
                    rewardedCoins = 5000;
                else if( ItemID == 7)
                    rewardedCoins = 10000;

                AmountToGive = rewardedCoins/10;
                int rewardedCoinsAfterRandomness = Random.Range(rewardedCoins - AmountToGive, rewardedCoins + AmountToGive);
                actualrewardCoins = rewardedCoinsAfterRandomness;
                GameManager.currencyVariables[0] += actualrewardCoins;
                PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);
                RewardCoin();
            }
        }
        // Raised after any country branch, and also when no country matched.
        ItemsFound.check = true;
        LockedScreenInfo.check = true;
    }

    /// <summary>
    /// Saves one country's three arrays under the three keys given, in the same order CountryCheck
    /// writes them inline.
    /// </summary>
    void PlayerPrefsCustom(string itemsname, int[] itemsarray, string cpmname, float[] cpmarray, string valuename, float[] valuearray)
    {
        PlayerPrefsX.SetIntArray(itemsname, itemsarray);
        PlayerPrefsX.SetFloatArray(cpmname, cpmarray);
        PlayerPrefsX.SetFloatArray(valuename, valuearray);
    }

    /// <summary>
    /// The artifact popup shows CM.ItemFoundSprite's current sprite, so that sprite must already
    /// hold this item's image.
    /// </summary>
    void RewardValue(int exp)
    {
        RewardArtifactUI(CM.ItemFoundSprite.sprite);
        StartCoroutine(expgive(exp));
    }

    /// <summary>
    /// Same as RewardValue, but shows the node popup instead of the artifact popup.
    /// </summary>
    void RewardValueItaly(int exp)
    {
        RewardNodeUI(CM.ItemFoundSprite.sprite);
        StartCoroutine(expgive(exp));
    }

    /// <summary>
    /// Runs as a coroutine on this card, so deactivating the card's GameObject before it finishes
    /// stops it and the experience is never added.
    /// </summary>
    IEnumerator expgive(int exp)
    {
        yield return new WaitForSeconds(1.5f);
        Text temptext = Reward.ValueText.GetComponent<Text>();
        // cardIndex is read after the first wait, so the value shown belongs to whatever index the
        // card holds 1.5 seconds after the reward.
        temptext.text = "+" + CurrencyConverter.Instance.GetCurrencyIntoString(RewardManager.ItemValue[cardIndex], false, false); 
        temptext.color = Color.white;
        Transform temp = Reward.Value.gameObject.transform.Spawn<Transform>();
        temp.GetComponent<RemoveSelf>().enabled = true;
        temp.localScale = new Vector3(1f, 1f, 1f);
        temp.localPosition = Reward.Value.gameObject.transform.localPosition;
        Animator tempanim = temp.GetComponent<Animator>();
        tempanim.SetTrigger("Play");
        temp.SetParent(Reward.Value.gameObject.transform.parent, false);

        // The experience lands 3 seconds after the reward starts; it is saved together with
        // GameManager.ReputationID under the key "GameManager.ReputationID".
        yield return new WaitForSeconds(1.5f);
        ExplorerExperience.Experience += exp;
        PlayerPrefs.SetInt("ExplorerExperience", ExplorerExperience.Experience);
        PlayerPrefs.SetInt("GameManager.ReputationID", GameManager.ReputationID);

        Text temptext2 = Reward.EXPText.GetComponent<Text>();
        temptext2.text = "+"+CurrencyConverter.Instance.GetCurrencyIntoString(exp,false,false) + "exp";
        temptext2.color = Color.white;
        Transform temp2 = Reward.EXP.gameObject.transform.Spawn<Transform>();
        temp2.GetComponent<RemoveSelf>().enabled = true;
        temp2.localScale = new Vector3(1f, 1f, 1f);
        temp2.localPosition = Reward.EXP.gameObject.transform.localPosition;
        Animator tempanim2 = temp2.GetComponent<Animator>();
        tempanim2.SetTrigger("Play");
        temp2.SetParent(Reward.EXP.gameObject.transform.parent, false);
        // Raises both flags only after the experience has been added and saved.
        PermitsManager.check = true;
        ExplorerExperience.Check = true;
    }

    /// <summary>
    /// Shows actualrewardCoins, so CountryCheck must set it first. WithheldCoinAmount runs after
    /// the popup is spawned, with a balance that was already saved.
    /// </summary>
    void RewardCoin()
    {
        Text temptext = Reward.CoinText.GetComponent<Text>();
        temptext.text = "+" + CurrencyConverter.Instance.GetCurrencyIntoString(actualrewardCoins, false, false);
        temptext.color = Color.white;
        Transform temp = Reward.Coin.gameObject.transform.Spawn<Transform>();
        temp.GetComponent<RemoveSelf>().enabled = true;
        temp.localScale = new Vector3(1f, 1f, 1f);
        temp.localPosition = Reward.Coin.gameObject.transform.localPosition;
        Animator tempanim = temp.GetComponent<Animator>();
        tempanim.SetTrigger("Play");
        temp.SetParent(Reward.Coin.gameObject.transform.parent, false);
        GameManager.GM.WithheldCoinAmount(GameManager.currencyVariables[0]);
    }

    /// <summary>
    /// Always shows "+1", matching the single bar RewardThemBar adds.
    /// </summary>
    void RewardBar()
    {
        Text temptext = Reward.BarText.GetComponent<Text>();
        temptext.text = "+" + CurrencyConverter.Instance.GetCurrencyIntoString(1, false, false);
        temptext.color = Color.white;
        Transform temp = Reward.Bar.gameObject.transform.Spawn<Transform>();
        temp.GetComponent<RemoveSelf>().enabled = true;
        temp.localScale = new Vector3(1f, 1f, 1f);
        temp.localPosition = Reward.Bar.gameObject.transform.localPosition;
        Animator tempanim = temp.GetComponent<Animator>();
        tempanim.SetTrigger("Play");
        temp.SetParent(Reward.Bar.gameObject.transform.parent, false);
    }

    /// <summary>
    /// The amount shown is this card's RewardManager.CPM entry, the same value RewardThemGem added.
    /// </summary>
    void RewardGem()
    {
        Text temptext = Reward.GemText.GetComponent<Text>();
        temptext.text = "+" + CurrencyConverter.Instance.GetCurrencyIntoString(RewardManager.CPM[cardIndex], false, false);
        temptext.color = Color.white; 
        Transform temp = Reward.Gem.gameObject.transform.Spawn<Transform>();
        temp.GetComponent<RemoveSelf>().enabled = true;
        temp.localScale = new Vector3(1f, 1f, 1f);
        temp.localPosition = Reward.Gem.gameObject.transform.localPosition;
        Animator tempanim = temp.GetComponent<Animator>();
        tempanim.SetTrigger("Play");
        // The copy is spawned from the Gem template and takes the Gem template's local position,
        // but it is parented under Reward.CPM's parent.
        temp.SetParent(Reward.CPM.gameObject.transform.parent, false);
    }

    /// <summary>
    /// Always shows "+1", matching the single token RewardThemToken adds.
    /// </summary>
    void RewardToken()
    {
        Text temptext = Reward.TokenText.GetComponent<Text>();
        temptext.text = "+" + CurrencyConverter.Instance.GetCurrencyIntoString(1,false,false);
        temptext.color = Color.white;
        Transform temp = Reward.Token.gameObject.transform.Spawn<Transform>();
        temp.GetComponent<RemoveSelf>().enabled = true;
        temp.localScale = new Vector3(1f, 1f, 1f);
        temp.localPosition = Reward.Token.gameObject.transform.localPosition;
        Animator tempanim = temp.GetComponent<Animator>();
        tempanim.SetTrigger("Play");
        temp.SetParent(Reward.Token.gameObject.transform.parent, false);
    }

    /// <summary>
    /// id indexes both ResearchVariables.ResearchItems and the node sprites on
    /// CraftNodesHandler.cnh, so both need an entry for ids 0 to 5 as used by GiftItem.
    /// </summary>
    void RewardNode(int id)
    {
        ResearchVariables.ResearchItems[id] += 1;
        PlayerPrefsX.SetIntArray("ResearchItems", ResearchVariables.ResearchItems);
        RewardNodeUI(CraftNodesHandler.cnh.nodesprites[id]);
    }

    /// <summary>
    /// Writes the text and the shared static node image before spawning the copy. This popup is
    /// reparented before "Play" is triggered, unlike the coin, bar, gem and token popups.
    /// </summary>
    void RewardNodeUI(Sprite spriteUI)
    {
        Text temptext = Reward.NodeText.GetComponent<Text>();
        temptext.text = "+" + CurrencyConverter.Instance.GetCurrencyIntoString(1,false,false);
        temptext.color = Color.white; 
        Reward.NodeImagestatic.sprite = spriteUI;
        Transform temp = Reward.Node.gameObject.transform.Spawn<Transform>();
        temp.GetComponent<RemoveSelf>().enabled = true;
        temp.localScale = new Vector3(1f, 1f, 1f);
        temp.localPosition = Reward.Node.gameObject.transform.localPosition;
        temp.SetParent(Reward.Node.gameObject.transform.parent, false);
        Animator tempanim = temp.GetComponent<Animator>();
        tempanim.SetTrigger("Play");
        // The audio object is looked up by name on every call; if no active object has that name,
        // Find returns null and this line throws.
        GameObject.Find("GemRewardAudio").GetComponent<AudioSource>().Play();
        // Saves ResearchItems a second time, which also covers RewardValueItaly, whose path does
        // not save it first.
        PlayerPrefsX.SetIntArray("ResearchItems", ResearchVariables.ResearchItems);
    }

    /// <summary>
    /// Same steps as RewardNodeUI but on the artifact templates; the sprite passed in is written to
    /// the shared static artifact image.
    /// </summary>
    void RewardArtifactUI(Sprite spriteUI)
    {
        Text temptext = Reward.ArtifactText.GetComponent<Text>();
        temptext.text = "+" + CurrencyConverter.Instance.GetCurrencyIntoString(1, false, false);
        temptext.color = Color.white; 
        Reward.ArtifactImagestatic.sprite = spriteUI;
        Transform temp = Reward.Artifact.gameObject.transform.Spawn<Transform>();
        temp.GetComponent<RemoveSelf>().enabled = true;
        temp.localScale = new Vector3(1f, 1f, 1f);
        temp.localPosition = Reward.Artifact.gameObject.transform.localPosition;
        temp.SetParent(Reward.Artifact.gameObject.transform.parent, false);
        Animator tempanim = temp.GetComponent<Animator>();
        tempanim.SetTrigger("Play");
        GameObject.Find("GemRewardAudio").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Plays a sound chosen by id (0, 1 or 2); any other id plays nothing, and the FestiveManager
    /// flag is raised in every case.
    /// </summary>
    void RewardFestive(int i)
    {
        switch (i)
        {
            case 0:
                GameObject.Find("HorrorAudio").GetComponent<AudioSource>().Play();
                break;
            case 1:
                GameObject.Find("XmasAudio").GetComponent<AudioSource>().Play();
                break;
            case 2:
                GameObject.Find("GemRewardAudio").GetComponent<AudioSource>().Play();
                break;
        }
        FestiveManager.check = true;
    }

    /// <summary>
    /// Assigned in CheckItem alongside the plate colour; the colour comes from rarityColor indices
    /// set there, not from these ordinals.
    /// </summary>
    public enum Rarity
    {
        COMMON,
        RARE,
        LEGENDARY,
        MEGA,
        FESTIVE,
        QUEST
    }

    /// <summary>
    /// Assigned in CheckItem as the card's reward category; the reward itself is granted in
    /// GiftItem.
    /// </summary>
    public enum Treasure
    {
        Coin,
        BroBar,
        Gem,
        Treasure
    }
}
