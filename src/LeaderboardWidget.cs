/*
 * Displays the sorted leaderboard for the selected type, reusing a pool of row objects. Start
 * creates a leaderboard manager with debug data if none exists. Update moves through three states:
 * not loading, where it either shows the availability message or starts a load; loading, where it
 * polls until ready and then displays; and loaded. Each call to display hides every pooled row,
 * shows the users who qualify, sets the title, resizes the grid and its collider, and scrolls
 * toward the player.
 */
using System.Collections.Generic;
using UnityEngine;

public class LeaderboardWidget : MonoBehaviour
{
    public int visibleEntries = 7;
    public UIGrid grid;
    public GameObject firstPlace;
    public UIScrollView scrollView;
    public LeaderboardEntry entry;
    public GameObject loadingGraphic;
    public UILabel statusMessage;
    public UILabel title;
    public LeaderboardManager.Type type;
    /// <summary>
    /// The pool of created rows. The first one ever made sits under firstPlace and the rest sit in
    /// the grid, and reuse by index keeps that placement.
    /// </summary>
    public List<LeaderboardEntry> entries;
    bool loaded;
    bool loading;
    /// <summary>
    /// Keeps display running every frame until it has completed once, even before the manager is
    /// ready.
    /// </summary>
    bool empty = true;

    void Start()
    {
        entries = new List<LeaderboardEntry>();
        if (GlobalState.leaderboardManager == null)
        {
            LeaderboardManager.create();
            GlobalState.leaderboardManager.setData(new DebugLeaderboardData());
        }

        SocialUser.updateCurrent();
        title.text = string.Empty;
    }

    void Update()
    {
        LeaderboardManager mgr = GlobalState.leaderboardManager;
        if (!loading)
        {
            loadingGraphic.SetActive(false);
            if (!mgr.isAvailable())
            {
                statusMessage.text = mgr.getAvailabilityMessage();
            }
            else
            {
                statusMessage.text = string.Empty;
                // Set before load so the load is requested only once.
                loading = true;
                mgr.load();
            }
        }
        else if (!loaded)
        {
            loaded = mgr.isReady();
            loadingGraphic.SetActive(!loaded);
            if (loaded)
            {
                display();
            }
        }
        if (empty)
        {
            display();
        }
    }

    /// <summary>
    /// Redraws immediately with the pooled rows.
    /// </summary>
    public void setType(LeaderboardManager.Type t)
    {
        type = t;
        display();
    }

    public LeaderboardManager.Type getType()
    {
        return type;
    }

    void display()
    {
        foreach (LeaderboardEntry oldEntry in entries)
        {
            oldEntry.gameObject.SetActive(false);
        }
        List<SocialUser> users = GlobalState.leaderboardManager.getSortedScoreList(type);
        int userCount = users.Count;
        int myRank = 0;
        int shown = 0;
        for (int j = 0; j < userCount; j++)
        {
            int score = users[j].getScore(type);
            string userId = users[j].id;
            // Users with no score are skipped, but the player's own row always shows.
            if (score > 0 || userId == "current_user_id")
            {
                LeaderboardEntry newEntry;
                if (shown < this.entries.Count)
                {
                    newEntry = entries[shown];

                }
                else
                {
                    newEntry = Instantiate(entry) as LeaderboardEntry;
                    if (entries.Count == 0)
                    {
                        newEntry.transform.parent = firstPlace.transform;
                        newEntry.transform.localPosition = Vector3.zero;
                    }
                    else
                    {
                        newEntry.transform.parent = grid.transform;
                    }
                    newEntry.transform.localScale = Vector3.one;
                    this.entries.Add(newEntry);
                }
                newEntry.gameObject.SetActive(true);
                shown++;
                // The rank passed is the index in the full sorted list, so skipped users still
                // count. For example, with A at 50, B at 0 and the player at 0, the player's row
                // shows rank 3.
                newEntry.setUser(j, users[j], type);
                if (users[j].id == "current_user_id")
                {
                    myRank = j;
                }
            }

        }

        switch (type)
        {
            case LeaderboardManager.Type.Distance:
                title.text = Loc.t("leaderboard_distance");
                break;
            case LeaderboardManager.Type.DistanceWeekly:
                title.text = Loc.t("leaderboard_distance_weekly");
                break;
            case LeaderboardManager.Type.Score:
                title.text = Loc.t("leaderboard_score");
                break;
            case LeaderboardManager.Type.ScoreWeekly:
                title.text = Loc.t("leaderboard_score_weekly");
                break;
        }
        // The cell size comes from the row prefab, not from the spawned rows.
        UIWidget entryWidget = entry.GetComponent<UIWidget>();
        grid.cellHeight = entryWidget.height;
        grid.cellWidth = entryWidget.width;
        grid.Reposition();
        BoxCollider background = grid.collider as BoxCollider;
        // The collider covers shown minus 1 rows because the first row sits outside the grid. Its
        // center is half that height below the origin: with rows 80 high and 5 shown, the size is
        // 320 and the center y is -160.
        background.center = new Vector3(1, entryWidget.height * (shown - 1) / -2, 0);
        background.size = new Vector3(entryWidget.width, entryWidget.height * (shown - 1), 1);

        scrollView.ResetPosition();
        // Scrolls only when the player is below the visible rows. The target place is capped at
        // userCount minus half the visible count, and the view moves (place - 4) rows. For
        // example, with 7 visible, rank index 10 and 12 users, the place is min(10, 9) = 9, so the
        // view moves 5 rows.
        if (myRank > visibleEntries)
        {
            int place = System.Math.Min(myRank, userCount - (visibleEntries / 2));
            scrollView.MoveRelative(new Vector3(0, (place - 4) * entryWidget.height, 0));
        }
        empty = false;
    }
}
