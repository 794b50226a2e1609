/*
 * Shows a guest count in this Text every frame: TotalGuestAmount[0] when total is ticked in the
 * inspector, otherwise CurrentGuestAmount.
 */
using UnityEngine;
using UnityEngine.UI;

public class copystring : MonoBehaviour
{
    private Text label;
    public bool total;
    // Use this for initialization
    void Start()
    {
        label = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        if (total)
        {
            label.text = GuestCount.TotalGuestAmount[0].ToString();
        }
        else
        {
            label.text = GuestCount.CurrentGuestAmount.ToString();
        }
    }
}
