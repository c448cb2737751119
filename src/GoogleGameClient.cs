using System;
using UnityEngine;
public class GoogleGameClient : INativeClient
{
	public void showRateMe()
	{
		string url = "market://details?id=com.LanlaVia.OuterRun";
		Application.OpenURL(url);
	}

	public void scheduleNotif(NotificationTypes type, string msg, DateTime time)
	{
		Debug.Log("android notifs: scheduling " + type + " at " + time);
		EtceteraAndroid.scheduleNotification((long)(time - DateTime.Now).TotalSeconds, msg, string.Empty, msg, type.ToString(), (int)type);
	}

	public void clearNotifs()
	{
		Debug.Log("android notifs: clearing");
		EtceteraAndroid.cancelAllNotifications();
		EtceteraAndroid.cancelNotification(0);
		EtceteraAndroid.cancelNotification(1);
	}
}
