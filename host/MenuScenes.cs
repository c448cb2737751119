/*
 * Builders of the menu scenes off the boot path, standing in for the Unity scenes: ScoreMenu, the
 * score screen that ends a run (three pages, the crew's experience with the run's score and
 * credits, the jobs, the leaderboard; each rolled out by a chain of TriggerChain steps), CrewMenu
 * (the crew carousel with hiring, slots and each member's powerup) and ShipMenu (the ship carousel
 * with its paint panel, fleet bonus and crew seats) and StoreMenu (the balances, restoring purchases
 * and the modal that waits for the store's answer). Each makes the objects with the components and
 * inspector values the scripts expect; the prefabs they instantiate are made with them.
 */
using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// The names under which these four menus are registered; menuRoot also names each root object
	/// and sets its Menu's sceneName from the same string.
	/// </summary>
	public const string SCORE_MENU = "ScoreMenu";
	public const string CREW_MENU = "CrewMenu";
	public const string SHIP_MENU = "ShipMenu";
	public const string STORE_MENU = "StoreMenu";

	/// <summary>
	/// Pairs each menu name with its builder, as registerFlight does for the flight and segment
	/// scenes.
	/// </summary>
	public static void registerMenus()
	{
		Engine.registerScene(SCORE_MENU, buildScoreMenu);
		Engine.registerScene(CREW_MENU, buildCrewMenu);
		Engine.registerScene(SHIP_MENU, buildShipMenu);
		Engine.registerScene(STORE_MENU, buildStoreMenu);
	}

	static void buildScoreMenu()
	{
		// The prefab fields are filled once after each engine reset; an earlier flight or menu
		// build leaves them in place, and this call returns at once.
		makePrefabs();
		GameObject root = uiRoot(SCORE_MENU);
		root.tag = UI_BASE_PANEL;
		// The root is inactive while it is wired, so Unity holds back the scripts' Awake until the
		// SetActive(true) at the end, when every field below is set.
		root.SetActive(false);
		node(root, "Background").AddComponent<LoadBackground>();
		ScoreScreenController score = root.AddComponent<ScoreScreenController>();
		score.starTarget = node(root, "StarTarget").transform;
		score.crystalTarget = node(root, "CrystalTarget").transform;
		FlyUp star = prefab("Star").AddComponent<FlyUp>();

		GameObject pages = node(root, "Pages");
		// One component, two references: the controller keeps it as nextButton, and the local name
		// is used for the wiring below.
		CarouselNextButton next = score.nextButton = node(root, "Next").AddComponent<CarouselNextButton>();
		next.center = pages.AddComponent<UICenterOnChild>();
		next.buttonText = label(next.gameObject, "Text");
		// Panel i is page i: 0 the crew and credits, 1 the jobs, 2 the leaderboard.
		// ScreenWidthSpacing gets the same array, so spacing and paging follow one order.
		next.panels = new GameObject[] { node(pages, "CrewPage"), node(pages, "JobPage"), node(pages, "LeaderboardPage") };
		pages.AddComponent<ScreenWidthSpacing>().panels = next.panels;
		// One roll-out sequence per page, in the panels' order; each is filled by step() below and
		// started from its chainStart.
		next.rollouts = new ChainSequence[3];
		for (int i = 0; i < 3; i++)
		{
			next.rollouts[i] = node(root, "Rollout" + i).AddComponent<ChainSequence>();
		}

		// page 0: score, credits, crew experience, the credit multiplier
		GameObject crewPage = next.panels[0];
		node(crewPage, "Score").AddComponent<CountupScoreText>().counter = countUp(crewPage, "ScoreCount");
		GameObject credits = node(crewPage, "Credits");
		CountupCoinText coins = credits.AddComponent<CountupCoinText>();
		coins.counter = countUp(credits, "RunCredits");
		coins.totalCounter = countUp(credits, "TotalCredits");
		CrewGrid grid = node(crewPage, "CrewGrid").AddComponent<CrewGrid>();
		grid.grid = grid.gameObject.AddComponent<UIGrid>();
		grid.firstRowBackground = node(crewPage, "Row1");
		grid.secondRowBackground = node(crewPage, "Row2");
		grid.entry = prefab("CrewGridEntry").AddComponent<CrewGridEntry>();
		grid.entry.portrait = sprite(grid.entry.gameObject, "Portrait");
		grid.entry.expBar = fillbar(grid.entry.gameObject, "ExpBar");
		grid.entry.starIcon = node(grid.entry.gameObject, "Star");
		grid.entry.flyUpStar = star;
		grid.entry.maxedMessage = node(grid.entry.gameObject, "Maxed");
		score.creditMultiplier = multiplierBar(crewPage, Multiplier.Type.Credits);
		GameObject stream = node(crewPage, "Stream");
		stream.AddComponent<MultiplierStream>().stream = stream.AddComponent<FlyUpBurst>();
		stream.GetComponent<FlyUpBurst>().flyUp = star;
		HighScoreBadge badge = node(crewPage, "HighScore").AddComponent<HighScoreBadge>();
		badge.target = node(badge.gameObject, "Badge");

		// Page 0's chain runs CountUp, the badge's Activate, MultiplyUp, Skip, PremiumUp, then
		// Begin. The controller keeps the MultiplyUp, Skip and Begin steps, and Begin is sent to
		// page 1's sequence object, so this chain leads into the jobs page.
		TriggerChain s = next.rollouts[0].chainStart = step(next.rollouts[0], "CountUp", crewPage, 2f, null);
		s = step(next.rollouts[0], "Activate", badge.gameObject, 0.5f, s);
		s = score.doMultiplierEvent = step(next.rollouts[0], "MultiplyUp", crewPage, 2f, s);
		s = score.skipMultiplierEvent = step(next.rollouts[0], "Skip", credits, 0f, s);
		s = step(next.rollouts[0], "PremiumUp", credits, 2f, s);
		score.jumpToJobEvent = step(next.rollouts[0], "Begin", next.rollouts[1].gameObject, 0f, s);

		// page 1: the jobs and the score multiplier their stars fill
		GameObject jobs = node(next.panels[1], "Jobs");
		MultiplierBar scoreBar = multiplierBar(next.panels[1], Multiplier.Type.Score);
		// A second two-step chain, Deactivate then Activate on the jobs, kept apart from the
		// roll-out; every job's skip button below gets it.
		TriggerChain skipChain = step(next.rollouts[1], "Deactivate", jobs, 0.5f, null);
		step(next.rollouts[1], "Activate", jobs, 0f, skipChain);
		// Job.MAX_JOBS bars, numbered from 0, share the page's score multiplier bar, the star
		// prefab and the controller's star target.
		for (int i = 0; i < Job.MAX_JOBS; i++)
		{
			JobBar bar = jobBar(jobs, i, scoreBar, star, score.starTarget);
			bar.skipButton.skipChain = skipChain;
		}
		// The page's chain proper, kept as addJobsEvent: Activate, then CountUp (kept as
		// countUpJobEvent), Deactivate and Activate again. The "s" variable carries each step to
		// the next call as its previous.
		s = next.rollouts[1].chainStart = score.addJobsEvent = step(next.rollouts[1], "Activate", jobs, 0f, null);
		s = score.countUpJobEvent = step(next.rollouts[1], "CountUp", jobs, 1.5f, s);
		s = step(next.rollouts[1], "Deactivate", jobs, 0.5f, s);
		step(next.rollouts[1], "Activate", jobs, 0f, s);

		// page 2: the leaderboard, with the player's high score
		label(next.panels[2], "HighScore").gameObject.AddComponent<HighScoreText>().title = node(next.panels[2], "Title");
		// Page 2 has a single step, PageUpdate sent to its panel.
		next.rollouts[2].chainStart = step(next.rollouts[2], "PageUpdate", next.panels[2], 0f, null);
		root.SetActive(true);
	}

	static void buildCrewMenu()
	{
		// powerupBar below hands out okDialogPrefab, which makePrefabs fills; without this call a
		// first build after a reset would leave those dialog fields null.
		makePrefabs();
		GameObject root = menuRoot(CREW_MENU);
		GameObject view = node(root, "View");
		CrewCarousel carousel = node(view, "Crew").AddComponent<CrewCarousel>();
		carousel.scrollView = view.AddComponent<UIScrollView>();
		carousel.selectedPanel = carousel.gameObject.AddComponent<UICenterOnChild>();
		ActiveCrewBar bar = carousel.activeCrew = node(root, "ActiveCrew").AddComponent<ActiveCrewBar>();
		bar.scrollView = carousel.scrollView;
		bar.container = node(bar.gameObject, "SelectSlot");
		bar.thingsToDisable = new GameObject[] { node(bar.gameObject, "Hint") };
		// Three slots; each stores its index 0 to 2 in slot, and its sprite goes in the field as
		// it is spelled.
		bar.slots = new ActiveCrewSlot[3];
		for (int i = 0; i < bar.slots.Length; i++)
		{
			bar.slots[i] = node(bar.container, "Slot" + i).AddComponent<ActiveCrewSlot>();
			bar.slots[i].slot = i;
			bar.slots[i].protrait = bar.slots[i].gameObject.AddComponent<UISprite>();
		}
		// The same three seat icons the ship menu builds; here the bar keeps them as its preview.
		bar.preview = shipCrewIcons(root);

		// The panel is a prefab, so everything built under it comes with each copy made from it.
		CrewPanel panel = carousel.panel = prefab("CrewPanel").AddComponent<CrewPanel>();
		GameObject p = panel.gameObject;
		p.AddComponent<UIDragScrollView>();
		panel.nameText = label(p, "Name");
		panel.titleText = label(p, "Title");
		panel.levelText = label(p, "Level");
		panel.portrait = sprite(p, "Portrait");
		panel.xpBar = sprite(p, "XP");
		panel.powerupHolder = node(p, "Powerup").AddComponent<PowerupHolder>();
		// The powerup holder follows the panel's own transform.
		panel.powerupHolder.followTarget = p.transform;
		panel.powerupInfo = powerupBar(p);
		// Four groups of one node each, one per state of a crew member: to hire, to assign, in
		// use, maxed.
		panel.hireElements = new GameObject[] { node(p, "Hire") };
		panel.assignElements = new GameObject[] { node(p, "Assign") };
		panel.inUseElements = new GameObject[] { node(p, "InUse") };
		panel.maxedElements = new GameObject[] { node(p, "Maxed") };
		// Made under the hire group's node, so it goes active and inactive with that group.
		panel.hireButton = node(panel.hireElements[0], "HireButton").AddComponent<HireCrewButton>();
		panel.hireButton.buttonText = label(panel.hireButton.gameObject, "Text");
		panel.hireButton.buttonCost = label(panel.hireButton.gameObject, "Cost");
		panel.assignButton = node(p, "AssignButton").AddComponent<AssignCrewButton>();
		root.SetActive(true);
	}

	static void buildShipMenu()
	{
		GameObject root = menuRoot(SHIP_MENU);
		ShipCarousel carousel = node(root, "Ships").AddComponent<ShipCarousel>();
		carousel.selectedPanel = carousel.gameObject.AddComponent<UICenterOnChild>();
		// A bare prefab with no components; only its name and object are set here.
		carousel.panel = prefab("ShipPanel");
		shipCrewIcons(root);
		FleetBonusDisplay fleet = label(root, "FleetBonus").gameObject.AddComponent<FleetBonusDisplay>();
		// The label is the UILabel that label() added to this same object.
		fleet.label = fleet.GetComponent<UILabel>();
		fleet.dialog = prefab("ShipAbilityDialog").AddComponent<ShipAbilityDialog>();
		fleet.dialog.ability = label(fleet.dialog.gameObject, "Ability");
		fleet.dialog.fleetBonus = label(fleet.dialog.gameObject, "FleetBonus");
		// The dialog prefab's close button holds that same prefab as its dialog.
		node(fleet.dialog.gameObject, "Close").AddComponent<CloseButton>().dialog = fleet.dialog;

		PaintPanel paint = node(root, "Paint").AddComponent<PaintPanel>();
		paint.carousel = carousel;
		paint.swatchGrid = node(paint.gameObject, "Swatches").AddComponent<UIGrid>();
		paint.tab1 = node(paint.gameObject, "Tab1");
		paint.tab2 = node(paint.gameObject, "Tab2");
		paint.primaryColor = sprite(paint.gameObject, "Primary");
		paint.secondaryColor = sprite(paint.gameObject, "Secondary");
		paint.lockedContent = node(paint.gameObject, "Locked");
		paint.unlockedContent = node(paint.gameObject, "Unlocked");
		paint.swatch = prefab("Swatch").AddComponent<PaintSwatch>();
		paint.swatch.sprite = paint.swatch.gameObject.AddComponent<UISprite>();
		paint.swatch.defaultLabel = label(paint.swatch.gameObject, "Default");
		paint.swatch.lockIcon = sprite(paint.swatch.gameObject, "Lock");
		paint.buyColorWidget = node(paint.gameObject, "Buy").AddComponent<BuyColorWidget>();
		paint.buyColorWidget.cost = label(paint.buyColorWidget.gameObject, "Cost");
		paint.buyColorWidget.panel = paint;
		// One tab button per paint tab, named from the enum value, as PrimaryTab and SecondaryTab,
		// each pointing back at this panel.
		foreach (PaintPanel.Tab tab in new PaintPanel.Tab[] { PaintPanel.Tab.Primary, PaintPanel.Tab.Secondary })
		{
			PaintTabButton button = node(paint.gameObject, tab + "Tab").AddComponent<PaintTabButton>();
			button.tab = tab;
			button.panel = paint;
		}
		root.SetActive(true);
	}

	static void buildStoreMenu()
	{
		GameObject root = menuRoot(STORE_MENU);
		// Each tracker shows its balance on the UILabel of its own object.
		PremiumTracker premium = label(root, "Premium").gameObject.AddComponent<PremiumTracker>();
		premium.text = premium.GetComponent<UILabel>();
		CreditTracker credits = label(root, "Credits").gameObject.AddComponent<CreditTracker>();
		credits.text = credits.GetComponent<UILabel>();
		node(root, "Restore").AddComponent<RestorePurchasesButton>();
		// The waiting modal holds a Content child.
		ResponseModal waiting = node(root, "Waiting").AddComponent<ResponseModal>();
		waiting.content = node(waiting.gameObject, "Content");
		root.SetActive(true);
	}

	// A menu loaded over the main menu: an inactive UI root with its Menu and a button (and the back
	// key) back to the main menu, to be activated when built.
	static GameObject menuRoot(string name)
	{
		// Tagged as a UI base panel, as the score screen is, and left inactive; each caller
		// activates it once its own objects are wired.
		GameObject root = uiRoot(name);
		root.tag = UI_BASE_PANEL;
		root.SetActive(false);
		root.AddComponent<Menu>().sceneName = name;
		// The navigation clip is a new, empty AudioClip.
		root.AddComponent<MenuAudio>().navigation = new AudioClip();
		GameObject back = node(root, "Back");
		// The back node both changes to MAIN_MENU and carries a BackButton.
		back.AddComponent<ChangeSceneButton>().sceneName = MAIN_MENU;
		back.AddComponent<BackButton>();
		return root;
	}

	/// <summary>
	/// Three seats, Seat0 to Seat2, each with a sprite and a portrait whose crewNum is its index.
	/// </summary>
	static ShipCrewIcons shipCrewIcons(GameObject parent)
	{
		ShipCrewIcons icons = node(parent, "ShipCrew").AddComponent<ShipCrewIcons>();
		icons.crew = new GameObject[3];
		for (int i = 0; i < icons.crew.Length; i++)
		{
			icons.crew[i] = node(icons.gameObject, "Seat" + i);
			icons.crew[i].AddComponent<UISprite>().gameObject.AddComponent<CrewPortrait>().crewNum = i;
		}
		return icons;
	}

	/// <summary>
	/// The powerup section of a crew panel: paired locked and unlocked, maxed and unmaxed contents,
	/// its texts and two four-star level rows.
	/// </summary>
	static PowerupBar powerupBar(GameObject parent)
	{
		PowerupBar bar = node(parent, "PowerupBar").AddComponent<PowerupBar>();
		GameObject b = bar.gameObject;
		bar.lockedContent = node(b, "Locked");
		bar.unlockedContent = node(b, "Unlocked");
		bar.maxedContent = node(b, "Maxed");
		bar.unmaxedContent = node(b, "Unmaxed");
		bar.name = label(b, "Name");
		bar.description = label(b, "Description");
		bar.functionality = label(b, "Functionality");
		bar.lockedText = label(b, "LockedText");
		bar.maxedText = label(b, "MaxedText");
		bar.upgradeBar = stars(b, "Level", 4);
		bar.maxUpgradeBar = stars(b, "MaxLevel", 4);
		bar.maxedButton = node(b, "MaxedButton");
		bar.helpButton = node(b, "Help").AddComponent<PowerupHelpButton>();
		// The help and upgrade buttons both use okDialogPrefab, so makePrefabs must have run
		// first.
		bar.helpButton.dialog = okDialogPrefab;
		bar.upgradeButton = node(b, "Upgrade").AddComponent<UpgradePowerupButton>();
		bar.upgradeButton.costText = label(bar.upgradeButton.gameObject, "Cost");
		bar.upgradeButton.dialog = okDialogPrefab;
		bar.upgradeButton.lockedButton = node(bar.upgradeButton.gameObject, "Locked");
		bar.upgradeButton.unlockedButton = node(bar.upgradeButton.gameObject, "Unlocked");
		return bar;
	}

	static JobBar jobBar(GameObject parent, int number, MultiplierBar scoreBar, FlyUp star, Transform starTarget)
	{
		JobBar bar = node(parent, "Job" + number).AddComponent<JobBar>();
		// All parts go under the container, which also carries the tween, so the whole bar moves
		// as one; its transform is the stars' starting point.
		GameObject c = bar.container = node(bar.gameObject, "Container");
		bar.jobNumber = number;
		bar.nameText = label(c, "Name");
		bar.barText = label(c, "Progress");
		bar.costText = label(c, "Cost");
		bar.progressBar = fillbar(c, "Bar");
		bar.stars = stars(c, "Stars", 3);
		bar.icon = sprite(c, "Icon");
		bar.showMeButton = node(c, "ShowMe").AddComponent<ShowMeButton>();
		bar.skipButton = node(c, "Skip").AddComponent<SkipJobButton>();
		bar.starStart = c.transform;
		bar.starTarget = starTarget;
		bar.flyUp = star;
		bar.scoreMultiplier = scoreBar;
		bar.tween = c.AddComponent<TweenPosition>();
		return bar;
	}

	static MultiplierBar multiplierBar(GameObject parent, Multiplier.Type type)
	{
		// The node takes the type's name, for example CreditsMultiplier or ScoreMultiplier.
		MultiplierBar bar = node(parent, type + "Multiplier").AddComponent<MultiplierBar>();
		bar.type = type;
		bar.currentText = label(bar.gameObject, "Stars");
		bar.nextText = label(bar.gameObject, "NextStars");
		bar.amountText = label(bar.gameObject, "Amount");
		bar.bar = fillbar(bar.gameObject, "Bar");
		return bar;
	}

	// A chain step of a page's roll-out, sending message to target; it follows previous.
	static TriggerChain step(ChainSequence rollout, string message, GameObject target, float delay, TriggerChain previous)
	{
		// The step's object is named after its message and put under the roll-out's object, so one
		// roll-out can hold several nodes of the same name, such as two Activate steps.
		TriggerChain s = node(rollout.gameObject, message).AddComponent<TriggerChain>();
		s.message = message;
		s.target = target;
		s.delay = delay;
		// With no previous step this one starts a chain, and the caller stores it as chainStart,
		// as page 1's skip chain does with its first step.
		if (previous != null)
		{
			previous.nextStep = s;
		}
		return s;
	}

	static CountUpText countUp(GameObject parent, string name)
	{
		return label(parent, name).gameObject.AddComponent<CountUpText>();
	}

	static Fillbar fillbar(GameObject parent, string name)
	{
		Fillbar bar = node(parent, name).AddComponent<Fillbar>();
		bar.bar = bar.gameObject.AddComponent<UISprite>();
		return bar;
	}

	static GridProgressBar stars(GameObject parent, string name, int count)
	{
		// The grid gets count plain children, Star0 to Star{count-1}, before the progress bar is
		// added; with 3 that is Star0, Star1 and Star2.
		GameObject grid = node(parent, name);
		grid.AddComponent<UIGrid>();
		for (int i = 0; i < count; i++)
		{
			node(grid, "Star" + i);
		}
		return grid.AddComponent<GridProgressBar>();
	}

	static UISprite sprite(GameObject parent, string name)
	{
		return node(parent, name).AddComponent<UISprite>();
	}
}
