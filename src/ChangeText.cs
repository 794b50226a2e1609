/*
 * Shows a random message from its array on enable, and picks another whenever the static
 * changetext flag is raised.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeText : MonoBehaviour
{
    private Text textGO;

    public string[] message;

    public static bool changetext;
    // Use this for initialization
        void Awake(){
        }
    void OnEnable()
    {
        textGO = GetComponent<Text>();

        textGO.text = message[Random.Range(0, message.Length)];
    }

    // Update is called once per frame
    void Update()
    {
        if (changetext == true)
        {
            textGO.text = message[Random.Range(0, message.Length)];
            // The flag is shared, so the first instance to update clears it for the others in that
            // frame.
            changetext = false;
        }
    }
}
