/*
 * Drives one visitor's speech bubble, choosing lines from the scene's SpeechManager. Each frame it
 * picks a mode: hidden while exploring; curious lines while the MegaButton flag is set; scared
 * lines while a burglar is stealing. Otherwise it shows an occasional line matched to the
 * visitor's walk stage and to how many items have been found. The change flag records that a
 * forced curious or scared line is up, so leaving that mode hides the bubble once.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpeechBubble : MonoBehaviour
{
    private SpeechManager speechManager;
    public Text ChildText;
    private float timer;
    public GameObject SpeechGO;
    private Canvas bubbleCanvas;
    private int nextSpeechDelay;
    private bool change;
    private float temptimer;
    private CharacterMovement movement;

    // Start is called before the first frame update
    void Start()
    {
        movement = this.GetComponent<CharacterMovement>();
        speechManager = GameObject.Find("GameManager").GetComponent<SpeechManager>();
        // The first remark comes 20 to 59 seconds in; later gaps use 10 to 39.
        nextSpeechDelay = Random.Range(20,60);
        SpeechGO.SetActive(false);
        // The Canvas on SpeechGO's parent is toggled together with SpeechGO, so both must be on
        // for the bubble to show.
        bubbleCanvas = SpeechGO.transform.parent.GetComponent<Canvas>();
        bubbleCanvas.enabled =false;
    }

    // Update is called once per frame
    void Update()
    {
        if(!GameManager.Exploring)
        {
            if(MegaButton.megabuttonactivated)
            {
                SpeechGO.SetActive(true);
                bubbleCanvas.enabled = true;
                // Queued once per visitor, when its curious line first comes up or when none is
                // pending, in place of a routine hide still pending; the first call, three seconds
                // later, clears the shared static flag for every visitor.
                if(!change || !IsInvoking("TurnOFF"))
                {
                    CancelInvoke("TurnOFF");
                    Invoke("TurnOFF", 3);
                }
            
                if(!change)
                {
                    // Random.Range with int bounds excludes the top, so any element can be picked;
                    // an empty list would throw.
                    ChildText.text = speechManager.CuriousSpeechList[Random.Range(0,speechManager.CuriousSpeechList.Length)];
                    change = true;
                }

                if(timer >= 5)
                {
                    ChildText.text = speechManager.CuriousSpeechList[Random.Range(0,speechManager.CuriousSpeechList.Length)];
                    timer = 0;
                }
                else
                {
                    timer += Time.deltaTime;
                }
            
            }
            
            
            else if(!Burglar.Stealing)
            {
                if(change)
                {
                    SpeechGO.SetActive(false);
                    bubbleCanvas.enabled =false;
                    change = false;
                }
                
                if(timer >= nextSpeechDelay)
                {
                    // Behaviour 1 uses EnteringList, 2 uses SpeechList and 3 uses LeavingList,
                    // with the disappointed lists when fewer than five items are found; any other
                    // value reshows the previous text.
                    if(movement.Behaviour == 1)
                    {
                        ChildText.text = speechManager.EnteringList[Random.Range(0,speechManager.EnteringList.Length)];
                    }
                
                    else if(movement.Behaviour == 2)
                    {
                        if(ItemsFound.ItemsAmount < 5)
                        {
                             ChildText.text = speechManager.DissapointedList[Random.Range(0,speechManager.DissapointedList.Length)];
                        }

                        else
                        {
                            ChildText.text = speechManager.SpeechList[Random.Range(0,speechManager.SpeechList.Length)];
                        }
                    }

                        
                    
                    else if(movement.Behaviour == 3)
                    {
                        if(ItemsFound.ItemsAmount < 5)
                        {
                            ChildText.text = speechManager.LeavingDissapointedList[Random.Range(0,speechManager.LeavingDissapointedList.Length)];
                        }

                        else
                        {
                            ChildText.text = speechManager.LeavingList[Random.Range(0,speechManager.LeavingList.Length)];
                        }
                    }

                

                    SpeechGO.SetActive(true);
                    bubbleCanvas.enabled = true;
                    timer = 0;
                    // Hides this line after five seconds unless a burglar is stealing by then.
                    Invoke("TurnOFF",5);
                    nextSpeechDelay = Random.Range(10,40);

                }
                else
                {
                    timer += Time.deltaTime;
                }

            }                
                
            else
            {
                SpeechGO.SetActive(true);
                bubbleCanvas.enabled = true;

                if(!change)
                {
                    ChildText.text = speechManager.ScaredSpeechList[Random.Range(0,speechManager.ScaredSpeechList.Length)];
                    change = true;
                }

                if(timer >= 5)
                {
                    ChildText.text = speechManager.ScaredSpeechList[Random.Range(0,speechManager.ScaredSpeechList.Length)];
                    timer = 0;
                }
                else
                {
                    timer += Time.deltaTime;
                }
            }
        }
        else
        {
            SpeechGO.SetActive(false);
        }

    }   

    void TurnOFF()
    {
        // Skipped during a theft so the scared bubble stays visible.
        if(!Burglar.Stealing)
            {
            SpeechGO.SetActive(false);
            bubbleCanvas.enabled = false;
            }
        MegaButton.megabuttonactivated =false;
    }




}
