/*
 * Steps through tutorial dialogue lines shown in textComp. Update shows Messages[MessageID] each
 * frame and NextText advances it. After the last line an animation trigger fires, and
 * CloseTutorial runs two seconds later, recording Dialogue in PlayerPrefs under the key
 * DialogueType.
 */
using System;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class DialogueGuy : MonoBehaviour {
    public string DialogueType;
    public Text textComp;
    public string[] Messages;
    public string[] Message1;
    public int Dialogue;
    public int MessageID;
    /// <summary>
    /// Static so other scripts can check whether a tutorial is running; CloseTutorial sets it back
    /// to false.
    /// </summary>
    public static bool inTutorial;
    public Button TutButton;
    private Animator anim;
    // Use this for initialization
    void OnEnable()
    {
        MessageID = 0;
        inTutorial = true;
        TutButton.interactable = false;
        // EnableButton makes TutButton clickable again after two seconds.
        Invoke("EnableButton", 2f);
    }
    void Awake()
    {
        anim = GetComponent<Animator>();
        textComp.text = string.Empty;
        // Awake always starts with the Message1 set; Messages must hold at least one line, since
        // Update indexes it every frame.
        Messages = Message1;
    }

    // Update is called once per frame
    void Update()
    {
        textComp.text = Messages[MessageID];
    }

    void EnableButton()
    {
        TutButton.interactable = true;
    }

    public void NextText()
    {
        // MessageID never passes the last index; pressing on the last line ends the tutorial
        // instead.
        if (MessageID < Messages.Length - 1)
        {
            MessageID++;
        }
        else
        {
            anim.SetTrigger("FinishedTutorial");
            Invoke("CloseTutorial", 2f);
        }
    }

    public void CloseTutorial()
    {
        GameManager.GM.TutorialCanvas.SetActive(false);
        MessageID = 0;
        PlayerPrefs.SetInt(DialogueType, Dialogue);
        inTutorial = false;
    }
}
