/*
 * Shows one of the current player's active jobs, chosen by slot index jobNumber, as a name, count,
 * reward stars, icon and Fillbar. currentJob is the job on display, and countingJob is the job
 * whose stars are awarded when the Fillbar reports a full fill through onBarComplete. Awake and
 * Start set up the bar. CountUp animates from the stored progress to the player's present
 * progress. Activate slides in a newly assigned job, Deactivate slides out a replaced one, and
 * Skip jumps straight to the slot's current state.
 */
using UnityEngine;

public class JobBar : MonoBehaviour
{
    /// <summary>
    /// Empty means no job is shown and the container is hidden.
    /// </summary>
    string currentJob = string.Empty;
    public float newJobTimer = 2.0f;
    public int jobNumber;
    public UILabel nameText;
    public UILabel barText;
    public UILabel costText;
    public Fillbar progressBar;
    public GameObject container;
    public GridProgressBar stars;
    public UISprite icon;
    /// <summary>
    /// Progress as a fraction of the job, where 1 is complete.
    /// </summary>
    float currentProgress;
    /// <summary>
    /// Can lag behind currentJob so a just-completed job still receives its stars when the bar
    /// fills.
    /// </summary>
    string countingJob;
    float countdown;
    public ShowMeButton showMeButton;
    public SkipJobButton skipButton;
    /// <summary>
    /// Selects flight-inclusive progress and keeps single-run jobs from resetting to zero in Awake.
    /// </summary>
    public bool includeFlightProgress;
    public Transform starStart;
    public Transform starTarget;
    public FlyUp flyUp;
    public MultiplierBar scoreMultiplier;
    public AudioClip jobCompleteSound;
    public bool showButtons = true;
    public TweenPosition tween;

    void Awake()
    {
        Player player = Player.getCurrent();
        if (Job.playerHasJobNumber(player, jobNumber))
        {
            Job job = Job.playerGetJobNumber(player, jobNumber);
            currentJob = getJobId();
            countingJob = currentJob;
            currentProgress = getProgress();
            // Without flight progress, single-run jobs start the bar empty so CountUp can animate
            // the run's progress from zero.
            if (job.singleRun && !includeFlightProgress)
            {
                currentProgress = 0;
            }
            progressBar.setStart(currentProgress);
        }
        else
        {
            progressBar.setStart(0);
            currentJob = string.Empty;
        }
        // Gives the skip button this bar and slot so its click can trigger onBarComplete here.
        skipButton.setJob(this, jobNumber);
    }

    void Start()
    {
        Player player = Player.getCurrent();
        if (currentJob == string.Empty)
        {
            container.SetActive(false);
        }
        else
        {
            show(currentProgress, currentJob);
            progressBar.setStart(currentProgress);
        }
        // Registered after setStart, so setting the initial position never triggers a reward.
        progressBar.setOnFill(onBarComplete);
    }

    void CountUp()
    {
        Player player = Player.getCurrent();
        Debug.Log("Counting Up: " + currentJob);
        if (currentJob != string.Empty)
        {
            countingJob = currentJob;
            // A bar left full by a previous fill restarts from empty.
            if (currentProgress >= 1f)
            {
                currentProgress = 0;
            }
            progressBar.setStart(currentProgress);
            // A different job in the slot means the shown job was completed, so the bar fills to 1
            // and countingJob still names the old job. For example, stored 0.4 becomes a fill from
            // 0.4 to 1, which crosses 1 and rewards the old job. If the job is unchanged and now
            // at 0.7, the bar fills from 0.4 to 0.7 and no reward fires.
            if (currentJob != getJobId())
            {
                currentProgress = 1;
            }
            else
            {
                currentProgress = getProgress();
            }
            show(currentProgress, currentJob);
            progressBar.setEnd(currentProgress);
            progressBar.doFill();
        }
    }

    void Activate()
    {
        Player player = Player.getCurrent();
        
        if (Job.playerHasJobNumber(player, jobNumber))
        {
            // Acts only when the slot holds a different job from the one shown. The bar jumps to
            // the new job's progress without animating, and the container slides in from x 1500.
            if (currentJob != getJobId())
            {
                currentJob = getJobId();
                currentProgress = getProgress();
                show(currentProgress, currentJob);
                progressBar.setStart(currentProgress);
                progressBar.stopFill();
                tween.from = new Vector3(1500, 0f, 0f);
                tween.to = Vector3.zero;
                tween.Reset();
                tween.PlayForward();
                countingJob = currentJob;
            }
        }
        else
        {
            container.SetActive(false);
        }
    }

    void Deactivate()
    {
        Player player = Player.getCurrent();
        // Acts only when a job is shown and the slot no longer holds it. It clears the state and
        // slides the container out to x -1500.
        if (currentJob != string.Empty && currentJob != getJobId())
        {
            currentJob = string.Empty;
            currentProgress = 0;
            tween.from = Vector3.zero;
            tween.to = new Vector3(-1500, 0f, 0f);
            tween.Reset();
            tween.PlayForward();
        }
    }

    void Skip()
    {
        Player player = Player.getCurrent();
        if (Job.playerHasJobNumber(player, jobNumber))
        {
            currentJob = getJobId();
            currentProgress = getProgress();
            // Zeroing both ends of the tween and the container position cancels any slide, so the
            // job appears in place at once.
            tween.to = Vector3.zero;
            tween.from = Vector3.zero;
            tween.Reset();
            container.transform.localPosition = Vector3.zero;

            show(currentProgress, currentJob);
        }
        else
        {
            container.SetActive(false);
        }
    }

    /// <summary>
    /// Plays the completion sound, flies a star from starStart to starTarget under the same parent,
    /// and adds countingJob's reward stars to the score multiplier. It also hides both action
    /// buttons. SkipJobButton calls it directly after a skip.
    /// </summary>
    public void onBarComplete()
    {
        GameAudio.playEffect(jobCompleteSound);
        FlyUp flyingStar = Instantiate(flyUp) as FlyUp;
        flyingStar.transform.parent = transform.parent;
        flyingStar.transform.localScale = Vector3.one;
        flyingStar.start = starStart.position;
        flyingStar.end = starTarget.position;
        Job job = Job.get(countingJob);
        Debug.Log("Rewarding stars for " + job.name + " - " + job.description);
        scoreMultiplier.addStar(job.rewardStars);
        showMeButton.gameObject.SetActive(false);
        skipButton.gameObject.SetActive(false);
    }

    void show(float progress, string jobId)
    {
        container.SetActive(true);
        Player player = Player.getCurrent();
        Job job = Job.get(jobId);
        nameText.text = job.name;
        // Progress 0.46 on a job of amount 250 shows "115 / 250", with the count rounded down.
        barText.text = Mathf.Floor(progress * job.amount).ToString("N0") + " / " + job.amount.ToString("N0");
        stars.setProgress(job.rewardStars);
        // True only when this job is still the one assigned to the slot.
        bool active = jobId == player.getActiveJobs()[jobNumber];
        skipButton.gameObject.SetActive(false);
        showMeButton.gameObject.SetActive(false);
        icon.spriteName = job.icon;
        bool introComplete = Tutorials.isIntroComplete(player);
        // Buttons appear only while the shown job is the slot's current job. A positive skip cost
        // shows the skip button; otherwise a show-me destination appears, but only after the intro
        // tutorial. Both also require showButtons.
        if (currentJob == getJobId())
        {
            int skipCost = job.playerSkipCost(player);
            if (skipCost > 0)
            {
                costText.text = skipCost.ToString();
                skipButton.gameObject.SetActive(showButtons && active);
            }
            else if (job.showMeMenu.Length > 0 && introComplete)
            {
                showMeButton.destination = job.showMeMenu;
                showMeButton.gameObject.SetActive(showButtons && active);
            }
        }
    }

    /// <summary>
    /// Reads progress for the slot's current job, not for currentJob.
    /// </summary>
    float getProgress()
    {
        Player player = Player.getCurrent();
        Job job = Job.get(getJobId());
        float progress = 0f;
        if (includeFlightProgress)
        {
            progress = job.playerGetProgressWithFlightPercent(player);
        }
        else
        {
            progress = job.playerGetProgressPercent(player);
        }
        return progress;
    }

    string getJobId()
    {
        Player player = Player.getCurrent();
        return player.getActiveJobs()[jobNumber];
    }
}
