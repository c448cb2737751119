/*
 * Load task that adds the flight scene to the loaded level. It is complete once the scene's
 * SegmentController has added its first segment, so the ship has a path to stand on behind the
 * menu.
 */
using UnityEngine;

public class LoadFlight : LoadTask
{
	private const string SCENE = "Flight";

	public static bool segmentComplete;
	private bool started = false;

	public override void process()
	{
		if (!started)
		{
			segmentComplete = false;
			Application.LoadLevelAdditive(SCENE);
			started = true;
		}
		complete = segmentComplete;
	}
}
