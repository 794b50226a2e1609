/*
 * Holds the line pools, filled in the inspector, that each visitor's SpeechBubble draws from at
 * random, one array per mood or stage.
 */
using UnityEngine;

public class SpeechManager : MonoBehaviour
{
   
    public string[] EnteringList;
    public string[] EnteringAgainList;
    public string[] SpeechList;
    public string[] LeavingList;
    public string[] DissapointedList;
    public string[] LeavingDissapointedList;
    public string[] ScaredSpeechList;
    public string[] CuriousSpeechList;


   
}
