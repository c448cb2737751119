using System;
using System.Collections.Generic;
using UnityEngine;

public interface INativeClient
{
	void showRateMe();
	void scheduleNotif(NotificationTypes type, string msg, DateTime time);
	void clearNotifs();
}
