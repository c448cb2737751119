/*
 * Builders of the flight scene and of the segment scenes, standing in for the Unity scenes: they
 * make the objects the scenes held, with the components and inspector values the scripts expect.
 * The flight scene is the root GameSceneController with the player's ship rig, the sector, mission
 * and segment controllers, the backdrop, the obstacle scheduler, the prefab list and the HUD
 * (the UI base panel once the flight starts): the run's texts and messages, health, the cargo
 * hold, the job toaster, the energy bar and the crew bar, those that events may hide marked with their toggle.
 * Each row of the segment table gets a scene of its own name: a LevelSegment with a straight
 * Spline path and a GeneratorConfig, and on some the events a designer placed along the path
 * (cargo delivery and loss, an enemy with its escape and a mine, the gate's scripted events and
 * chain, the cargo lesson, the tutorials' end). The ship and what lies on the path have box colliders: one lane's size, or across the
 * path for the triggers spanned over it. Prefabs (the master path, obstacles, pickups, powerups,
 * crates, shots, dialogs, HUD entries) are made once after each engine reset.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
	public const string FLIGHT = "Flight";
	const string START_SEGMENT = "seg_start";
	const string DEFAULT_SEGMENT = "seg_open";
	const float SEGMENT_LENGTH = 200f;
	const int SEGMENT_NODES = 5;

	static GameObject prefabMarker;
	static MasterPath masterPathPrefab;
	static Obstacle asteroidPrefab, coinPrefab, cratePrefab;
	static Obstacle[] powerupPrefabs;
	static Projectile shotPrefab, superShotPrefab;
	static Effect mineBlastPrefab;
	static PauseMenu pauseMenuPrefab;
	static ContinueDialog continueDialogPrefab;
	static OkDialog okDialogPrefab;
	static ImpulseBuyDialog impulseBuyDialogPrefab;
	static RateUsDialog rateUsDialogPrefab;
	static GameObject hitTextPrefab;
	static CargoInventorySlot cargoSlotPrefab;
	static HUDCrewEntry crewEntryPrefab;
	const int ENERGY_TICKS = 10;
	// the depth of a collider in one lane, and the width and height of a trigger across all of the path
	const float IN_LANE = 2f;
	const float ACROSS_PATH = 24f;

	public static void registerFlight()
	{
		Engine.registerScene(FLIGHT, buildFlight);
		TextAsset table = Resources.Load("Data/segment", typeof(TextAsset)) as TextAsset;
		JSONObject rows = new JSONObject(table.text);
		foreach (string key in rows.keys)
		{
			string scene = rows[key]["scene"].str;
			bool start = key == START_SEGMENT;
			Engine.registerScene(scene, () => buildSegment(scene, start));
		}
	}

	static void buildFlight()
	{
		makePrefabs();
		GameObject root = new GameObject("GameScene");
		root.SetActive(false);
		GameSceneController gs = root.AddComponent<GameSceneController>();
		gs.player = buildPlayer(root);
		gs.sectorController = node(root, "Sectors").AddComponent<SectorController>();
		gs.missionController = node(root, "Missions").AddComponent<MissionController>();

		SegmentController segments = node(root, "Segments").AddComponent<SegmentController>();
		segments.masterPathPrefab = masterPathPrefab;
		segments.startSegments = new string[] { START_SEGMENT };
		segments.defaultSegment = DEFAULT_SEGMENT;
		gs.segmentController = segments;

		GameObject backdrop = node(root, "Backdrop");
		gs.backgroundController = backdrop.AddComponent<BackgroundController>();
		Background background = backdrop.AddComponent<Background>();
		background.backgroundCamera = node(backdrop, "BackgroundCamera");
		background.backgroundCamera.AddComponent<Camera>();
		background.preflightRotation = new Vector3(0f, 2f, 0f);

		gs.obstacleScheduler = node(root, "Scheduler").AddComponent<ObstacleScheduler>();
		gs.obstacleScheduler.obstacles = new ScheduledObstacle[0];

		PrefabDefines defines = node(root, "PrefabDefines").AddComponent<PrefabDefines>();
		defines.okDialog = okDialogPrefab;
		defines.impulseBuyDialog = impulseBuyDialogPrefab;
		defines.rateUsDialog = rateUsDialogPrefab;
		defines.powerups = powerupPrefabs;

		gs.hud = buildHud(root);
		gs.continueDialog = continueDialogPrefab;
		root.SetActive(true);
	}

	// The ship rig: the path follower on the root, the camera behind, the controls that move the
	// ship across the lanes, and the ship with its movement, weapon and afterburner.
	static PlayerController buildPlayer(GameObject root)
	{
		GameObject rig = node(root, "Player");
		PlayerController player = rig.AddComponent<PlayerController>();
		player.pathFollower = rig.AddComponent<PathFollower>();
		player.pathFollower.notifyPath = true;
		player.pathFollower.noCleanup = true;
		player.pathFollower.accelerator = rig.AddComponent<PlayerAccelerator>();

		GameObject cameraRig = node(rig, "GameCamera");
		player.gameCamera = cameraRig.AddComponent<GameCamera>();
		GameObject lens = node(cameraRig, "Camera");
		player.gameCamera.theCamera = lens.AddComponent<Camera>();
		lens.AddComponent<Shake>();
		node(lens, "Tunnel").AddComponent<HyperspaceTunnel>();
		cameraRig.transform.localPosition = new Vector3(0f, 3f, -12f);

		GameObject controls = node(rig, "Controls");
		player.controls = controls.AddComponent<TouchControls>();
		player.controls.gameCamera = player.gameCamera;
		player.controls.sensitivity = 30f;

		GameObject ship = node(controls, "Spaceship");
		ship.tag = "SpaceshipController";
		box(ship, IN_LANE);
		player.spaceship = ship.AddComponent<SpaceshipController>();
		player.movement = ship.AddComponent<SpaceshipMovement>();
		player.afterburner = ship.AddComponent<Afterburner>();
		player.weapon = ship.AddComponent<Weapon>();
		player.weapon.projectile = shotPrefab;
		player.weapon.superProjectile = superShotPrefab;
		player.weapon.projectiles = new Projectile[] { shotPrefab };
		player.weapon.projectileLevels = new float[] { float.MaxValue };
		player.weapon.firingTarget = node(controls, "FiringTarget");
		player.weapon.firingTarget.transform.localPosition = new Vector3(0f, 0f, 40f);

		GameObject lines = node(rig, "SpeedLines");
		SpeedToggle toggle = lines.AddComponent<SpeedToggle>();
		toggle.objects = new GameObject[] { node(lines, "Lines") };
		toggle.speeds = new float[] { 0f };
		return player;
	}

	// The HUD; it becomes the UI base panel that dialogs open on when the flight starts.
	static GameObject buildHud(GameObject root)
	{
		GameObject hud = node(root, "HUD");
		hud.AddComponent<GameHUD>();
		label(hud, "Distance").gameObject.AddComponent<DistanceText>();
		label(hud, "Score").gameObject.AddComponent<ScoreText>();
		label(hud, "Coins").gameObject.AddComponent<CoinText>();
		label(hud, "Multiplier").gameObject.AddComponent<ScoreMultiplierText>();
		label(hud, "Message").gameObject.AddComponent<Message>();
		node(hud, "Widgets").AddComponent<HUDWidgetHolder>();
		label(hud, "Warning").gameObject.AddComponent<WarningText>();
		SectorMessage sector = node(hud, "Sector").AddComponent<SectorMessage>();
		sector.zoneName = label(sector.gameObject, "Zone");
		sector.galaxyNumber = label(sector.gameObject, "Galaxy");

		HealthBar health = node(hud, "Health").AddComponent<HealthBar>();
		health.healthText = label(health.gameObject, "Text");
		health.finalFantasyText = hitTextPrefab;
		health.damageEffect = node(health.gameObject, "Knock");
		health.damageEffect.AddComponent<TweenPosition>().to = new Vector3(0f, -10f, 0f);

		GameObject left = node(hud, "Left");
		GameObject right = node(hud, "Right");
		GameObject pause = node(right, "Pause");
		pause.AddComponent<PauseButton>().pauseMenu = pauseMenuPrefab;
		pause.AddComponent<LeftyMode>().oppositeSide = left.transform;

		UILabel fps = label(hud, "FPS");
		fps.gameObject.AddComponent<HUDFPS>().text = fps;
		UILabel touches = label(hud, "TouchDebug");
		touches.gameObject.AddComponent<TouchDebugLog>().text = touches;
		node(hud, "PlayerMarker").AddComponent<FollowPlayer>();
		GameObject intro = node(hud, "Intro");
		intro.AddComponent<FlightStartTween>().tween = intro.AddComponent<UIPlayTween>();
		TweenPosition slide = intro.AddComponent<TweenPosition>();
		slide.from = new Vector3(0f, 200f, 0f);

		buildCargoHold(hud);
		buildToaster(hud);
		EnergyBar energy = toggled(hud, "Energy", "energy").AddComponent<EnergyBar>();
		energy.grid = node(energy.gameObject, "Ticks").AddComponent<UIGrid>();
		energy.grid.cellWidth = 20f;
		for (int i = 0; i < ENERGY_TICKS; i++)
		{
			node(energy.grid.gameObject, "Tick" + i).AddComponent<UISprite>();
		}
		HUDCrewBar crew = toggled(hud, "Crew", "crew").AddComponent<HUDCrewBar>();
		crew.entry = crewEntryPrefab;
		crew.grid = node(crew.gameObject, "Grid").AddComponent<UIGrid>();
		crew.grid.arrangement = UIGrid.Arrangement.Vertical;
		crew.grid.cellHeight = 90f;
		return hud;
	}

	// The hold: a slot is made for each crate room at the flight start and laid out in two columns
	// from the sample crates; the widget beside it counts the crates.
	static void buildCargoHold(GameObject hud)
	{
		GameObject hold = toggled(hud, "Cargo", "cargo");
		CargoHolder holder = hold.AddComponent<CargoHolder>();
		holder.sampleCrate1 = node(hold, "Sample1");
		holder.sampleCrate1.transform.localPosition = new Vector3(300f, -200f, 0f);
		holder.sampleCrate2 = node(hold, "Sample2");
		holder.sampleCrate2.transform.localPosition = new Vector3(360f, -200f, 0f);
		holder.sampleCrate3 = node(hold, "Sample3");
		holder.sampleCrate3.transform.localPosition = new Vector3(300f, -260f, 0f);
		holder.inventorySlot = cargoSlotPrefab;
		CargoWidget widget = hold.AddComponent<CargoWidget>();
		widget.cargoAmount = label(hold, "Amount");
		widget.slidingBackground = node(hold, "Background");
	}

	// The toaster that slides in with the progress of the active jobs during the run.
	static void buildToaster(GameObject hud)
	{
		GameObject go = node(hud, "Toaster");
		ProgressToaster toaster = go.AddComponent<ProgressToaster>();
		toaster.messageText = label(go, "Message");
		toaster.progressText = label(go, "Progress");
		toaster.iconSprite = node(go, "Icon").AddComponent<UISprite>();
		toaster.bar = node(go, "Bar").AddComponent<UISprite>();
		GameObject stars = node(go, "Stars");
		stars.AddComponent<UIGrid>();
		for (int i = 0; i < 3; i++)
		{
			node(stars, "Star" + i).AddComponent<UISprite>();
		}
		toaster.stars = stars.AddComponent<GridProgressBar>();
		toaster.tweens = new UITweener[] { go.AddComponent<TweenPosition>() };
		go.AddComponent<JobToaster>();
	}

	// A HUD part that ToggleHUDAction can hide and show by its toggle name.
	static GameObject toggled(GameObject hud, string name, string toggleName)
	{
		GameObject go = node(hud, name);
		go.AddComponent<ToggledHUDElement>().toggleName = toggleName;
		return go;
	}

	// A segment: a straight path of SEGMENT_LENGTH with its generator config, one obstacle set per
	// sector, each denser than the one before. The start segment keeps the middle lane safe.
	static void buildSegment(string scene, bool start)
	{
		makePrefabs();
		GameObject root = new GameObject(scene);
		root.SetActive(false);
		LevelSegment segment = root.AddComponent<LevelSegment>();
		GameObject path = node(root, "Path");
		segment.path = path.AddComponent<Spline>();
		for (int i = 0; i < SEGMENT_NODES; i++)
		{
			GameObject n = segment.path.AddSplineNode();
			n.transform.localPosition = new Vector3(0f, 0f, i * SEGMENT_LENGTH / (SEGMENT_NODES - 1));
		}
		GeneratorConfig conf = path.AddComponent<GeneratorConfig>();
		conf.rotations = segment.rotations;
		conf.fixSafeLane = start;
		conf.fixedSafeLaneNumber = 0;
		conf.obstacleSets = new ObstacleSet[4];
		for (int i = 0; i < conf.obstacleSets.Length; i++)
		{
			ObstacleSet set = new ObstacleSet();
			set.obstacles = new Obstacle[] { asteroidPrefab };
			set.scorePickups = new Obstacle[] { coinPrefab };
			set.cargoCrates = new Obstacle[] { cratePrefab };
			set.fillChance = 0.15f + 0.05f * i;
			conf.obstacleSets[i] = set;
		}
		segment.generatorConfig = conf;
		placeEvents(scene, root);
		root.SetActive(true);
	}

	// The events placed along a segment's path, each at its distance from the segment's start.
	static void placeEvents(string scene, GameObject root)
	{
		switch (scene)
		{
		case "Segment_Open":
			pathTrigger(root, "CargoDelivery", 150f).AddComponent<DeliverCargoAction>();
			break;
		case "Segment_Asteroids":
			// the trigger sends a crate back onto the path ahead of the ship
			GameObject lost = at(root, "LostCargo", 120f);
			lost.AddComponent<RemoveCargoAction>();
			pathTrigger(root, "CargoLoss", 100f).GetComponent<ActionTrigger>().triggerable = lost;
			break;
		case "Segment_Debris":
			GameObject enemy = at(root, "Enemy", 180f);
			enemy.AddComponent<Obstacle>();
			box(enemy, IN_LANE);
			enemy.AddComponent<Destructable>();
			enemy.AddComponent<PathFollower>().moving = false;
			enemy.AddComponent<EnemyShip>();
			EnemyEscapeAction escape = pathTrigger(root, "EnemyEscape", 120f).AddComponent<EnemyEscapeAction>();
			escape.escapePath = node(root, "EscapePath").AddComponent<Spline>();
			escape.escapePath.AddSplineNode().transform.localPosition = new Vector3(0f, 0f, 180f);
			escape.escapePath.AddSplineNode().transform.localPosition = new Vector3(0f, 30f, 190f);
			GameObject mine = pathTrigger(root, "Mine", 60f);
			mine.GetComponent<BoxCollider>().size = Vector3.one * IN_LANE;
			mine.AddComponent<ProxyMine>().explosion = mineBlastPrefab;
			break;
		case "Segment_Gates":
			placeGateEvents(root);
			break;
		case "Segment_CargoLesson":
			// the cargo lesson: a crate in the middle lane, then a delivery point
			Transform crate = (UnityEngine.Object.Instantiate(cratePrefab) as Obstacle).transform;
			crate.parent = root.transform;
			crate.localPosition = new Vector3(0f, 0f, 40f);
			pathTrigger(root, "CargoDelivery", 100f).AddComponent<DeliverCargoAction>();
			break;
		case "Segment_TutorialEnd":
			pathTrigger(root, "TutorialComplete", 150f).AddComponent<TutorialCompleteAction>();
			break;
		}
	}

	// The gate: entering it shows a message, the zone's name and a line from the captain, fires
	// the afterburner, hides the energy bar, locks the weapon and sets off the reward beside it;
	// leaving it gives all back. The hyperspace chain beside the gate runs when the ship passes it.
	static void placeGateEvents(GameObject root)
	{
		GameObject gate = pathTrigger(root, "GateEnter", 80f);
		gate.AddComponent<MessageAction>().message = "hud_low_energy";
		gate.AddComponent<ZoneNameAction>();
		CharacterDialogAction dialog = gate.AddComponent<CharacterDialogAction>();
		dialog.character = "captain";
		dialog.dialog = "greeting";
		gate.AddComponent<AfterburnAction>().afterburnerEnabled = true;
		gate.AddComponent<ToggleHUDAction>().toggleName = "energy";
		gate.AddComponent<LockControlsAction>().enableShooting = false;
		GameObject reward = at(root, "GateReward", 80f);
		PlaySoundAction sound = reward.AddComponent<PlaySoundAction>();
		sound.soundClip = Resources.Load("Sounds/Gate", typeof(AudioClip)) as AudioClip;
		reward.AddComponent<RewardAction>().scoreValue = 50;
		gate.AddComponent<TriggerOtherAction>().target = reward;

		GameObject exit = pathTrigger(root, "GateExit", 190f);
		exit.AddComponent<AfterburnAction>();
		ToggleHUDAction show = exit.AddComponent<ToggleHUDAction>();
		show.toggleName = "energy";
		show.enabledToggle = true;
		exit.AddComponent<LockControlsAction>();

		// the chain: into hyperspace, a second on, an afterburner step left inactive, out again;
		// each step sets off the action on its target
		TriggerChain[] steps = new TriggerChain[3];
		for (int i = 0; i < steps.Length; i++)
		{
			steps[i] = at(root, "Step" + i, 100f).AddComponent<TriggerChain>();
			steps[i].target = at(root, "StepAction" + i, 100f);
			if (i > 0)
			{
				steps[i - 1].nextStep = steps[i];
			}
		}
		steps[0].target.AddComponent<HyperspaceAction>();
		steps[0].delay = 1f;
		steps[1].target.AddComponent<AfterburnAction>();
		steps[1].stepActive = false;
		steps[2].target.AddComponent<HyperspaceAction>().action = HyperspaceAction.Action.exitHyperspace;
		GameObject hyperspace = pathTrigger(root, "Hyperspace", 100f);
		hyperspace.AddComponent<ChainSequence>().chainStart = steps[0];
		hyperspace.GetComponent<ActionTrigger>().triggerable = steps[0].gameObject;
	}

	// A trigger across the path that the ship sets off as it passes, in any lane, however the
	// segment is rolled about the path.
	static GameObject pathTrigger(GameObject root, string name, float distance)
	{
		GameObject go = at(root, name, distance);
		go.AddComponent<Obstacle>();
		box(go, IN_LANE).size = new Vector3(ACROSS_PATH, ACROSS_PATH, IN_LANE);
		go.AddComponent<ActionTrigger>();
		return go;
	}

	// The collider the physics finds the ship's contacts by: a cube of that side.
	static BoxCollider box(GameObject go, float side)
	{
		BoxCollider collider = go.AddComponent<BoxCollider>();
		collider.size = Vector3.one * side;
		return collider;
	}

	// An object on the middle of the path at a distance from the segment's start.
	static GameObject at(GameObject root, string name, float distance)
	{
		GameObject go = node(root, name);
		go.transform.localPosition = new Vector3(0f, 0f, distance);
		return go;
	}

	static void makePrefabs()
	{
		if (prefabMarker)
		{
			return;
		}
		prefabMarker = Engine.prefab(new GameObject("Prefabs"));

		GameObject mp = prefab("MasterPath");
		masterPathPrefab = mp.AddComponent<MasterPath>();
		masterPathPrefab.path = mp.AddComponent<Spline>();
		masterPathPrefab.generator = mp.AddComponent<ObstacleGenerator>();
		masterPathPrefab.generator.path = masterPathPrefab;

		GameObject healthBar = prefab("DestructableHealthBar");
		healthBar.AddComponent<PooledObject>();
		healthBar.AddComponent<DestructableHealthBar>().healthBar = node(healthBar, "Fill").AddComponent<UISprite>();

		asteroidPrefab = obstacle("Asteroid", 2f, 6f);
		Destructable rock = asteroidPrefab.gameObject.AddComponent<Destructable>();
		rock.healthBar = healthBar.GetComponent<DestructableHealthBar>();
		asteroidPrefab.gameObject.AddComponent<SimpleSpinning>().yRotationSpeed = 30f;

		coinPrefab = obstacle("Coin", 0.5f, 0.5f);
		pickup(coinPrefab, string.Empty, 1, 10);
		coinPrefab.gameObject.AddComponent<SimpleSpinning>().zRotationSpeed = 90f;

		List<Obstacle> powerups = new List<Obstacle>();
		foreach (string key in GameData.getKeys("powerup"))
		{
			Obstacle p = obstacle("Powerup_" + key, 2f, 2f);
			pickup(p, key, 0, 50);
			powerups.Add(p);
		}
		powerupPrefabs = powerups.ToArray();

		shotPrefab = prefab("Shot").AddComponent<Projectile>();
		shotPrefab.gameObject.AddComponent<PooledObject>();
		superShotPrefab = prefab("SuperShot").AddComponent<Projectile>();
		superShotPrefab.gameObject.AddComponent<PooledObject>();
		mineBlastPrefab = prefab("MineBlast").AddComponent<Effect>();
		mineBlastPrefab.gameObject.AddComponent<PooledObject>();

		CargoSellEffect sold = prefab("CargoSold").AddComponent<CargoSellEffect>();
		sold.valueText = sold.gameObject.AddComponent<UILabel>();
		sold.gameObject.AddComponent<Effect>();
		cratePrefab = obstacle("CargoCrate", 2f, 2f);
		CargoCrate crate = cratePrefab.gameObject.AddComponent<CargoCrate>();
		crate.sellEffect = sold;
		cratePrefab.gameObject.AddComponent<ActionTrigger>();
		cratePrefab.gameObject.AddComponent<PickupCargoAction>().cargo = crate;
		cargoSlotPrefab = prefab("CargoSlot").AddComponent<CargoInventorySlot>();

		crewEntryPrefab = prefab("HUDCrewEntry").AddComponent<HUDCrewEntry>();
		GameObject entry = crewEntryPrefab.gameObject;
		crewEntryPrefab.portrait = node(entry, "Portrait").AddComponent<UISprite>();
		crewEntryPrefab.chat = node(entry, "Chat");
		crewEntryPrefab.chatText = label(crewEntryPrefab.chat, "Text");
		crewEntryPrefab.chatPowerupAdjust = new Vector3(0f, 40f, 0f);
		PowerupDisplay display = node(entry, "Powerup").AddComponent<PowerupDisplay>();
		display.background = display.gameObject.AddComponent<UISprite>();
		display.progressbar = node(display.gameObject, "Bar").AddComponent<UISprite>();
		crewEntryPrefab.powerupDisplay = display;

		hitTextPrefab = prefab("HitText");
		hitTextPrefab.AddComponent<UILabel>().text = "-1";
		hitTextPrefab.AddComponent<HUDWidget>();

		makeDialogs();
	}

	static void makeDialogs()
	{
		pauseMenuPrefab = prefab("PauseMenu").AddComponent<PauseMenu>();
		node(pauseMenuPrefab.gameObject, "Resume").AddComponent<UnpauseButton>().pauseMenu = pauseMenuPrefab;
		node(pauseMenuPrefab.gameObject, "EndRun").AddComponent<EndRunButton>();

		continueDialogPrefab = prefab("ContinueDialog").AddComponent<ContinueDialog>();
		GameObject dialog = continueDialogPrefab.gameObject;
		continueDialogPrefab.countdownBar = node(dialog, "Bar").AddComponent<UISprite>();
		continueDialogPrefab.countdownLabel = label(dialog, "Countdown");
		continueDialogPrefab.tutorialContainer = node(dialog, "Tutorial");
		continueDialogPrefab.barColor1 = Color.red;
		continueDialogPrefab.barColor2 = Color.green;
		ContinueButton button = node(dialog, "Continue").AddComponent<ContinueButton>();
		button.costText = label(button.gameObject, "Cost");
		button.continueDialog = continueDialogPrefab;

		okDialogPrefab = prefab("OkDialog").AddComponent<OkDialog>();
		okDialogPrefab.text = label(okDialogPrefab.gameObject, "Text");
		okDialogPrefab.button = label(okDialogPrefab.gameObject, "Button");
		okDialogPrefab.button.gameObject.AddComponent<CloseButton>().dialog = okDialogPrefab;

		impulseBuyDialogPrefab = prefab("ImpulseBuyDialog").AddComponent<ImpulseBuyDialog>();
		impulseBuyDialogPrefab.title = label(impulseBuyDialogPrefab.gameObject, "Title");
		impulseBuyDialogPrefab.text = label(impulseBuyDialogPrefab.gameObject, "Text");
		impulseBuyDialogPrefab.buttonOk = node(impulseBuyDialogPrefab.gameObject, "Buy").AddComponent<CallbackButton>();
		node(impulseBuyDialogPrefab.gameObject, "NoThanks").AddComponent<CloseButton>().dialog = impulseBuyDialogPrefab;

		rateUsDialogPrefab = prefab("RateUsDialog").AddComponent<RateUsDialog>();
		rateUsDialogPrefab.buttonOk = node(rateUsDialogPrefab.gameObject, "Rate").AddComponent<CallbackButton>();
		rateUsDialogPrefab.buttonNever = node(rateUsDialogPrefab.gameObject, "Never").AddComponent<CallbackButton>();
		rateUsDialogPrefab.buttonOk.gameObject.AddComponent<CloseButton>().dialog = rateUsDialogPrefab;
		rateUsDialogPrefab.buttonNever.gameObject.AddComponent<CloseButton>().dialog = rateUsDialogPrefab;
	}

	static Obstacle obstacle(string name, float lead, float tail)
	{
		GameObject go = prefab(name);
		Obstacle o = go.AddComponent<Obstacle>();
		o.leadBuffer = lead;
		o.tailBuffer = tail;
		go.AddComponent<PooledObject>().poolName = name;
		box(go, IN_LANE);
		return o;
	}

	static void pickup(Obstacle o, string powerupId, int coins, int score)
	{
		Pickup p = o.gameObject.AddComponent<Pickup>();
		p.powerupId = powerupId;
		p.coinValue = coins;
		p.scoreValue = score;
	}

	// A prefab asset: inactive and outside the scene until instantiated.
	static GameObject prefab(string name)
	{
		return Engine.prefab(new GameObject(name));
	}

	// A child object, parented before any component is added so that nothing wakes early.
	static GameObject node(GameObject parent, string name)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go;
	}

	static UILabel label(GameObject parent, string name)
	{
		return node(parent, name).AddComponent<UILabel>();
	}
}
