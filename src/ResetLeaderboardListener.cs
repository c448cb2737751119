/*
 * Each frame, runs the weekly leaderboard reset once per week and collects the previous week's
 * placement reward once its historical data arrives. A click forces both checks.
 */
using UnityEngine;
using System;

public class ResetLeaderboardListener : MonoBehaviour
{
    /// <summary>
    /// These flags are static, so every instance shares one pending reward load.
    /// </summary>
    public static bool doReward = false;
    public static bool loadingReward;
    public TimeRewardDialog dialog;
    private bool clickOverride;

    void Start()
    {

    }

    void Update()
    {
        checkLeaderboardUpdates();
        checkTimedRewards();
    }

    void OnClick()
    {
        // Set only while the forced checks run, so Update does not keep forcing them afterwards.
        clickOverride = true;
        doReward = true;
        checkLeaderboardUpdates();
        checkTimedRewards();
        clickOverride = false;
    }

    void checkLeaderboardUpdates()
    {
        Player player = Player.getCurrent();
        // A player never stamped gets the default DateTime(0), which predates any week start, so
        // the reset runs. After it runs, the new stamp blocks it until the next week start.
        if (clickOverride || (player.getTimeStamp("leaderboard_update", new DateTime(0)) < LeaderboardManager.getWeekStart()))
        {
            // The start of the previous week: a flight since then keeps a weekly score to carry
            // over through resetWeeklyHighScore, and older activity clears it.
            DateTime twoWeeksAgo = LeaderboardManager.getWeekStart().AddDays(-LeaderboardManager.getWeekLength());
            if (player.getLastFlightTime() > twoWeeksAgo)
            {
                player.resetWeeklyHighScore();
            }
            else
            {
                player.clearWeeklyHighScore();
            }
            player.setTimeStamp("leaderboard_update", DateTime.Now);
            if (GlobalState.leaderboardManager != null && GlobalState.leaderboardManager.isAvailable())
            {
                GlobalState.leaderboardManager.reset();
            }
            // The current social user's weekly distance and score are zeroed so the new week
            // starts empty.
            SocialUser me = SocialUser.getCurrent();
            me.distanceWeekly = 0;
            me.highScoreWeekly = 0;
            NPCManager.resetSocialNPCs();
            User.getCurrent().persist();
        }
    }

    void checkTimedRewards()
    {
        // Reads as clickOverride, or a manager exists that has not finished its time rewards.
        if (clickOverride || GlobalState.leaderboardManager != null && !GlobalState.leaderboardManager.timeRewardsComplete())
        {
            if (!loadingReward)
            {
                // Requested once; loadingReward stays set until doTimedRewards finishes.
                GlobalState.leaderboardManager.loadHistoricalData();
                doReward = true;
                loadingReward = true;
            }
        }
        if (loadingReward && doReward)
        {
            doTimedRewards();
        }
    }

    void doTimedRewards()
    {
        // Polls until the weekly-score history has loaded, then settles the reward exactly once.
        if (GlobalState.leaderboardManager.historicalDataReady(LeaderboardManager.Type.ScoreWeekly))
        {
            doReward = false;
            Player player = Player.getCurrent();
            int scoreLastWeek = player.getLastWeekHighScore();
            // Players with no score last week get no reward, but they are still stamped and
            // persisted below.
            if (scoreLastWeek > 0)
            {
                LeaderboardManager.Type type = LeaderboardManager.Type.ScoreWeekly;
                LeaderboardSnapshot snapshot = GlobalState.leaderboardManager.getHistoricalData(type);
                if (snapshot != null)
                {
                    int place = snapshot.getPlayerPlace();
                    LeaderboardReward reward = LeaderboardReward.getLeaderboardPlace(type, place);
                    if (reward != null)
                    {
                        // The reward is scaled by the snapshot's friend count, and a dialog then
                        // shows the final standings.
                        reward.playerReward(player, snapshot.getNumFriends());
                        TimeRewardDialog dial = Instantiate(dialog) as TimeRewardDialog;
                        GenericDialog.show(dial);
                        dial.setup(LeaderboardManager.Type.ScoreWeekly);
                    }
                    else
                    {
                        Debug.Log("Cannot find reward.");
                    }
                }
                else
                {
                    Debug.Log("ResetLeaderboardListener - Could not get snapshot.");
                }

            }
            // Stamped and persisted whether or not a reward was given, then both flags are cleared
            // so the next request can start.
            player.setTimeStamp("leaderboard_reward", DateTime.Now);
            User.getCurrent().persist();
            doReward = false;
            loadingReward = false;
        }
    }
}
