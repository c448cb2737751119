/*
 * Android native client that opens the game's store page for rating and cancels local
 * notifications through EtceteraAndroid; scheduleNotif has an empty body.
 */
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
	}

	public void clearNotifs()
	{
		Debug.Log("android notifs: clearing");
		EtceteraAndroid.cancelAllNotifications();
		// After cancelling all notifications, ids 0 and 1 are also cancelled one by one.
		EtceteraAndroid.cancelNotification(0);
		EtceteraAndroid.cancelNotification(1);
	}
}
