/*
 * The device's own services: the store's rate page and local notifications.
 */
using System;

public interface INativeClient
{
	void showRateMe();
	void scheduleNotif(NotificationTypes type, string msg, DateTime time);
	void clearNotifs();
}
