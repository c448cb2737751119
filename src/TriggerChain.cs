/*
 * A step of an event chain (a sequence along the path, the roll-out of a score screen page). When
 * the step is executed it sends its message (Trigger, CountUp, Activate ...) to its target and its
 * children, waits its delay and executes the next step; a step that is not active passes straight
 * on. A path trigger that the ship passes starts the chain at its step (Trigger), once. Skipping
 * finishes the chain at once: each active step tells its target to Skip to its final state.
 */
using UnityEngine;

public class TriggerChain : MonoBehaviour, ITriggerable
{
	public GameObject target;
	public string message = "Trigger";
	public float delay;
	public TriggerChain nextStep;
	public bool stepActive = true;
	public bool triggered;

	private bool waiting;
	private float timeLeft;

	void Update()
	{
		if (waiting)
		{
			timeLeft -= Time.deltaTime;
			if (timeLeft <= 0f)
			{
				waiting = false;
				next();
			}
		}
	}

	public void Trigger()
	{
		if (!triggered)
		{
			ExecuteStep();
		}
	}

	public void ExecuteStep()
	{
		triggered = true;
		if (stepActive)
		{
			getTarget().BroadcastMessage(message, SendMessageOptions.DontRequireReceiver);
			timeLeft = delay;
			waiting = true;
		}
		else
		{
			next();
		}
	}

	public void SkipStep()
	{
		triggered = true;
		waiting = false;
		if (stepActive)
		{
			getTarget().BroadcastMessage("Skip", SendMessageOptions.DontRequireReceiver);
		}
		if (nextStep != null)
		{
			nextStep.SkipStep();
		}
	}

	private void next()
	{
		if (nextStep != null)
		{
			nextStep.ExecuteStep();
		}
	}

	private GameObject getTarget()
	{
		return target != null ? target : gameObject;
	}
}
