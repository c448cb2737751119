/*
 * One row of the live leaderboard. setUser fills in the name, score and 1-based rank, chooses the
 * own-row or other-row styling, and picks a background by rank. Update shows the user's picture
 * from PictureCache each frame, falling back to the label's original texture when the user has no
 * picture.
 */
using UnityEngine;

public class LeaderboardEntry : MonoBehaviour
{
    public UILabel name;
    public UILabel score;
    public UILabel rankLabel;
    public GameObject myEntry;
    public GameObject otherEntry;
    public GameObject[] backgrounds;
    public UITexture pic;
    Texture defaultTexture;
    int rankNumber;
    SocialUser friend;

    void Start()
    {
        defaultTexture = pic.mainTexture;
    }

    void Update()
    {
        // The texture captured at Start becomes the fallback, or the first non-null one seen
        // later.
        if (defaultTexture == null)
        {
            defaultTexture = pic.mainTexture;
        }

        // Needs setUser to have run first, because friend is read without a null test.
        if (friend.picture.Length > 0)
        {
            // Requests the picture at 100 by 100 every frame and shows whatever the cache holds
            // for it.
            PictureCache.load(friend.picture, 100, 100);
            pic.mainTexture = PictureCache.getPicture(friend.picture);
        }
        else
        {
            pic.mainTexture = defaultTexture;
        }
    }

    public void setUser(int rank, SocialUser user, LeaderboardManager.Type type)
    {
        friend = user;
        name.text = user.firstName;
        score.text = user.getScoreString(type);
        // Ranks are 0-based internally, so rank 0 shows as 1.
        rankLabel.text = (rank + 1).ToString();
        bool isMe = (user.id == "current_user_id");
        myEntry.SetActive(isMe);
        otherEntry.SetActive(!isMe);
        // Each background but the last belongs to one exact rank. The last covers every rank from
        // its index on: with 4 backgrounds, ranks 0 to 2 get their own and rank 3 or higher uses
        // the last.
        for (int i = 0; i < backgrounds.Length - 1; i++)
        {
            backgrounds[i].SetActive(i == rank);
        }
        backgrounds[backgrounds.Length - 1].SetActive(rank >= backgrounds.Length - 1);

    }
}
