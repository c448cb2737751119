// Stand-in for the Prime31 Etcetera plugin for Android: local notifications are kept in an
// in-memory list of scheduled notifications (nothing is shown).
using System;
using System.Collections.Generic;
using UnityEngine;

public class EtceteraAndroid
{
    private class Notification
    {
        public int id;
        public DateTime fireTime;
        public string title, subtitle, tickerText, extraData;
    }

    private static readonly List<Notification> scheduled = new List<Notification>();

    // The request code is the notification's id: scheduling again under it replaces the old one.
    public static int scheduleNotification(long secondsFromNow, string title, string subtitle, string tickerText, string extraData, int requestCode)
    {
        cancelNotification(requestCode);
        scheduled.Add(new Notification { id = requestCode, fireTime = DateTime.Now.AddSeconds(secondsFromNow), title = title, subtitle = subtitle, tickerText = tickerText, extraData = extraData });
        Debug.Log("Notification " + requestCode + " scheduled in " + secondsFromNow + "s: " + title);
        return requestCode;
    }

    public static void cancelNotification(int notificationId)
    {
        scheduled.RemoveAll(n => n.id == notificationId);
    }

    public static void cancelAllNotifications()
    {
        scheduled.Clear();
    }
}
