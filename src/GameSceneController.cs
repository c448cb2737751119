/*
 * The root of the flight scene. It holds the scene's parts, the lane layout, and the run's course:
 * doStart ends the preflight, makes the HUD the panel that dialogs open on and sends FlightStart
 * to everything in the scene; when the ship has no health left it is disabled (ShipDisabled), and
 * after a moment the continue dialog is offered (or the run ends); doContinue brings the ship back
 * (ShipRestored); endGame ends the run and loads the score screen. pause stops time for as long
 * as it is called every frame (as the pause menu does); unpause, or a frame without it, restarts
 * time.
 */
using UnityEngine;

public class GameSceneController : MonoBehaviour
{
	private const string SCORE_SCENE = "ScoreMenu";

	public PlayerController player;
	public SectorController sectorController;
	public MissionController missionController;
	public SegmentController segmentController;
	public BackgroundController backgroundController;
	public ObstacleScheduler obstacleScheduler;
	public GameObject hud;
	public ContinueDialog continueDialog;
	public int laneCount = 3;
	public float laneSpacing = 4f;
	public float endDelay = 1.5f;

	private static GameSceneController instance;
	private LaneLayout layout;
	private bool started;
	private bool paused;
	private bool pauseHeld;
	private bool ending;
	private bool ended;
	private float disabledTime;

	public static GameSceneController find()
	{
		return instance ? instance : null;
	}

	private void Awake()
	{
		instance = this;
		layout = new LaneLayout(laneCount, laneSpacing);
		GameState.preflight = true;
		GameState.tutorial = GlobalState.enableTutorials ? Player.getCurrent().nextTutorial() : string.Empty;
	}

	private void Update()
	{
		if (paused && !pauseHeld)
		{
			unpause();
		}
		pauseHeld = false;
		if (!started || ending)
		{
			return;
		}
		if (GameState.alive && GameState.health <= 0f)
		{
			GameState.alive = false;
			disabledTime = 0f;
			player.BroadcastMessage("ShipDisabled", SendMessageOptions.DontRequireReceiver);
		}
		if (!GameState.alive)
		{
			disabledTime += Time.deltaTime;
			if (disabledTime >= endDelay)
			{
				ending = true;
				if (continueDialog != null && ContinueDialog.canContinue())
				{
					GenericDialog.show(Instantiate(continueDialog) as ContinueDialog);
				}
				else
				{
					endGame(false);
				}
			}
		}
	}

	public LaneLayout getCurrentLayout()
	{
		return layout;
	}

	public void doStart()
	{
		started = true;
		GameState.preflight = false;
		TouchControls.swipeEnabled = true;
		TouchControls.forceLane = false;
		Weapon.shootingEnabled = true;
		MenuCamera.startFlight();
		Track.instance.flightStart(GameState.tutorial);
		if (hud != null)
		{
			hud.tag = GameHUD.UI_ROOT_TAG;
		}
		BroadcastMessage("FlightStart", SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// Ends the run, whether the player quit it or the ship was lost, and shows its score.
	/// </summary>
	public void endGame(bool quit)
	{
		if (ended)
		{
			return;
		}
		ended = true;
		Debug.Log("Run ended " + (quit ? "by the player" : "with the ship lost") + " at " + (int)GameState.distance);
		GameState.alive = false;
		unpause();
		Application.LoadLevel(SCORE_SCENE);
	}

	public void doContinue()
	{
		ending = false;
		disabledTime = 0f;
		GameState.alive = true;
		player.BroadcastMessage("ShipRestored", SendMessageOptions.DontRequireReceiver);
	}

	public bool isPaused()
	{
		return paused;
	}

	public void pause()
	{
		paused = true;
		pauseHeld = true;
		Time.timeScale = 0f;
	}

	public void unpause()
	{
		paused = false;
		Time.timeScale = 1f;
	}
}
