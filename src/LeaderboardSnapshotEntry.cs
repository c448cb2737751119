/*
 * One row of a past week's leaderboard snapshot. setUser resolves the id to a known social user,
 * to the current user for the special current-user id, or otherwise shows the raw id as the name.
 * It then fills the score from the snapshot and the weekly-score reward for this row's place.
 * Update shows the user's picture like the live leaderboard row, but falls back to the default
 * texture when no user was resolved.
 */
using UnityEngine;

public class LeaderboardSnapshotEntry : MonoBehaviour
{
    public UILabel name;
    public UILabel score;
    public UILabel rewardText;
    public GameObject myEntry;
    public GameObject otherEntry;
    public UITexture pic;
    Texture defaultTexture;
    int rankNumber;
    SocialUser friend;
    /// <summary>
    /// A 1-based leaderboard place used only to look up this row's reward.
    /// </summary>
    public int place = 1;

    void Start()
    {
        defaultTexture = pic.mainTexture;
    }

    void Update()
    {
        if (defaultTexture == null)
        {
            defaultTexture = pic.mainTexture;
        }

        // The null test covers ids that match neither a known user nor the current user.
        if (friend != null && friend.picture.Length > 0)
        {
            PictureCache.load(friend.picture, 100, 100);
            pic.mainTexture = PictureCache.getPicture(friend.picture);
        }
        else
        {
            pic.mainTexture = defaultTexture;
        }
    }

    public void setUser(string id, LeaderboardSnapshot snapshot)
    {
        Debug.Log("setup for " + id);
        // A known social user with this id is preferred over the special current-user id.
        if (SocialUser.exists(id))
        {
            friend = SocialUser.get(id);
        }
        else if (id == "current_user_id")
        {
            friend = SocialUser.getCurrent();
        }
        if (friend != null)
        {
            name.text = friend.firstName;
        }
        else
        {
            name.text = id;
        }
        int scoreNum = snapshot.getScore(id);
        score.text = scoreNum.ToString();
        bool isMe = (id == "current_user_id");
        myEntry.SetActive(isMe);
        otherEntry.SetActive(!isMe);
        // The reward always comes from the weekly score leaderboard, scaled by the snapshot's
        // friend count.
        LeaderboardReward reward = LeaderboardReward.getLeaderboardPlace(LeaderboardManager.Type.ScoreWeekly, place);
        rewardText.text = reward.getRewardAmount(snapshot.getNumFriends()).ToString();
    }
}
