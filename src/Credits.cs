/*
 * Button that opens the credits page and, in game, grants one bar a second later. GiftMegaBar
 * saves the new bar count and shows "+1" through CurrencyConverter. It then plays a spawned copy
 * of the reward bar animation and hides this button's parent.
 */
using UnityEngine;
using UnityEngine.UI;

public class Credits : MonoBehaviour
{

    public string hyperlink;
    public bool ingame;
    private Button button;

    // Use this for initialization
    void Start()
    {
        button = GetComponent<Button>();

        button.onClick.AddListener(() => { OpenLink(); });
    }

    public void OpenLink()
    {
        Application.OpenURL("https://links.example/credits");

        if (ingame && !IsInvoking("GiftMegaBar"))
        {
            // Invoke calls by method name, so renaming GiftMegaBar stops the grant; a click while a
            // bar is already scheduled schedules none.
            Invoke("GiftMegaBar", 1f);
        }
    }

    void GiftMegaBar()
    {
        GameManager.currencyVariables[1] += 1;
        PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);

        var t = Reward.BarText.GetComponent<Text>();
        t.text = "+" + CurrencyConverter.Instance.GetCurrencyIntoString(1f, false, false);
        t.color = Color.white;

        var a = Reward.Bar.gameObject.transform.Spawn();
        a.GetComponent<RemoveSelf>().enabled = true;
        a.localScale = new Vector3(1f, 1f, 1f);
        a.localPosition = Reward.Bar.gameObject.transform.localPosition;

        Animator anim = a.GetComponent<Animator>();
        anim.SetTrigger("Play");

        // The false argument keeps the local position and scale set above, now relative to the
        // Bar's parent.
        a.SetParent(Reward.Bar.gameObject.transform.parent, false);

        transform.parent.gameObject.SetActive(false);

    }
}
