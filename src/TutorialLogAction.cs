using UnityEngine;

/**
 * A tutorial log has been reached in a mission.
 */
public class TutorialLogAction : MonoBehaviour 
{
	/**
	 * The action string to use in the object.
	 */
	public string action;

	/**
	 * The tutorial log only happens once.
	 */
	private bool doOnce = true;

	/**
	 * Triggers the event to log the tutorial.
	 */
	public void Trigger()
	{
		if(doOnce)
		{
			Track.instance.tutorialComplete(action);
			doOnce = false;
		}
	}
}
