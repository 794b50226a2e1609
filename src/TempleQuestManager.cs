/*
 * Holds the temple quest's shared state: per-colour counts of books and shards in static four-slot
 * arrays loaded from PlayerPrefs, and a dialogue that pages through textotshow. OpenDialogue shows
 * the screen only until the dialogue has been finished once. NextText moves one line forward and,
 * after the last line, saves completion and hides the screen. Update keeps the shown line in step
 * with DiaID and sets the static TempleQuestActivated and FoundAllShards flags when their
 * conditions hold.
 */
using UnityEngine;
using SmartLocalization;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;

public class TempleQuestManager : MonoBehaviour
{
    public static int TempleQuestActivated;

    public int FinishedDialogue;
    public static int FoundAllShards;
    /// <summary>
    /// Slots 0 to 3 are the four colours that Temple reads. A saved array replaces these defaults
    /// in Awake.
    /// </summary>
    public static int[] BookID = new int[4];
    public static int[] ShardID = new int[4];

    public GameObject DialogueScreen;
    public Text DialogueText;
    public string[] textotshow;
    public int DiaID;
    public static int Activated;

    // Start is called before the first frame update
    void Awake()
    {
        if (PlayerPrefs.HasKey("TempleBookID"))
        {
            BookID = PlayerPrefsX.GetIntArray("TempleBookID");
        }

        if (PlayerPrefs.HasKey("TempleShardID"))
        {
            ShardID = PlayerPrefsX.GetIntArray("TempleShardID");
        }
        FinishedDialogue = PlayerPrefs.GetInt("TempleFinishedDialogue");
        FoundAllShards = PlayerPrefs.GetInt("FoundAllShards");
        DialogueText = DialogueScreen.GetComponentInChildren<Text>(true);
    }

    // Update is called once per frame
    void Update()
    {
        // DiaID must stay within textotshow. NextText and FinishDialogue keep it there.
        DialogueText.text = textotshow[DiaID];
        if (FinishedDialogue == 1)
        {
            TempleQuestActivated = 1;
        }

        if(ShardID[0] > 0 && ShardID[1] > 0 && ShardID[2] > 0 && ShardID[3] > 0)
        {
            FoundAllShards = 1;
            // Written again on every frame once all four colours are found.
            PlayerPrefs.SetInt("FoundAllShards", FoundAllShards);
        }
    }

    public void OpenDialogue()
    {
        if (FinishedDialogue == 0)
        {
            DiaID = 0;
            DialogueScreen.SetActive(true);
        }      
    }

    public void NextText()
    {
        // With three lines, calls move DiaID from 0 to 1 to 2, and the third call finishes the
        // dialogue.
        if (DiaID < textotshow.Length - 1)
        {
            DiaID++;
        }
        else
        {
            FinishDialogue();
        }
    }

    void FinishDialogue()
    {
        DiaID = 0;
        FinishedDialogue = 1;
        PlayerPrefs.SetInt("TempleFinishedDialogue", FinishedDialogue);
        DialogueScreen.SetActive(false);
    }

}
