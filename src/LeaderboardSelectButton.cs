/*
 * Acts as a tab for a LeaderboardWidget. Each frame it shows its highlight when the widget's type
 * matches its own, and a click switches the widget to its type.
 */
using UnityEngine;

public class LeaderboardSelectButton : MonoBehaviour
{
    public LeaderboardWidget leaderboard;
    public LeaderboardManager.Type type;
    public GameObject highlight;
    public GameObject unHighlight;
    void Update()
    {
        highlight.SetActive(type == leaderboard.getType());
        unHighlight.SetActive(type != leaderboard.getType());
    }

    void OnClick()
    {
        leaderboard.setType(type);
    }
}
