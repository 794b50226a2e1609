/*
 * Keeps play-session timestamps in PlayerPrefs as DateTime binary strings and gets current time
 * from UnbiasedTime. Start loads the stored values, then 0.3 seconds later calculateDayDifference
 * runs. On a new calendar day that method judges the museum rating, counts a return and grants a
 * free daily spin. It then calls calculateTimeDifference, which turns the time away into minutes,
 * caps them by GameManager.GM.TimeOpenFor and pays offline coins. Pausing or quitting writes the
 * timestamps; resuming reads them back and reruns the whole check.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class SampleTimer : MonoBehaviour {

    public DateTime MegaButtonTimer;
    private DateTime unbiasedTimerEndTimestamp;
    public DateTime currentTime;
    public DateTime currentDay;
    public TimeSpan difference;
    public TimeSpan daydifference;
    private TimeSpan cooldowndifference;
    /// <summary>
    /// Count of days the player came back, loaded in Awake and raised by at most one per day check.
    /// </summary>
    public static int timesreturned;
    private int hours;
    private int minutes;

    private float temptimer;

	void Awake () {
        timesreturned = PlayerPrefs.GetInt("returned");
    }

    void Start()
    {
        //read timestamps from PlayerPrefs
        unbiasedTimerEndTimestamp = ReadTimestamp("unbiasedTimer", UnbiasedTime.Instance.Now().AddHours(1));
        // With no stored TimePref this defaults to now, so a first launch sees no time away and
        // pays nothing.
        currentTime = ReadTimestamp("TimePref", UnbiasedTime.Instance.Now());
        currentDay = ReadTimestamp("DayPref", UnbiasedTime.Instance.Now().Date);

        // If the key is missing, the read below falls back to an hour from now and is written at
        // once, so the first cooldown ends one hour after the first launch.
        if (PlayerPrefs.HasKey("cooldowntimer"))
        {
            MegaButtonTimer = ReadTimestamp("cooldowntimer", UnbiasedTime.Instance.Now());
        }
        else
        {
            MegaButtonTimer = ReadTimestamp("cooldowntimer", UnbiasedTime.Instance.Now().AddHours(1));
            WriteTimestamp("cooldowntimer", MegaButtonTimer);
        }

        // Called by name, so renaming calculateDayDifference breaks this delayed call.
        Invoke("calculateDayDifference", 0.3f);

    }

    void OnApplicationPause(bool paused)
   {
        // Saves the pause moment as TimePref; on resume the gap from it is paid as away time.
        if(paused == true)
        {
            WriteTimestamp("TimePref", UnbiasedTime.Instance.Now());
            WriteTimestamp("DayPref", currentDay);
            WriteTimestamp("cooldowntimer", MegaButtonTimer);
            WriteTimestamp("UpgradeTimer", MagGlassHandler.currentTime);
        }
        else
        {
            // Rereading then recalculating means offline coins are granted on every resume, not
            // only at startup.
            MagGlassHandler.currentTime = ReadTimestamp("UpgradeTimer", UnbiasedTime.Instance.Now());
            currentTime = ReadTimestamp("TimePref", UnbiasedTime.Instance.Now());
            currentDay = ReadTimestamp("DayPref", UnbiasedTime.Instance.Now().Date);
            MegaButtonTimer = ReadTimestamp("cooldowntimer", UnbiasedTime.Instance.Now());
            calculateDayDifference();
        }
   }

    void OnApplicationQuit()
    {
        WriteTimestamp("TimePref", UnbiasedTime.Instance.Now());
        WriteTimestamp("DayPref", currentDay);
        WriteTimestamp("cooldowntimer", MegaButtonTimer);
        WriteTimestamp("UpgradeTimer", MagGlassHandler.currentTime);
    }
    void calculateTimeDifference()
    {
        // hours is the truncated total and minutes is only the 0 to 59 part; 2h45m away gives
        // hours 2 and minutes 45.
        difference = UnbiasedTime.Instance.Now() - currentTime;
        hours = (int)difference.TotalHours;
        minutes = difference.Minutes;

        if(GameManager.currencyVariables[2] > 0)                //checks to see if player has corpo
        {
            // Only 30, 60, 150 and 180 are handled; any other TimeOpenFor pays nothing.
            switch ((int)GameManager.GM.TimeOpenFor) {
                case 30:
                    if (difference.TotalMinutes >= 1 && GameManager.currencyVariables[2] > 0) {
                        // 1h10m away gives 70, which the check below caps to 30.
                        GameManager.GM.MinutesDifference = (hours * 60) + minutes;
                        if (GameManager.GM.MinutesDifference > (int)GameManager.GM.TimeOpenFor)      //makes sure the minutes difference is no greater than the time open for
                        {
                            GameManager.GM.MinutesDifference = (int)GameManager.GM.TimeOpenFor;
                        }

                        GameManager.GM.CoinsGatheredWhileAway();
                    }

                    break;
                case 60:
                    // Any full hour away pays the full 60 minutes; under an hour pays the minutes
                    // only.
                    if (hours > 0) {
                        GameManager.GM.MinutesDifference = 60;
                    }
                    else {
                        GameManager.GM.MinutesDifference = minutes;
                    }
                    if (GameManager.GM.MinutesDifference > (int)GameManager.GM.TimeOpenFor)      //makes sure the minutes difference is no greater than the time open for
                    {
                        GameManager.GM.MinutesDifference = (int)GameManager.GM.TimeOpenFor;
                    }

                    if (difference.TotalMinutes >= 1 && GameManager.currencyVariables[2] > 0) {
                        GameManager.GM.CoinsGatheredWhileAway();
                    }
                    break;
                case 150:
                    // 2h40m gives 150; 2h10m falls through to 130; 3h10m gives 190, capped below
                    // to 150.
                    if (hours > 1 && minutes >= 30) { //if the player returns after 2hours 30mins then they will receive 2hours 30mins of income
                        GameManager.GM.MinutesDifference = 150;
                    }
                    else if (hours > 0) {
                        GameManager.GM.MinutesDifference = (hours * 60) + minutes; //if the player returns after 1 hours convert hours into minutes (60mins)
                    }
                    else {
                        GameManager.GM.MinutesDifference = minutes;
                    }

                    if (GameManager.GM.MinutesDifference > (int)GameManager.GM.TimeOpenFor)      //makes sure the minutes difference is no greater than the time open for
                    {
                        GameManager.GM.MinutesDifference = (int)GameManager.GM.TimeOpenFor;
                    }
                    if (difference.TotalMinutes >= 1 && GameManager.currencyVariables[2] > 0) {
                        GameManager.GM.CoinsGatheredWhileAway();
                    }
                    break;
                case 180:
                    // Three or more hours pays 180; 2h50m pays 170.
                    if (hours > 2) {    //if the player returns after 3 hours then they will receive 3 hours of income
                        GameManager.GM.MinutesDifference = 180;
                    }
                    else if (hours > 0) {
                        GameManager.GM.MinutesDifference = (hours * 60) + minutes; //if the player returns after 1 hours convert hours into minutes (60mins)
                    }
                    else {
                        GameManager.GM.MinutesDifference = minutes;
                    }


                    if (GameManager.GM.MinutesDifference > (int)GameManager.GM.TimeOpenFor)      //makes sure the minutes difference is no greater than the time open for
                    {
                        GameManager.GM.MinutesDifference = (int)GameManager.GM.TimeOpenFor;
                    }
                    // The outer check already requires currencyVariables[2] > 0.
                    if (difference.TotalMinutes >= 1) {
                        GameManager.GM.CoinsGatheredWhileAway();
                    }
                    break;
            }

        }
    }

    void calculateDayDifference()
    {
        // Only dates are compared, so crossing midnight counts as a new day even after a few
        // minutes, and several days away still count once.
        daydifference = UnbiasedTime.Instance.Now().Date - currentDay.Date;

        if (daydifference.Days >= 1)
        {
            GameManager.GM.MuseumRatingJudge();
            timesreturned++;
            PlayerPrefs.SetInt("returned", timesreturned);

            MegaWheel.FreeDailySpin = 1;
            PlayerPrefs.SetInt("FreeDailySpin", MegaWheel.FreeDailySpin);
        }

        // The away-income check runs after the day check on every call, whether or not a day
        // passed.
        calculateTimeDifference();
	}

    public void ResetTimers()
    {
        // Restarting the away clock from now means the next offline payout only counts time after
        // this call.
        currentTime = UnbiasedTime.Instance.Now();
        WriteTimestamp("TimePref", currentTime);
        WriteTimestamp("DayPref", currentDay);
        WriteTimestamp("cooldowntimer", MegaButtonTimer);
    }

    public void UpdatePrefs() {
        // Writes currentTime as held, unlike pause and quit, which store the current moment.
        WriteTimestamp("TimePref", currentTime);
        WriteTimestamp("cooldowntimer", MegaButtonTimer);
    }

    #region TimestampHelperMethods

    /// <summary>
    /// reads a DateTime timestamp from PlayerPrefs - returns defaultValue if no timestamp found for key
    /// </summary>
    public DateTime ReadTimestamp(string key, DateTime defaultValue)
    {
        // A missing key reads as "0" and returns defaultValue; a non-numeric stored string makes
        // Convert.ToInt64 throw.
        long tmp = Convert.ToInt64(PlayerPrefs.GetString(key, "0"));
        if (tmp == 0)
            return defaultValue;
        else
            return DateTime.FromBinary(tmp);
    }

    /// <summary>
    /// writes a DateTime timestamp into PlayerPrefs
    /// </summary>
    public void WriteTimestamp(string key, DateTime time)
    {
        // ToBinary keeps the DateTime's Kind, which FromBinary restores on read.
        PlayerPrefs.SetString(key, time.ToBinary().ToString());
    }

    #endregion
}
