using System;
using System.Collections.Generic;
using UnityEngine;

public static class NotificationManager
{
	public static bool notifsEnabled() { throw new NotImplementedException(); }
	public static void enableNotifs(bool enabled) { }
}
