/*
 * On start, puts the player's high score in the attached label. When the score is zero or less,
 * the label is left blank and the optional title object is hidden.
 */
using UnityEngine;

public class HighScoreText : MonoBehaviour
{
    UILabel highScore;
    public GameObject title;

    void Start()
    {
        highScore = GetComponent<UILabel>();
        PageUpdate();
    }

    void Update()
    {
        
    }

    void PageUpdate()
    {
        int score = Player.getCurrent().getHighScore();
        highScore.text = (score > 0 ? score.ToString() : string.Empty);
        if (title != null)
        {
            title.SetActive(score > 0);
        }
    }
}
