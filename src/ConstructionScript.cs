/*
 * Runs the real-time countdown for one room under construction and completes the room either when
 * the deadline passes or when the player spends one bar. The deadline is kept in PlayerPrefs under
 * the room enum name plus "RoomTimer". Update creates that deadline once from MinutesToWait and
 * then re-reads it every frame. About once a second, RoomTimer compares it with UnbiasedTime's
 * clock and refreshes the label. Either way of completing sets this room's RoomConstructionStatus
 * entry to 1, saves that array, and calls back into UnderContruction and Stats, while pause and
 * quit write the deadline again as long as the entry is still 0.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ConstructionScript : MonoBehaviour
{
    #region Enums

    public enum CountryRoom
    {
        china,egypt,spain,england,america,russia,peru,greece,italy,Skull,Dino,Retro
    }
    #endregion

    #region Public, Protected, Private Variables
    
    /// <summary>
    /// Build length in minutes, used only when no deadline has been saved yet for this room.
    /// </summary>
    public int MinutesToWait = 1;

    public Button SpeedUpButton;

    /// <summary>
    /// Index of this room in UnderContruction.RoomConstructionStatus, where 0 means still building
    /// and 1 means built.
    /// </summary>
    public int RoomID;

    public bool startCountdown;

    /// <summary>
    /// Absolute finish time; RoomTimer subtracts the current time from it to get what is left.
    /// </summary>
    public DateTime RoomTimers;
    private TimeSpan RoomTimedifference;
    public Text RoomTimerText;

    public static bool check;
    /// <summary>
    /// Seconds accumulated since RoomTimer last ran.
    /// </summary>
    private float timer;

    /// <summary>
    /// Its enum name prefixes the PlayerPrefs key, so china reads and writes "chinaRoomTimer";
    /// renaming a member leaves that room's saved deadline under the old key.
    /// </summary>
    public CountryRoom countryroom;

    private Stats stats;
    private UnderContruction uc;

    #endregion

    void Awake()
    {
        // Both components are looked up on the object named GameManager, so that object must exist
        // with both attached when this Awake runs.
        stats = GameObject.Find("GameManager").GetComponent<Stats>();
        uc = GameObject.Find("GameManager").GetComponent<UnderContruction>();
    }

    void Update()
    {
        // read and deal with Timestamps

        if (PlayerPrefs.HasKey(countryroom +"RoomTimer"))
        {
            // The current time is only the fallback for a stored "0"; a saved deadline is returned
            // unchanged.
            RoomTimers = ReadTimestamp(countryroom + "RoomTimer", UnbiasedTime.Instance.Now());
        }
        else
        {
            if (MinutesToWait >= 60)
            {
                // Sixty minutes or more is split into one hour plus the rest: 90 gives AddHours(1)
                // then AddMinutes(30), a deadline 90 minutes from now.
                var newMin = MinutesToWait - 60;

                // The key is absent on this path, so this read returns the current time as the
                // base.
                RoomTimers = ReadTimestamp(countryroom + "RoomTimer", UnbiasedTime.Instance.Now());
                RoomTimers = RoomTimers.AddHours(1.0);
                RoomTimers = RoomTimers.AddMinutes(newMin);

                // Saving here makes the key exist, so from the next frame on the first branch
                // reads this same deadline instead of starting a new one.
                WriteTimestamp(countryroom + "RoomTimer", RoomTimers);
            }
            else
            {
                // With the key absent the default is returned, so 45 minutes gives a deadline 45
                // minutes from now.
                RoomTimers = ReadTimestamp(countryroom + "RoomTimer", UnbiasedTime.Instance.Now().AddMinutes(MinutesToWait));

                WriteTimestamp(countryroom + "RoomTimer", RoomTimers);
            }
        }
        //Start timer
        startCountdown = true;

        SpeedUpButton.gameObject.SetActive(true);

        // Throttles RoomTimer to roughly once a second; the fraction past one second is dropped
        // when timer resets to 0.
        if (timer > 1)
        {
            RoomTimer();
            timer = 0;
        }
        else
        {
            timer += Time.deltaTime;
        }
    }

    /// <summary>
    /// Button handler for finishing early: one bar (currencyVariables[1]) buys completion,
    /// otherwise the bar shop panel opens.
    /// </summary>
    public void SpeedUP()
    {
        if (GameManager.currencyVariables[1] >= 1)
        {
            GameManager.currencyVariables[1]--;
            // The currency array and the spent counter are saved at once so the purchase survives
            // a quit.
            PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);
            GameManager.megabarsspent++;
            PlayerPrefs.SetInt("megabarsspent", GameManager.megabarsspent);

            uc.ConstructionSoundGO.SetActive(false);// Turn off Construction Sound
            // Same completion steps as in RoomTimer; keep the two in step when changing either.
            UnderContruction.RoomConstructionStatus[RoomID] = 1; // Room is Constructed
            PlayerPrefsX.SetIntArray("RoomConstructionStatus", UnderContruction.RoomConstructionStatus);

            uc.PlayerPrefsCheck();
            uc.SmokePuff.Spawn(transform.position); // Spawn some smoke
            stats.UpdateAmounts();
        }
        else
        {
            GameManager.GM.BroBarShopPanel();
        }
    }

    private void RoomTimer()
    {
        // Positive while building; zero or below means the deadline has passed.
        RoomTimedifference = RoomTimers - UnbiasedTime.Instance.Now();

        if (RoomTimedifference.TotalSeconds <= 0)
        {
            // While GameManager.Exploring is set a finished room waits, and it completes on the
            // first tick after exploring ends.
            if (!GameManager.Exploring)
            {
                uc.ConstructionSoundGO.SetActive(false); // Turn off Construction Sound
                UnderContruction.RoomConstructionStatus[RoomID] = 1; // Room is Constructed
                PlayerPrefsX.SetIntArray("RoomConstructionStatus", UnderContruction.RoomConstructionStatus);

                uc.PlayerPrefsCheck();
                uc.SmokePuff.Spawn(transform.position); // Spawn some smoke
                stats.UpdateAmounts();
            }
        }
        else
        {
            uc.ConstructionSoundGO.SetActive(true); // Turn on Construction Sound
            string newText = "END";
            // Hours is only the hours part of the span: 1h 5m 30s left shows "1h 5m 30s", and 5m
            // 30s left takes the else branch and shows "5m 30s".
            if (RoomTimedifference.Hours > 0) {
                newText = string.Format("{0}{1}{2:D2}s"
                                        , RoomTimedifference.Hours + "h "
                                        , RoomTimedifference.Minutes + "m "
                                        , RoomTimedifference.Seconds
                                      );
            } else {
                newText = string.Format("{0}{1}{2:D2}s"
                                        , string.Empty
                                        , RoomTimedifference.Minutes + "m "
                                        , RoomTimedifference.Seconds
                                      );
            }
            RoomTimerText.text = newText;
        }
    }

    // Read a Timestamp from PlayerPrefs
    public DateTime ReadTimestamp(string key, DateTime defaultValue)
    {
          // A missing key yields "0" and so the default; any other stored value must be an integer
          // string as written by WriteTimestamp, or Convert.ToInt64 throws.
          Int64 temp = Convert.ToInt64(PlayerPrefs.GetString(key, "0"));

          // FromBinary reverses ToBinary, keeping the DateTime's Kind.
          return (temp == 0) ? defaultValue : DateTime.FromBinary(temp);
    }

    // Write a Timestamp to PlayerPrefs
    public void WriteTimestamp(string key, DateTime time)
    {
          // Stored as the decimal text of ToBinary, the form ReadTimestamp parses.
          PlayerPrefs.SetString(key, time.ToBinary().ToString());
    }
    //////////////////////////////////////////////////////////////////////////////////////
    /// On Pause or Quit events
    //////////////////////////////////////////////////////////////////////////////////////
    
    private void OnApplicationPause(bool paused)
    {
        if (paused)
        {
            // Only a room still building (status 0) has a deadline worth saving.
            if (UnderContruction.RoomConstructionStatus[RoomID] == 0)
            {
                WriteTimestamp(countryroom +"RoomTimer", RoomTimers); // Write down the time when application is paused/ closed
            }
        } else {
            if (UnderContruction.RoomConstructionStatus[RoomID] == 0) {
                // On resume the saved deadline is reloaded for a room still building.
                RoomTimers = ReadTimestamp(countryroom +"RoomTimer", UnbiasedTime.Instance.Now());
            }
        }
    }

    private void OnApplicationQuit()
    {
        // Same save as on pause, for a room still building.
        if (UnderContruction.RoomConstructionStatus[RoomID] == 0)
        {
            WriteTimestamp(countryroom +"RoomTimer", RoomTimers); // Write down the time when application is paused/ closed
        }
    }
}
