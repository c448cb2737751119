/*
 * Counts down from timeLimit seconds and ends the game when the count reaches zero. The remaining
 * fraction is drawn as a bar that blends between two colors and as a whole-second label. While the
 * continue tutorial is enabled, the countdown is frozen and the label hidden. Both exits, close
 * and doContinue, mark the tutorial done before destroying the dialog.
 */
using UnityEngine;

public class ContinueDialog : GenericDialog
{
	private const string CONTINUE_TUTORIAL = "continue_tutorial";
    public float timeLimit = 11;
    private GameSceneController gameController;
	private float timeLeft;
    private bool counting = true;
    public UISprite countdownBar;
    public UILabel countdownLabel;
    public GameObject tutorialContainer;
    public Color barColor1;
    public Color barColor2;
	private bool tutorialEnabled;

    // Use this for initialization
    void Start()
	{
        gameController = GameSceneController.find();
        timeLeft = timeLimit;
		tutorialEnabled = isTutorialEnabled();
		
		tutorialContainer.SetActive(tutorialEnabled);
		if (tutorialEnabled)
		{
			Track.instance.tutorialStart("continue_dialog");
		}
    }
	
	// Update is called once per frame
	void Update()
	{
		Player player = Player.getCurrent();
		// This is rechecked every frame, so the countdown starts as soon as the unlock is recorded
		// or tutorials are switched off.
		tutorialEnabled = isTutorialEnabled();
		
		if (!tutorialEnabled && counting)
		{
			timeLeft -= Time.deltaTime;
		}
		
		
		// The value is clamped so the fraction and label never go negative.
		if (timeLeft < 0)
		{
			timeLeft = 0;
		}

		float frac = timeLeft / timeLimit;
		countdownBar.fillAmount = frac;
		// A frac of 1 gives barColor2 and 0 gives barColor1. For example, 5.5 of 11 seconds left
		// gives half fill, an even color blend and the label 5.
		countdownBar.color = Color.Lerp(barColor1, barColor2, frac);
		countdownLabel.text = Mathf.FloorToInt(timeLeft).ToString();
		countdownLabel.gameObject.SetActive(!tutorialEnabled);

		// A timeout takes the same close path as closing the dialog, which calls endGame with
		// false.
		if (timeLeft <= 0)
		{
            close();
		}
    }

	public override void close()
    {
		completeTutorial();
        gameController.endGame(false);
        base.close();
    }

    public void doContinue()
    {
		completeTutorial();
        gameController.doContinue();
        base.close();
    }

    public void stopCounting()
    {
        counting = false;
    }

	private void completeTutorial()
	{
		// Ensure tutorial won't happen again
		if (tutorialEnabled)
		{
			Track.instance.tutorialComplete("continue_dialog");
			
			Player player = Player.getCurrent();
			player.setUnlock(CONTINUE_TUTORIAL, true);
		}
	}

	private bool isTutorialEnabled()
	{
		Player player = Player.getCurrent();
		// The tutorial is enabled only when its unlock is unset and tutorials are globally on.
		return !player.checkUnlock(CONTINUE_TUTORIAL) && GlobalState.enableTutorials;
	}

	/// <summary>
	/// Returns true only after the cargo, shields and crew tutorials are all complete.
	/// </summary>
	public static bool canContinue()
	{
		Player player = Player.getCurrent();
		return Tutorials.tutorialComplete(player, Tutorials.Hook.cargo)
			&& Tutorials.tutorialComplete(player, Tutorials.Hook.shields)
			&& Tutorials.tutorialComplete(player, Tutorials.Hook.crew);
	}
}
