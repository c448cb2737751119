using System;
using System.Collections.Generic;
using UnityEngine;

public class GameSceneController : MonoBehaviour
{
	public static GameSceneController find() { throw new NotImplementedException(); }
	public PlayerController player;
	public SectorController sectorController;
	public MissionController missionController;
	public SegmentController segmentController;
	public BackgroundController backgroundController;
	public ObstacleScheduler obstacleScheduler;
	public LaneLayout getCurrentLayout() { throw new NotImplementedException(); }
	public void doStart() { }
	public void endGame(bool quit) { }
	public void doContinue() { }
	public bool isPaused() { throw new NotImplementedException(); }
	public void pause() { }
	public void unpause() { }
}
