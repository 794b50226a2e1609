/*
 * Drives the temple room from shared quest state. Every frame it shows two book objects and two
 * shard objects for each colour whose TempleQuestManager count is above zero. Once all four shard
 * colours are found, it shows the activate button. Pressing that button saves TempleActivated as
 * 1, and Update then opens the hidden door once and moves the flag to 2 in memory. Taking the
 * token saves GameManager.TempleToken, hides the token object on the next frame and shakes the
 * camera for three seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SmartLocalization;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;

public class Temple : MonoBehaviour
{
    /// <summary>
    /// 0 means closed, 1 means opening was requested (this is also the stored value), and 2 means
    /// the door animation has already been triggered this session.
    /// </summary>
    int Activated;

    [Header("Green Items")]
    public GameObject[] GreenBooksToShow;
    public GameObject[] GreenShardsToShow;

    [Header("Blue Items")]
    public GameObject[] BlueBooksToShow;
    public GameObject[] BlueShardsToShow;

    [Header("Purple Items")]
    public GameObject[] PurpleBooksToShow;
    public GameObject[] PurpleShardsToShow;

    [Header("Yellow Items")]
    public GameObject[] YellowBooksToShow;
    public GameObject[] YellowShardsToShow;

    public Animator HiddenDoor;
    public GameObject ActivateButton;

    public GameObject TempleToken;

    bool shakeScreen;

    // Start is called before the first frame update
    void Awake()
    {
        if (PlayerPrefs.HasKey("TempleActivated"))
        {
            // Without a saved key the field stays at its default of 0. A saved 1 makes Update open
            // the door again after a restart.
            Activated = PlayerPrefs.GetInt("TempleActivated");
        }
    }

    // Update is called once per frame
    void Update()
    {
        BookHandler();
        ShardHandler();

        //Activating door to open
        if (Activated == 1)
        {
            HiddenDoor.SetBool("Open", true);
            // Only the in-memory value moves to 2. The stored value stays 1, so the door opens
            // again on every load.
            Activated = 2;
        }

        // Also hides the token on load if it was taken in an earlier session.
        if (GameManager.TempleToken == 1 && TempleToken.activeInHierarchy)
        {
            TempleToken.SetActive(false);
        }

        if (shakeScreen)
        {
            // Refreshed every frame while the coroutine holds the flag, which gives a steady
            // three-second shake.
            CameraShake.shakeDuration = 0.3f;
        }
    }

    public void ActivateTempleDoor()
    {
        // Presses after the first one do nothing.
        if (Activated == 0)
        {
            Activated = 1;
            PlayerPrefs.SetInt("TempleActivated", Activated);
        }
    }

    public void TakeTempleToken()
    {
        GameManager.TempleToken = 1;
        PlayerPrefs.SetInt("TempleToken", GameManager.TempleToken);

        StartCoroutine(ActivateSecret());

    }

    void BookHandler()
    {
        //Green books
        if (TempleQuestManager.BookID[0] > 0)
        {
            // BookID slots 0 to 3 map to green, blue, purple and yellow, and each colour's array
            // must hold at least two objects. This method only turns objects on, never off.
            for (int i = 0; i < 2; i++)
            {
                GreenBooksToShow[i].SetActive(true);
            }
        }

        //Blue books
        if (TempleQuestManager.BookID[1] > 0)
        {
            for (int i = 0; i < 2; i++)
            {
                BlueBooksToShow[i].SetActive(true);
            }
        }

        //Purple books
        if (TempleQuestManager.BookID[2] > 0)
        {
            for (int i = 0; i < 2; i++)
            {
                PurpleBooksToShow[i].SetActive(true);
            }
        }

        //Yellow books
        if (TempleQuestManager.BookID[3] > 0)
        {
            for (int i = 0; i < 2; i++)
            {
                YellowBooksToShow[i].SetActive(true);
            }
        }

    }

    void ShardHandler()
    {
        //Green shards
        if (TempleQuestManager.ShardID[0] > 0)
        {
            for (int i = 0; i < 2; i++)
            {
                GreenShardsToShow[i].SetActive(true);
            }
        }

        //Blue shards
        if (TempleQuestManager.ShardID[1] > 0)
        {
            for (int i = 0; i < 2; i++)
            {
                BlueShardsToShow[i].SetActive(true);
            }
        }

        //Purple shards
        if (TempleQuestManager.ShardID[2] > 0)
        {
            for (int i = 0; i < 2; i++)
            {
                PurpleShardsToShow[i].SetActive(true);
            }
        }

        //Yellow shards
        if (TempleQuestManager.ShardID[3] > 0)
        {
            for (int i = 0; i < 2; i++)
            {
                YellowShardsToShow[i].SetActive(true);
            }
        }

        // Checked only while the button is hidden, so once it is shown this method never hides it.
        if (!ActivateButton.activeInHierarchy)
        {
            if (TempleQuestManager.ShardID[0] > 0 && TempleQuestManager.ShardID[1] > 0 && TempleQuestManager.ShardID[2] > 0 && TempleQuestManager.ShardID[3] > 0)
            {
                ActivateButton.SetActive(true);
            }
        }

    }

    IEnumerator ActivateSecret()
    {
        shakeScreen = true;
        yield return new WaitForSeconds(3f);
        shakeScreen = false;
    }


}
