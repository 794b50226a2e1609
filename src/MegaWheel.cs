/*
 * Runs a prize wheel. A spin costs one unit of currencyVariables[1], or is free when FreeDailySpin
 * is nonzero. The arrow then turns at spinspeed for a random 2 to 5 seconds and slows to a stop.
 * While it turns, its angle picks one of eight 45° sectors every frame, which sets the wheel
 * sprite and winID. On the frame after it stops, Update calls GiftReward, which pays the prize for
 * winID, updates luckystrike and saves the changed values to PlayerPrefs. The button stays
 * disabled from the handle pull until one second after the prize.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MegaWheel : MonoBehaviour
{

    [Header("MegaWheelUI")]
    public GameObject MegaWheelUI;

    [Header("Spin Speed")]
    public float spinspeed;
    /// <summary>
    /// Seconds left before the slowdown starts. pushButton sets it to a whole number from 2 to 5,
    /// and Update counts it down and holds it at 0 once it expires.
    /// </summary>
    public float timeforspin;

    [Header("Handle")]
    public Animator HandleAnim;

    [Header("Arrow")]
    public Transform Arrow;

    [Header("Button that starts it")]
    public Button bttn;

    [Header("Big Wheel Sprite")]
    public Image BigWheel;
    public Sprite[] BigWheelSprites;

    [Header("Big Wheel Text")]
    public Text WheelCondition;
    public Color[] col;

    /// <summary>
    /// True from 0.5 s after the handle pull until the arrow stops; it gates rotation and sector
    /// tracking in Update.
    /// </summary>
    public bool wheelspinning;
    /// <summary>
    /// Set when the arrow stops and cleared at the top of the next Update, so GiftReward runs once
    /// per spin.
    /// </summary>
    bool Gift;
    /// <summary>
    /// Sector number 1 to 8 from the latest BigWheelAngle call; GiftReward reads it to choose the
    /// prize.
    /// </summary>
    int winID;
    /// <summary>
    /// Inspector speed captured in Awake and restored after each prize, because the slowdown leaves
    /// spinspeed at 0.
    /// </summary>
    float startspinspeed;

    /// <summary>
    /// Nonzero means a free spin is waiting. It is loaded in Awake, and pushButton clears and saves
    /// it when the free spin is used.
    /// </summary>
    public static int FreeDailySpin;
    /// <summary>
    /// Entry 0 is shown when a spin costs currency and entry 1 when a free spin is available, so at
    /// least two entries are needed.
    /// </summary>
    public GameObject[] buttonText;

    void Awake()
    {
        startspinspeed = spinspeed;
        FreeDailySpin = PlayerPrefs.GetInt("FreeDailySpin");
    }

    // Update is called once per frame
    void Update()
    {
        // Checked before the spin block, so a prize flagged on one frame is paid on the next.
        if (Gift == true)
        {
            GiftReward();
            Gift = false;
        }
        if (wheelspinning == true)
        {
            BigWheelAngle();

            WheelCondition.text = string.Empty;
            // Frame-rate independent: the turn per frame is spinspeed times the frame time. For
            // example, -360 at 0.02 s turns the arrow 7.2° in one frame.
            Arrow.Rotate(Vector3.forward * spinspeed * Time.deltaTime);
            if (timeforspin <= 0)
            {
                if (spinspeed < 0)
                {
                    spinspeed += Time.deltaTime * 120;

                }
                else
                {
                    spinspeed = 0;
                    wheelspinning = false;
                    Gift = true;

                }
                timeforspin = 0;


            }
            else
            {
                timeforspin -= Time.deltaTime;
            }

        }

        if (FreeDailySpin == 0)
        {
            buttonText[0].SetActive(true);
            buttonText[1].SetActive(false);
        }
        else
        {
            buttonText[1].SetActive(true);
            buttonText[0].SetActive(false);
        }
    }

    public void OpenWheelUI()
    {
        MegaWheelUI.SetActive(true);
        MenuButtonsCheck.MenusOpen = true;
    }

    public void pushButton()
    {
        // Random.Range with int arguments excludes the maximum, so the full-speed phase lasts 2,
        // 3, 4 or 5 seconds.
        timeforspin = Random.Range(2, 6);

        // Zero means no free spin, so one unit of currencyVariables[1] is charged. With less than
        // one unit, the shop panel opens and the wheel does not move.
        if (FreeDailySpin == 0)
        {
            if(GameManager.currencyVariables[1] >= 1)
            {

                GameManager.currencyVariables[1] -= 1;
                // The currency and the megabarsspent total are saved before the spin starts, so
                // the cost stands even if the game closes mid-spin.
                PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);
                GameManager.megabarsspent += 1;
                PlayerPrefs.SetInt("megabarsspent", GameManager.megabarsspent);
                StartCoroutine(StartWheel());
            }
            else
            {
                GameManager.GM.BroBarShopPanel();
            }
         
        }
        else
        {
            // StartCoroutine runs StartWheel up to its first yield at once, so the handle pull and
            // button lock happen before the free spin is cleared and saved.
            StartCoroutine(StartWheel());
            FreeDailySpin = 0;
            PlayerPrefs.SetInt("FreeDailySpin", FreeDailySpin);
        }
            
       

    }

    IEnumerator StartWheel()
    {
        HandleAnim.SetTrigger("Pull");
        // The button is disabled before the wait so a second press cannot start another spin;
        // turnonbttn enables it again one second after GiftReward.
        bttn.interactable = false;
        yield return new WaitForSeconds(0.5f);
        wheelspinning = true;


    }
    /// <summary>
    /// Maps the arrow's z angle, which Unity reports from 0 to under 360, to one of eight 45°
    /// sectors; the sprite index is always winID minus one. Example: z = 100 falls in 91 to 135,
    /// which shows BigWheelSprites[7] and sets winID 8, a prize of 6 of research item 3.
    /// </summary>
    void BigWheelAngle()
    {

        NormalizeAngleTo360(Arrow.eulerAngles.z);

        if (Arrow.eulerAngles.z <= 90 && Arrow.eulerAngles.z >= 46)
        {
            BigWheel.sprite = BigWheelSprites[0];
            winID = 1;
        }
        else if (Arrow.eulerAngles.z <= 45 && Arrow.eulerAngles.z >= 1)
        {
            BigWheel.sprite = BigWheelSprites[1];
            winID = 2;
        }
        else if (Arrow.eulerAngles.z <= 360 && Arrow.eulerAngles.z >= 316)
        {
            BigWheel.sprite = BigWheelSprites[2];
            winID = 3;
        }
        else if (Arrow.eulerAngles.z <= 315 && Arrow.eulerAngles.z >= 271)
        {
            BigWheel.sprite = BigWheelSprites[3];
            winID = 4;
        }
        else if (Arrow.eulerAngles.z <= 270 && Arrow.eulerAngles.z >= 226)
        {
            BigWheel.sprite = BigWheelSprites[4];
            winID = 5;
        }
        else if (Arrow.eulerAngles.z <= 225 && Arrow.eulerAngles.z >= 181)
        {
            BigWheel.sprite = BigWheelSprites[5];
            winID = 6;
        }
        else if (Arrow.eulerAngles.z <= 180 && Arrow.eulerAngles.z >= 136)
        {
            BigWheel.sprite = BigWheelSprites[6];
            winID = 7;
        }
        else if (Arrow.eulerAngles.z <= 135 && Arrow.eulerAngles.z >= 91)
        {
            BigWheel.sprite = BigWheelSprites[7];
            winID = 8;
        }

    }

    /// <summary>
    /// Wraps any angle into 0 to under 360 by adding whole turns to negative values and then taking
    /// the remainder. For example, -450 becomes -90, then 270.
    /// </summary>
    public static float NormalizeAngleTo360(float angle)
    {
        while (angle < 0)
        {
            angle += 360;
        }
        return angle % 360;
    }

    /// <summary>
    /// Prize table by sector: 1 and 5 give 5 and 10 gems; 4 and 7 give 2 and 1 of
    /// currencyVariables[1]; 3 and 8 give 20 of research item 1 and 6 of item 3 (common and
    /// legendary nodes in NodeAmount's mapping); 2 and 6 lose. Wins use col[0] and losses col[1].
    /// </summary>
    void GiftReward()
    {
        switch (winID)
        {
            case 1:
                WheelCondition.text = "WINNER";
                WheelCondition.color = col[0];
                RewardMegaGem(5);
                break;
            case 2:
                WheelCondition.text = "BAD LUCK";
                WheelCondition.color = col[1];
                Lose();
                break;
            case 3:
                WheelCondition.text = "WINNER";
                WheelCondition.color = col[0];
                RewardNode(1, 20);
                break;
            case 4:
                WheelCondition.text = "WINNER";
                WheelCondition.color = col[0];
                RewardMegaBar(2);
                break;
            case 5:
                WheelCondition.text = "WINNER";
                WheelCondition.color = col[0];
                RewardMegaGem(10);
                break;
            case 6:
                WheelCondition.text = "BAD LUCK";
                WheelCondition.color = col[1];
                Lose();
                break;
            case 7:
                WheelCondition.text = "WINNER";
                WheelCondition.color = col[0];
                RewardMegaBar(1);
                break;
            case 8:
                WheelCondition.text = "WINNER";
                WheelCondition.color = col[0];
                RewardNode(3, 6);
                break;
        }
        // Restores the Inspector speed that the slowdown brought down to 0.
        spinspeed = startspinspeed;
        // Invoke finds the method by its name, so renaming turnonbttn stops the button from being
        // re-enabled.
        Invoke("turnonbttn", 1);

    }
    void turnonbttn()
    {
        bttn.interactable = true;
    }

    void Lose()
    {
        // Finds the audio object by name on every loss, so a scene object named WrongAudio with an
        // AudioSource has to be present.
        GameObject.Find("WrongAudio").GetComponent<AudioSource>().Play();
        // A loss resets the run of consecutive wins that each reward method increments.
        luckystrike = 0;

    }
    /// <summary>
    /// Shows the amount on the shared bar text and spawns an animated pickup from the Reward.Bar
    /// template. It then adds the amount to currencyVariables[1] and saves the whole currency
    /// array.
    /// </summary>
    void RewardMegaBar(int amount)
    {
        Text t = Reward.BarText.GetComponent<Text>();
        t.text = "+" + CurrencyConverter.Instance.GetCurrencyIntoString(amount);
        t.color = Color.white;
        Transform Pickup = Reward.Bar.gameObject.transform.Spawn();
        Pickup.GetComponent<RemoveSelf>().enabled = true;
        Pickup.localScale = new Vector3(1, 1, 1);

        Pickup.localPosition = Reward.Bar.gameObject.transform.localPosition;

        Animator a = Pickup.GetComponent<Animator>();
        a.SetTrigger("Play");
        // With worldPositionStays false, the local position and unit scale set above are kept
        // under the template's parent, so the pickup appears where the template sits.
        Pickup.SetParent(Reward.Bar.gameObject.transform.parent, false);
        GameManager.currencyVariables[1] += amount;
        PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);

        GameObject.Find("Pickups2").GetComponent<AudioSource>().Play();

        // Every winning reward reports achievement 24.
        AchievementHandler.WhichAchievement(24);

        luckystrike += 1;

    }

    void RewardCoin(float amount)
    {

        float coinsleft = Mathf.Ceil(GameManager.currencyVariables[0] / amount);
        Text t = Reward.CoinText.GetComponent<Text>();
        t.text = "+" + CurrencyConverter.Instance.GetCurrencyIntoString(coinsleft);
        t.color = Color.white;
        Transform Pickup = Reward.Coin.gameObject.transform.Spawn();
        Pickup.GetComponent<RemoveSelf>().enabled = true;
        Pickup.localScale = new Vector3(1, 1, 1);

        Pickup.localPosition = Reward.Coin.gameObject.transform.localPosition;
        Animator a = Pickup.GetComponent<Animator>();
        a.SetTrigger("Play");
        Pickup.SetParent(Reward.Coin.gameObject.transform.parent, false);
        GameManager.currencyVariables[0] += coinsleft;
        GameManager.GM.WithheldCoinAmount(GameManager.currencyVariables[0]);
        PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);

        GameObject.Find("Pickups").GetComponent<AudioSource>().Play();

        AchievementHandler.WhichAchievement(24);

        luckystrike += 1;

    }

    void RewardNode(int id, int amount)
    {
        // The count is raised and saved here; the UI step only shows the sprite for this id and
        // the amount.
        ResearchVariables.ResearchItems[id] += amount;
        PlayerPrefsX.SetIntArray("ResearchItems", ResearchVariables.ResearchItems);

        RewardNodeUI(CraftNodesHandler.cnh.nodesprites[id],amount);



    }
    void RewardNodeUI(Sprite spriteUI, int amount)
    {

        Text t = Reward.NodeText.GetComponent<Text>();
        t.text = "+" + CurrencyConverter.Instance.GetCurrencyIntoString(amount);
        t.color = Color.white;
        // The shared node image is switched to the won item's sprite before the pickup is spawned
        // from Reward.Node.
        Reward.NodeImagestatic.sprite = spriteUI;
        Transform Pickup = Reward.Node.gameObject.transform.Spawn();
        Pickup.GetComponent<RemoveSelf>().enabled = true;
        Pickup.localScale = new Vector3(1, 1, 1);

        Pickup.localPosition = Reward.Node.gameObject.transform.localPosition;
        Pickup.SetParent(Reward.Node.gameObject.transform.parent, false);
        Animator a = Pickup.GetComponent<Animator>();
        a.SetTrigger("Play");

        GameObject.Find("GemRewardAudio").GetComponent<AudioSource>().Play();

        PlayerPrefsX.SetIntArray("ResearchItems", ResearchVariables.ResearchItems);

        AchievementHandler.WhichAchievement(24);

        luckystrike += 1;




    }

    /// <summary>
    /// A gem win raises both GemsCoinsPerminute and GemsAmount by the same amount, saves each, and
    /// sets Stats.check.
    /// </summary>
    void RewardMegaGem(int amount)
    {
        Text t = Reward.GemText.GetComponent<Text>();
        t.text = "+" + CurrencyConverter.Instance.GetCurrencyIntoString(amount);
        t.color = Color.white;
        Transform Pickup = Reward.Gem.gameObject.transform.Spawn();
        Pickup.GetComponent<RemoveSelf>().enabled = true;
        Pickup.localScale = new Vector3(1, 1, 1);

        Pickup.localPosition = Reward.Gem.gameObject.transform.localPosition;

        Animator a = Pickup.GetComponent<Animator>();
        a.SetTrigger("Play");
        Pickup.SetParent(Reward.Gem.gameObject.transform.parent, false);

        Stats.check = true;

        ItemsFound.GemsCoinsPerminute += amount;
        PlayerPrefs.SetFloat("GemsCoinsPerminute", ItemsFound.GemsCoinsPerminute);

        GameObject.Find("GemRewardAudio").GetComponent<AudioSource>().Play();

        AchievementHandler.WhichAchievement(24);


        ItemsFound.GemsAmount += amount;
        PlayerPrefs.SetInt("GemsAmount", ItemsFound.GemsAmount);

        luckystrike += 1;

    }

    /// <summary>
    /// Wins since the last loss: each reward adds one and Lose sets it to zero. It is static, so
    /// all wheel instances share it.
    /// </summary>
    public static int luckystrike;

}
