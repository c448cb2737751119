/*
 * Shows the final standings of a past leaderboard period from its historical snapshot. It lists
 * the top three users, hiding the second and third rows when they are absent, and shows the reward
 * for the player's place. It adds a separate row for the player only when the player is outside
 * the top three.
 */
using System.Collections.Generic;

public class TimeRewardDialog : GenericDialog
{
    public LeaderboardSnapshotEntry entry1;
    public LeaderboardSnapshotEntry entry2;
    public LeaderboardSnapshotEntry entry3;
    public LeaderboardSnapshotEntry entryOther;
    public UILabel rewardText;

    public void setup(LeaderboardManager.Type type)
    {
        LeaderboardSnapshot snapshot = GlobalState.leaderboardManager.getHistoricalData(type);
        List<string> sorted = snapshot.getSortedList();
        // The sorted list must hold at least one id, because the first entry is read without a
        // count test.
        entry1.setUser(sorted[0], snapshot);
        if (sorted.Count > 1) entry2.setUser(sorted[1], snapshot); else entry2.gameObject.SetActive(false);
        if (sorted.Count > 2) entry3.setUser(sorted[2], snapshot); else entry3.gameObject.SetActive(false);
        int place = snapshot.getPlayerPlace();
        // Places are 1-based, so places 1 to 3 count as the top three. At place 5, the extra row
        // shows the player.
        bool inTop3 = place < 4;
        LeaderboardReward reward = LeaderboardReward.getLeaderboardPlace(type, place);
        // The reward amount is scaled by the snapshot's friend count.
        rewardText.text = reward.getRewardAmount(snapshot.getNumFriends()).ToString();
        if (inTop3)
        {
            entryOther.gameObject.SetActive(false);
        }
        else
        {
            entryOther.setUser("current_user_id", snapshot);
        }
    }

}
