using UnityEngine;
using UnityEngine.UI; // needed to use UI

public class LockedScript : MonoBehaviour {

    ifdemo idemo; // So buttons that are unlocked in the real game but are locked in demo

    Button selfButton; // if demo has been switched on, will tell player it's locked.
    GameObject DemoText;
    Text DemoTexttext;


	void Awake () 
    {
        idemo = GameObject.Find("GameManager").GetComponent<ifdemo>();

        selfButton = GetComponent<Button>();
        DemoText = GameObject.Find("DemoText");

        DemoTexttext = DemoText.GetComponent<Text>();

        if (idemo.demo)
        {
            selfButton.onClick.RemoveAllListeners();

            selfButton.onClick.AddListener(() =>
            {
                DemoButton();
            });
        }

	}

	void Update ()
	{
		
	}

    public void DemoButton()
    {
        DemoTexttext.enabled = true;
    }


	public void ShowRequirements() 
	{

	}
}
