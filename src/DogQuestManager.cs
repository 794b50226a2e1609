/*
 * Runs a two-stage dog quest dialogue. Progress lives in the PlayerPrefs flags FinishedDialogue,
 * FoundDog and FinishedDialogue2, loaded in Start. Before the dog is found, Update shows lines
 * from textotshow and sets DogActivated once the first talk is done. After it is found, Update
 * shows the dog and the textotshowFoundDog lines, and finishing the second talk pays a reward.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class DogQuestManager : MonoBehaviour {

    /// <summary>
    /// Static so other scripts can read the quest state without a reference to this component.
    /// </summary>
    public static int DogActivated;
    public static int FoundDog;
    public int FinishedDialogue;
    public int FinishedDialogue2;
    public GameObject DialogueScreen;
    public Text DialogueText;
    public string[] textotshow;
    public string[] textotshowFoundDog;
    public int DiaID;
    public GameObject dog;
    public GameObject dogwoof;
	// Use this for initialization
	void Start () {
        FinishedDialogue = PlayerPrefs.GetInt("FinishedDialogue");
        FinishedDialogue2 = PlayerPrefs.GetInt("FinishedDialogue2");
        FoundDog = PlayerPrefs.GetInt("FoundDog");
        Invoke("RewardPlayer", 2);
	}
	
	// Update is called once per frame
	void Update () {
        if (FoundDog == 0)
        {
            DialogueText.text = textotshow[DiaID];
            if (FinishedDialogue == 1)
            {
                DogActivated = 1;
            }
        }
        else
        {
            // After the dog is found, it is reactivated whenever it is inactive.
            if (!dog.activeInHierarchy)
            {
                dog.SetActive(true);

            }
                DogActivated = 0;
            DialogueText.text = textotshowFoundDog[DiaID];
        }


	}

    /// <summary>
    /// Opens only while a talk is still pending, either the first one or the second once the dog is
    /// found; otherwise the click does nothing.
    /// </summary>
    public void OpenDialogue()
    {
        if(FinishedDialogue == 0)
        {
            DiaID = 0;
            DialogueScreen.SetActive(true);
        }
        else if (FoundDog == 1 && FinishedDialogue2 == 0)
        {
            DiaID = 0;
            DialogueScreen.SetActive(true);
        }
    }
    public void NextText()
    {
        if (DiaID < (FoundDog == 0 ? textotshow : textotshowFoundDog).Length - 1)
        {
            DiaID++;
        }
        else
        {
            FinishDialogue();
        }

    }

    /// <summary>
    /// Resets DiaID and marks the current stage done, saving it so that talk does not reopen.
    /// </summary>
    void FinishDialogue()
    {
        DiaID = 0;
        if(FoundDog == 0)
        {
            FinishedDialogue = 1;
            PlayerPrefs.SetInt("FinishedDialogue", FinishedDialogue);
            
        }
        else
        {
            FinishedDialogue2 = 1;
            PlayerPrefs.SetInt("FinishedDialogue2", FinishedDialogue2);
            StartCoroutine(RewardPlayer());
        }
        DialogueScreen.SetActive(false);
    }

    /// <summary>
    /// After one second, adds 5 to currencyVariables[1], saves the array and shows 5 on the reward
    /// bar.
    /// </summary>
    IEnumerator RewardPlayer()
    {
        yield return new WaitForSeconds(1);
        GameManager.currencyVariables[1] += 5;
        PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);
        RewardHandler.RewardBar(5);
    }

    /// <summary>
    /// Shows dogwoof for three seconds, after which turnoffwoof hides it.
    /// </summary>
    public void bark()
    {
        dogwoof.SetActive(true);
        Invoke("turnoffwoof", 3);
    }
    void turnoffwoof()
    {
        dogwoof.SetActive(false);
    }
}
