/*
 * Schedules Android reminders through Simple Android Notifications. Start publishes this component
 * in static fields for other scripts. ShowNotififications queues five coin reminders at growing
 * delays, and ShowNotifificationsTrainee queues one explorer reminder after a given number of
 * minutes.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Assets.SimpleAndroidNotifications;

public class NotificationHandler : MonoBehaviour
{

    public static NotificationHandler NH;

    public static GameObject NHGO;

    // Start is called before the first frame update
    void Start()
    {
        NHGO = this.gameObject;
        NH = NHGO.GetComponent<NotificationHandler>();
    }

    public void ShowNotififications()
    {
        // Notifications equal to 1 means reminders are on; even then, nothing is scheduled unless
        // currencyVariables[2] is above zero.
        if(GameManager.Notifications == 1 && GameManager.currencyVariables[2] > 0)
        {
            ScheduleNotification(0);
            ScheduleNotification(1);
            ScheduleNotification(2);
            ScheduleNotification(3);
            ScheduleNotification(4);
        }

    }

    public void ShowNotifificationsTrainee(int minutes)
    {
        if (GameManager.Notifications == 1)
        {
            TimeSpan time = TimeSpan.FromMinutes(minutes);

            // The Id is a random int from 0 to int.MaxValue minus one, so each call schedules a
            // separately numbered notification.
            var notificationParams = new NotificationParams
            {
                Id = UnityEngine.Random.Range(0, int.MaxValue),
                Delay = time,
                Title = "Mega Museum",
                Message = "Come Back! Your Explorers are back from their travels and have found some rare items! :D",
                Ticker = string.Empty,
                Sound = true,
                Vibrate = GameManager.vib,
                Light = true,
                SmallIcon = NotificationIcon.Star,
                SmallIconColor = new Color(0, 0.5f, 0),
                LargeIcon = "app_icon"
            };

            NotificationManager.SendCustom(notificationParams);
        }
    }

    void ScheduleNotification(int ID)
    {
        string caption = string.Empty;



        // Every case below replaces this default. IDs 0 to 4 give TimeOpenFor minutes, 5 hours, 10
        // hours, 5 days and 10 days.
        TimeSpan time = TimeSpan.FromMinutes(GameManager.GM.TimeOpenFor);
        switch (ID)
        {
            case 0:
                caption = "Come Back!";
                time = TimeSpan.FromMinutes(GameManager.GM.TimeOpenFor);
                break;
            case 1:
                caption = "Haven't seen you in a while :(";
                time = TimeSpan.FromHours(5);
                break;
            case 2:
                caption = "Haven't seen you in a while :(";
                time = TimeSpan.FromHours(10);
                break;
            case 3:
                caption = "Haven't seen you in a while :(";
                time = TimeSpan.FromDays(5);
                break;
            case 4:
                caption = "Haven't seen you in a while :(";
                time = TimeSpan.FromDays(10);
                break;
        }

        // All five reminders share the same coin figure, truncated to an int: CoinsPerMinuteTotal
        // times TimeOpenFor. For example, 2.5 per minute over 60 minutes gives 150.
        var notificationParams = new NotificationParams
        {
            Id = UnityEngine.Random.Range(0, int.MaxValue),
            Delay = time,
            Title = "Mega Museum: " + caption,
            Message = "Your Coin pot is full and has " + (int)(ItemsFound.CoinsPerMinuteTotal * GameManager.GM.TimeOpenFor) + " coins waiting for you!",
            Ticker = string.Empty,
            Sound = true,
            Vibrate = GameManager.vib,
            Light = true,
            SmallIcon = NotificationIcon.Star,
            SmallIconColor = new Color(0, 0.5f, 0),
            LargeIcon = "app_icon"
        };

        NotificationManager.SendCustom(notificationParams);


    }
}
