using UnityEngine;
using UnityEngine.UI;

public class MegaButtonWorld : MonoBehaviour
{
    // This button needs to access the button in the worldscene as a component to enable and disable

    Button b;

    public Button worldButton;

    void Start()
    {
        b = GetComponent<Button>();
    }

    void Update()
    {
        if (b.interactable)
        {
            worldButton.interactable = true;
        }
        else
        {
            worldButton.interactable = false;
        }
    }

}
