/*
 * Skip control for one job slot, bound by JobBar through setJob. A click looks up the slot's
 * active job and its premium skip cost. If Economy.impulseCheckPremium approves, it skips the job,
 * recomputes the score multiplier, awards the bar's stars and advances skipChain.
 */
using UnityEngine;

public class SkipJobButton : MonoBehaviour
{
    int jobNumber;
    JobBar jobBar;
    public TriggerChain skipChain;
    public OkDialog impulseBuyDialog;

    public void setJob(JobBar bar, int jobNum)
    {
        jobNumber = jobNum;
        jobBar = bar;
    }

    void OnClick()
    {
        Player player = Player.getCurrent();
        Job currentJob = Job.get(player.getActiveJobs()[jobNumber]);
        int cost = currentJob.playerSkipCost(player);
        if (Economy.impulseCheckPremium(player, cost))
        {
            currentJob.playerSkip(player);
            Multiplier.playerUpdateMutliplier(player, Multiplier.Type.Score);
            jobBar.onBarComplete();
            skipChain.ExecuteStep();
        }
    }
}
