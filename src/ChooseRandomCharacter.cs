/*
 * Gives a visitor a sprite on enable, chosen by the current FestiveManager season. While the world
 * is not being explored, it drops coin pickups around the visitor at intervals, with a small
 * chance of an extra bar pickup. Objects flagged indy skip the random sprite and the coin drops,
 * and instead take a fixed seasonal sprite every frame. Spawned pickups are parented to
 * PickupsWorldCanvas and registered in GameManager.GM.Pickups.
 */
using UnityEngine;

public class ChooseRandomCharacter : MonoBehaviour
{
    public Transform WorldPanel, pickupCoin, pickupBroBar;
    public bool indy;
    private GameObject GameManagerGO;
    private CharacterSprites CS;
    private int RandomCharacterID;
    private SpriteRenderer selfImage;
    public Sprite[] HalloweenCharacters, XmasCharacters, indysprites;
    private float CoinTimer, randomCoinSpawnTimer;
    public float CoinMin, CoinMax;
    private float randomBroBarChance;
    // Use this for initialization
    private void OnEnable()
    {
        GameManagerGO = GameObject.Find("GameManager");
        CS = GameManagerGO.GetComponent<CharacterSprites>();
        RandomCharacterID = Random.Range(0, CS.Characters.Length);
        selfImage = GetComponent<SpriteRenderer>();
        // Integer overload: the first drop comes after 20 to 99 seconds; later delays use CoinMin
        // to CoinMax.
        randomCoinSpawnTimer = Random.Range(20, 100);
        WorldPanel = GameObject.Find("PickupsWorldCanvas").transform;
        if (indy == false)
        {
            if (FestiveManager.whichFestive == FestiveManager.Festive.Normal)
            {
                selfImage.sprite = CS.Characters[RandomCharacterID];
            }
            else if (FestiveManager.whichFestive == FestiveManager.Festive.Halloween)
            {
                selfImage.sprite = HalloweenCharacters[Random.Range(0, HalloweenCharacters.Length)];
            }
            else if (FestiveManager.whichFestive == FestiveManager.Festive.Christmas)
            {
                selfImage.sprite = XmasCharacters[Random.Range(0, XmasCharacters.Length)];
            }
            else if(FestiveManager.whichFestive == FestiveManager.Festive.Valentines)
            {
                selfImage.sprite = CS.Characters[RandomCharacterID];
            }
        }
    }

    private void Update()
    {
        if(!GameManager.Exploring)
        {
            if (indy == false)
            {
                SpawnCoin();
            }
        }
        CheckFestive();
    }

    private void CheckFestive()
    {
        // Only Normal, Halloween and Christmas are mapped, to indysprites 0, 1 and 2; other
        // seasons keep the last sprite.
        if (indy == true)
        {
            if (FestiveManager.whichFestive == FestiveManager.Festive.Normal)
            {
                selfImage.sprite = indysprites[0];
            }
            else if (FestiveManager.whichFestive == FestiveManager.Festive.Halloween)
            {
                selfImage.sprite = indysprites[1];
            }
            else if (FestiveManager.whichFestive == FestiveManager.Festive.Christmas)
            {
                selfImage.sprite = indysprites[2];
            }
        }
    }

    private void SpawnCoin()
    {
        // The timer advances only while not exploring, because Update calls this method only then.
        if (CoinTimer >= randomCoinSpawnTimer)
        {
            // A pooled coin appears within 3 units of the visitor and is scaled to 0.1 after
            // joining the world canvas.
            Transform Item = pickupCoin.Spawn(transform.position + (Vector3)Random.insideUnitCircle * 3);
            Item.SetParent(WorldPanel);
            Item.localScale = new Vector2(0.1f, 0.1f);
            CoinTimer = 0;
            randomCoinSpawnTimer = Random.Range(CoinMin, CoinMax);
            GameManager.GM.Pickups.Add(Item);
            BroBarChance();
        }
        else
        {
            CoinTimer += Time.deltaTime;
        }
    }
    private void BroBarChance()
    {
        // The integer range gives 0 to 49, so matching 5 is a 1 in 50 chance per coin drop.
        randomBroBarChance = Random.Range(0, 50);

        if (randomBroBarChance == 5f)
        {
            Transform Item = pickupBroBar.Spawn(transform.position + (Vector3)Random.insideUnitCircle * 5);
            Item.SetParent(WorldPanel);
            Item.localScale = new Vector2(0.1f, 0.1f);
        GameManager.GM.Pickups.Add(Item);
    }
}
}
