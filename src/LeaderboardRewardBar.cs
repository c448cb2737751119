/*
 * On start, shows the reward amounts for places 1, 2 and 3 of the chosen leaderboard type. Each
 * amount is scaled through getRewardAmount by the number of active friends, and the friend count
 * and each reward id are logged.
 */
using UnityEngine;

public class LeaderboardRewardBar: MonoBehaviour
{
    public LeaderboardManager.Type type;
    public UILabel rewardText1;
    public UILabel rewardText2;
    public UILabel rewardText3;

    void Start()
    {
        int numFriends = SocialUser.getNumActiveFriends();
        Debug.Log(numFriends);
        // Places here are 1-based.
        LeaderboardReward reward = LeaderboardReward.getLeaderboardPlace(type, 1);
        Debug.Log(reward.id);
        rewardText1.text = reward.getRewardAmount(numFriends).ToString();
        reward = LeaderboardReward.getLeaderboardPlace(type, 2);
        Debug.Log(reward.id);
        rewardText2.text = reward.getRewardAmount(numFriends).ToString();
        reward = LeaderboardReward.getLeaderboardPlace(type, 3);
        Debug.Log(reward.id);
        rewardText3.text = reward.getRewardAmount(numFriends).ToString();
    }
}
