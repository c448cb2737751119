/*
 * The player's ship rig in the flight scene: it follows the master path that the ship travels,
 * moves on to the next one when the path is complete, records the distance flown and where the
 * ship is, and holds the rig's parts (camera, ship, controls, weapon, movement, afterburner).
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
	public static Vector3 lastRecordedLocation;
	public GameCamera gameCamera;
	public SpaceshipController spaceship;
	public PathFollower pathFollower;
	public TouchControls controls;
	public Weapon weapon;
	public SpaceshipMovement movement;
	public Afterburner afterburner;

	private void Update()
	{
		MasterPath traveling = GameSceneController.find().segmentController.getTravelingPath();
		if (pathFollower.masterPath != traveling)
		{
			follow(traveling);
		}
		if (!GameState.preflight)
		{
			GameState.distance = traveling.getEndDistance() - traveling.getLength() + traveling.getDistance();
		}
		lastRecordedLocation = spaceship.transform.position;
	}

	private void PathComplete()
	{
		GameSceneController gs = GameSceneController.find();
		SegmentController segments = gs.segmentController;
		if (segments.getTravelingPath() != segments.getGeneratingPath())
		{
			segments.CompletePath();
			follow(segments.getTravelingPath());
			gs.backgroundController.loadBackground();
		}
	}

	private void follow(MasterPath path)
	{
		pathFollower.masterPath = path;
		pathFollower.setPath(path.getPath());
	}

	public LaneLayout getLanes()
	{
		return GameSceneController.find().getCurrentLayout();
	}
}
