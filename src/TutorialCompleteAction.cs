using UnityEngine;

/**
* Triggers an event that will let the player continue in the game when the tutorial is completed.
*/
public class TutorialCompleteAction : MonoBehaviour, ITriggerable 
{
	public void Trigger()
	{
		GameState.tutorialComplete = true;
		Track.instance.tutorialComplete(GameState.tutorial);
	}
}
