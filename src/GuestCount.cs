/*
 * Shows the current and total guest counts. Whenever another script raises the static updateGuests
 * flag, it refreshes both labels, checks the guest-total achievements, saves the totals and plays
 * the icon's "Add" animation. Only element 0 of the total array is shown or checked.
 */
using UnityEngine;
using UnityEngine.UI;

public class GuestCount : MonoBehaviour {

    public static int[] TotalGuestAmount = new int[2];
    public static int CurrentGuestAmount;
    public Text TotalAmountText;
    public Text CurrentAmountText;
    public static bool updateGuests;

    public Animator IconHead;

    // Use this for initialization
    void Start () {
		
        // When nothing has been saved yet, the two-element default array of zeros is kept.
        if (PlayerPrefs.HasKey("TotalGuests"))
            TotalGuestAmount = PlayerPrefsX.GetIntArray("TotalGuests");

        CurrentAmountText.text = "GUESTS: " + CurrencyConverter.Instance.GetCurrencyIntoString(CurrentGuestAmount, false, true);
        TotalAmountText.text = CurrencyConverter.Instance.GetCurrencyIntoString(TotalGuestAmount[0], false, true);
    }

	// Update is called once per frame
	void Update () {

        if (updateGuests)
        {
            if (TotalGuestAmount[0] >= 100)
                AchievementHandler.WhichAchievement(6);

            if (TotalGuestAmount[0] >= 9001)
                AchievementHandler.WhichAchievement(8);

            CurrentAmountText.text = "GUESTS: " + CurrencyConverter.Instance.GetCurrencyIntoString(CurrentGuestAmount, false, true);
            TotalAmountText.text = CurrencyConverter.Instance.GetCurrencyIntoString(TotalGuestAmount[0], false, true);
            PlayerPrefsX.SetIntArray("TotalGuests", TotalGuestAmount); 
            IconHead.SetTrigger("Add");
            // Clearing the flag makes the refresh and save run once per raise instead of every
            // frame.
            updateGuests = false;
        }
    }
}
