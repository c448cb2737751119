/*
 * Watches each active job's progress outside preflight and queues a progress toast each time
 * progress passes the next multiple of toastInterval, plus one completion toast when it reaches
 * the job amount. lastToasts keeps the last milestone toasted for each job. The first time a job
 * is seen, checkToast only records a baseline.
 */
using UnityEngine;
using System.Collections.Generic;

public class JobToaster : MonoBehaviour
{
    Dictionary<string, float> lastToasts;
	// Use this for initialization
	void Start () {
	    lastToasts = new Dictionary<string, float>();
	}
	
	// Update is called once per frame
	void Update () {
	    if(!GameState.preflight)
        checkToasts();
	}

    void checkToasts()
    {
        foreach (string jobId in Player.getCurrent().getActiveJobs() )
        {
            checkToast(jobId);
        }
    }

    void checkToast(string jobId)
    {
        Job job = Job.get(jobId);
        Player player = Player.getCurrent();

        if (!lastToasts.ContainsKey(jobId))
        {
            if (job.toastInterval == 0)
            {
                lastToasts[jobId] = 0;
            }
            else
            {
                float currentProg = job.playerGetProgressWithFlight(player);
                // The baseline rounds progress down to a multiple of the interval. For example,
                // progress 23 with interval 10 records 20.
                lastToasts[jobId] = currentProg - currentProg % job.toastInterval;
            }
        }
        else
        {
            float lastToast = lastToasts[jobId];
            float nextToast = lastToast + job.toastInterval;

            float prog = job.playerGetProgressWithFlight(player);

            // Once progress reaches the amount, the completion toast shows once. Storing the
            // amount blocks any repeat.
            if (prog >= job.amount && lastToast < job.amount)
            {
				lastToasts[jobId] = job.amount;
                ProgressToaster.showProgressToast(job.icon, job.descriptionShort, (int)job.amount, (int)job.amount, job.rewardStars);
            }
            else if(job.toastInterval > 0 && prog < job.amount && prog >= nextToast)
            {
                lastToasts[jobId] = Mathf.Min(nextToast, job.amount);
                ProgressToaster.showProgressToast(job.icon, job.descriptionShort, (int)nextToast, (int)job.amount, job.rewardStars);
                Debug.Log("This Was :" + lastToasts[jobId] + " Next is "+(nextToast+ job.toastInterval));
                
            }
        }
    }

    /// <summary>
    /// Sets the same rounded-down baseline as the first check, using Floor instead of modulo.
    /// FlightStart applies it to every active job, so progress made before the flight is not
    /// toasted again.
    /// </summary>
    void resetToast(string jobId)
    {
        Job job = Job.get(jobId);
        Player player = Player.getCurrent();

        if (job.toastInterval == 0)
        {
            lastToasts[jobId] = 0;
            return;
        }

        float currentProgress = job.playerGetProgressWithFlight(player);

        float lastToastCount = Mathf.Floor(currentProgress/job.toastInterval);

        float lastToast = lastToastCount * job.toastInterval;

        lastToasts[jobId] = lastToast;
    }

    void FlightStart()
    {
        foreach (string jobId in Player.getCurrent().getActiveJobs())
        {
            resetToast(jobId);
        }
    }
}
