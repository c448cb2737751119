/*
 * The kinds of local notification that the platform client schedules (INativeClient.scheduleNotif).
 */
public enum NotificationTypes { }
