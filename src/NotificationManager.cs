/*
 * Whether the game may send the player notifications, a setting kept on the player's save (the
 * unlock flag "notifs_disabled"), so notifications are on until the player turns them off. Turning
 * them off clears those already scheduled on the device.
 */
using UnityEngine;

public static class NotificationManager
{
	private const string DISABLED = "notifs_disabled";

	public static bool notifsEnabled()
	{
		return !Player.getCurrent().checkUnlock(DISABLED);
	}

	public static void enableNotifs(bool enabled)
	{
		Player.getCurrent().setUnlock(DISABLED, !enabled);
		if (!enabled && GlobalState.platformClient != null)
		{
			GlobalState.platformClient.clearNotifs();
		}
	}
}
