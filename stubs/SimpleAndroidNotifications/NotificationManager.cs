// Stand-in for Assets.SimpleAndroidNotifications (Android local-notification plug-in): the
// scheduler keeps each notification sent in a list (Scheduled) instead of handing it to Android;
// CancelAll clears the list. The parameters type, NotificationParams, is the project's own
// (src/Assets/), which the stand-ins cannot name, so notifications are kept as object.
using System.Collections.Generic;

namespace Assets.SimpleAndroidNotifications
{
    public enum NotificationIcon
    {
        Star
    }

    public static class NotificationManager
    {
        static readonly List<object> scheduled = new List<object>();

        public static IReadOnlyList<object> Scheduled
        {
            get { return scheduled; }
        }

        public static void SendCustom(object notificationParams)
        {
            scheduled.Add(notificationParams);
        }

        public static void CancelAll()
        {
            scheduled.Clear();
        }
    }
}
