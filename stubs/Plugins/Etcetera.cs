// Stand-in for the Prime31 Etcetera plugin for Android: local notifications. The game schedules
// none, so cancelling them has nothing to remove.
public class EtceteraAndroid
{
    public static void cancelNotification(int notificationId)
    {
    }

    public static void cancelAllNotifications()
    {
    }
}
