/*
 * Each frame, shows the time left until the leaderboard week ends, in days, in hours, or as a
 * final-hour message.
 */
using System;
using UnityEngine;

public class TimedLeaderboardCountdown : MonoBehaviour
{
    UILabel text;
    void Start()
    {
        text = GetComponent<UILabel>();
    }

    void Update()
    {
        DateTime end = LeaderboardManager.getWeekEnd();
        TimeSpan timeLeft = end.Subtract(DateTime.Now);
        int days = timeLeft.Days;
        int hours = timeLeft.Hours;
        if (days >= 1)
        {
            // Partial days round up: 2 days 5 hours left shows 3.
            text.text = Loc.t("leaderboard_days_left", "AMOUNT", (days + 1).ToString());
        }
        else if (hours >= 1)
        {
            text.text = Loc.t("leaderboard_hours_left", "AMOUNT", hours.ToString());
        }
        else
        {
            // Also used for any time under an hour, including after the week has ended.
            text.text = Loc.t("leaderboard_hour_left");
        }
    }
}
