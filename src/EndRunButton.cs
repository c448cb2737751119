/*
 * On click, records the end of the flight for tracking and ends the game through the scene
 * controller with true.
 */
using UnityEngine;

public class EndRunButton : MonoBehaviour 
{
	void OnClick()
	{
        Track.instance.flightEnd();
        GameSceneController controller = GameSceneController.find();
        controller.endGame(true);
    }
}
