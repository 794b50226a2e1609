/*
 * Shows a guest count in this Text every frame: TotalGuestAmount[0] when total is ticked in the
 * inspector, otherwise CurrentGuestAmount.
 */
using UnityEngine;
using UnityEngine.UI;

public class copystring : MonoBehaviour
{
    private Text t;
    public bool total;
    // Use this for initialization
    void Start()
    {
        t = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        if (total)
        {
            t.text = GuestCount.TotalGuestAmount[0].ToString();
        }
        else
        {
            t.text = GuestCount.CurrentGuestAmount.ToString();
        }
    }
}
