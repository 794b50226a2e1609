using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
[ExecuteInEditMode]
public class TextShadow : MonoBehaviour
{

    public string Text;
    private Text mainText;
    private Text shadowText;
    // Use this for initialization
    void Start()
    {
        var texts = GetComponentsInChildren<Text>();
        mainText = texts[0];
        shadowText = texts[1];
    }


    // Update is called once per frame
    void Update()
    {
        mainText.text = Text;
        shadowText.text = Text;
    }
}
