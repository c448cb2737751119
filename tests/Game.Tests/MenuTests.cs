// Between runs: crew, powerups, ships and paint, backdrops, settings and the menu frame, tutorial.
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	static Player booted()
	{
		TestGame.boot();
		return Player.getCurrent();
	}

	// Opens the crew menu from a job's "show me" button, with credits in hand; the crew panels.
	static CrewPanel[] crewMenu(Player player)
	{
		// Credits are fixed at 2000 first, so a hire is checked as 2000 minus the member's
		// hireCost.
		player.setCredits(2000);
		TestGame.showMe("job_hire_crew", Scenes.CREW_MENU);
		return Object.FindObjectOfType<CrewCarousel>().GetComponentsInChildren<CrewPanel>();
	}

	// A button with its two state objects, as the settings panel holds it.
	static T toggle<T>() where T : MonoBehaviour
	{
		// The component is added to a new object with no scene around it, so the state objects it
		// would find in the editor are created here.
		T button = new GameObject(typeof(T).Name).AddComponent<T>();
		foreach (string field in new[] { "activeState", "inactiveState", "activeContent", "inactiveContent", "activeBackground", "inactiveBackground" })
		{
			// GetField finds only public fields; a name the type lacks gives null and is skipped,
			// so one helper serves every toggle type.
			System.Reflection.FieldInfo f = typeof(T).GetField(field);
			if (f != null) f.SetValue(button, new GameObject(field));
		}
		return button;
	}

	[Fact]
	public void CrewIsHiredForCreditsAndAssignedToASeatOfTheShip()
	{
		Player player = booted();
		CrewPanel[] panels = crewMenu(player);
		CrewPanel engineer = panels.First(p => p.getCrew() == Constants.getString("tutorialCrewMember"));
		// The gunner is any panel other than the tutorial member, and its hire button stays hidden
		// until that member is hired.
		CrewPanel gunner = panels.First(p => p != engineer);
		Assert.False(gunner.hireButton.gameObject.activeSelf);

		engineer.hireButton.SendMessage("OnClick");
		// For example, a hireCost of 500 would leave 1500 credits.
		Assert.Equal(2000 - CrewMember.get(engineer.getCrew()).hireCost, player.getCredits());
		Assert.Equal(new[] { engineer.getCrew() }, CrewMember.getCurrentCrew(player));
		Assert.True(Tutorials.tutorialComplete(player, Tutorials.Hook.crew));
		Assert.True(engineer.inUseElements[0].activeSelf);

		// once the tutorial member is hired the others can be: the gunner takes the next seat, then swaps into the first
		panels = crewMenu(player);
		// The menu was reopened, so the panels are new objects and the gunner is found again by
		// its crew key.
		gunner = panels.First(p => p.getCrew() == gunner.getCrew());
		gunner.hireButton.SendMessage("OnClick");
		Assert.Equal(new[] { engineer.getCrew(), gunner.getCrew() }, CrewMember.getCurrentCrew(player));
		// Moving the carousel on and stepping lets the bar show the gunner's panel before its
		// assign button is clicked.
		Object.FindObjectOfType<CrewCarousel>().nextPanel();
		Engine.step();
		gunner.assignButton.SendMessage("OnClick");
		Engine.step();
		ActiveCrewBar bar = Object.FindObjectOfType<ActiveCrewBar>();
		Assert.True(bar.container.activeSelf);
		// Clicking the first seat puts the gunner there and pushes the engineer to the second,
		// then closes the bar.
		bar.slots[0].SendMessage("OnClick");
		Engine.step();
		Assert.Equal(new[] { gunner.getCrew(), engineer.getCrew() }, CrewMember.getCurrentCrew(player));
		Assert.False(bar.container.activeSelf);
		GameObject[] seats = bar.preview.crew;
		// The preview has three seats: two filled, the third empty.
		Assert.Equal(new[] { true, true, false }, seats.Select(s => s.activeSelf));
		Assert.Equal(CrewMember.get(gunner.getCrew()).portraitMini, seats[0].GetComponent<UISprite>().spriteName);
	}

	[Fact]
	public void APowerupIsUpgradedForCreditsUpToWhatItsCrewLevelAllows()
	{
		Player player = booted();
		CrewPanel engineer = crewMenu(player).First(p => p.getCrew() == Constants.getString("tutorialCrewMember"));
		engineer.hireButton.SendMessage("OnClick");
		int credits = player.getCredits();
		Powerup powerup = Powerup.get(Powerup.getIdForCrew(engineer.getCrew()));
		UpgradePowerupButton upgrade = engineer.powerupInfo.upgradeButton;
		// The cost is read before the click, because the label moves on to the next level's cost
		// afterwards.
		int cost = powerup.getPlayerNextLevelCost(player);
		Assert.Equal(cost.ToString(), upgrade.costText.text);
		Assert.True(upgrade.unlockedButton.activeSelf);
		Assert.False(upgrade.lockedButton.activeSelf);

		upgrade.SendMessage("OnClick");
		Assert.Equal(1, powerup.getPlayerLevel(player));
		Assert.Equal(credits - cost, player.getCredits());
		Assert.Equal(powerup.getPlayerNextLevelCost(player).ToString(), upgrade.costText.text);
		// After one upgrade the locked button shows, since the next level needs a higher crew
		// level.
		Assert.True(upgrade.lockedButton.activeSelf);
		Assert.False(upgrade.unlockedButton.activeSelf);

		// the next level needs a higher crew level: a dialog says so and nothing is spent
		upgrade.SendMessage("OnClick");
		Engine.step();
		Assert.Equal(1, powerup.getPlayerLevel(player));
		Assert.Equal(credits - cost, player.getCredits());
		// The expected text is built from the crew member's name and one more than
		// getCrewLevelRequired(2).
		string message = Loc.t("powerup_crewlevel_required", "CREW", CrewMember.get(engineer.getCrew()).name, "LEVEL", (powerup.getCrewLevelRequired(2) + 1).ToString());
		Assert.Equal(message, Object.FindObjectOfType<OkDialog>().text.text);
	}

	[Fact]
	public void AShipIsChosenAndPaintedInABoughtColour()
	{
		Player player = booted();
		player.setPremium(10);
		// The ship menu is opened through a scene button made in code, and 0.2 seconds let the
		// scene load.
		ChangeSceneButton open = new GameObject("Ships").AddComponent<ChangeSceneButton>();
		open.sceneName = Scenes.SHIP_MENU;
		open.SendMessage("OnClick");
		Engine.run(0.2f);
		ShipCarousel carousel = Object.FindObjectOfType<ShipCarousel>();
		PaintPanel paint = Object.FindObjectOfType<PaintPanel>();
		Spaceship scout = Spaceship.get(player.getSelectedShip());
		// A renderer with two materials is added to the shown model: the first takes the primary
		// colour and the second the ship's default secondary one.
		Renderer model = carousel.currentShipModel().AddComponent<Renderer>();
		model.materials = new Material[] { new Material(), new Material() };

		// a colour not owned opens the buy widget; buying it for premium paints the ship
		ShipColor red = ShipColor.get("red");
		PaintSwatch swatch = paint.swatchGrid.GetComponentsInChildren<PaintSwatch>().First(s => s.getColor() == red);
		Assert.True(swatch.lockIcon.gameObject.activeSelf);
		swatch.SendMessage("OnClick");
		Assert.True(paint.buyColorWidget.gameObject.activeSelf);
		paint.buyColorWidget.SendMessage("OnClick");
		Engine.step();
		// Premium was set to 10, so a colour costing 4 would leave 6.
		Assert.Equal(10 - red.cost, player.getPremium());
		Assert.Equal(red.toColor(), model.materials[0].color);
		Assert.Equal(scout.getDefaultSecondaryColor(), model.materials[1].color);
		Assert.Equal(red.toColor(), paint.primaryColor.color);
		Assert.False(swatch.lockIcon.gameObject.activeSelf);

		// the next ship is not owned: it is shown (its fleet bonus, its seats) but not chosen
		Assert.True(carousel.atStart());
		carousel.nextPanel();
		Engine.step();
		// The asserts below expect the next panel to show the first ship key that is not the
		// scout.
		Spaceship other = Spaceship.get(Spaceship.getAllKeys().First(k => k != scout.id));
		Assert.Equal(scout.id, player.getSelectedShip());
		Assert.True(paint.lockedContent.activeSelf);
		Assert.Equal(Loc.t("ship_fleetbonus", "BONUS_NAME", other.fleetBonusName), Object.FindObjectOfType<FleetBonusDisplay>().label.text);
		Assert.Equal(other.crew, Object.FindObjectOfType<ShipCrewIcons>().crew.Count(c => c.activeSelf));
		// Setting the unlock alone does not select the ship; moving back and forward again makes
		// the carousel choose it when it arrives there.
		player.setUnlock("ship_" + other.id, true);
		carousel.previousPanel();
		Engine.step();
		carousel.nextPanel();
		Engine.step();
		Assert.Equal(other.id, player.getSelectedShip());
	}

	// Marks the zone's art, so that the copy shown behind the score can be found.
	class ZoneArt : MonoBehaviour { }

	[Fact]
	public void TheZoneReachedIsUnlockedAndShownBehindTheScore()
	{
		Player player = ResultsTests.booted();
		// The first backdrop that is not free, so it starts locked for a new player.
		Backdrop zone = Backdrop.get(Backdrop.getAllKeys().First(k => !Backdrop.get(k).isFree));
		Assert.False(zone.playerHasUnlocked(player));
		// The state is reset before the backdrop is set, so the score screen sees only this zone
		// as reached.
		GameState.reset();
		GameState.backdrop = zone.id;
		((GameObject)Resources.Load("Backgrounds/" + zone.prefab)).AddComponent<ZoneArt>();
		Application.LoadLevel(Scenes.SCORE_MENU);
		Engine.run(0.5f);
		Assert.True(zone.playerHasUnlocked(player));
		Assert.NotNull(Object.FindObjectOfType<ZoneArt>());
		// Thirty draws from zone_home must include the newly unlocked zone at least once; this is
		// a chance-based check.
		Assert.Contains(zone.id, Enumerable.Range(0, 30).Select(i => Backdrop.getRandomNewKey(player, "zone_home")));
	}

	[Fact]
	public void SettingsAreKeptAcrossStarts()
	{
		booted();
		MuteButton music = toggle<MuteButton>();
		music.justMusic = true;
		NotifsToggleButton notifs = toggle<NotifsToggleButton>();
		// One step before any click lets the new toggles show their state, so the notifications
		// toggle is found active at first.
		Engine.step();
		// Lefty mode is switched on, then music alone is muted, then all audio.
		toggle<LeftyModeButton>().SendMessage("OnClick");
		music.SendMessage("OnClick");
		toggle<MuteButton>().SendMessage("OnClick");
		Assert.True(notifs.activeContent.activeSelf);
		notifs.SendMessage("OnClick");
		Assert.False(notifs.activeContent.activeSelf);
		Assert.True(notifs.inactiveContent.activeSelf);

		// After a restart all four settings must read back as they were left.
		TestGame.restart();
		TestGame.toMenu();
		Assert.False(GlobalState.musicEnabled);
		Assert.False(GlobalState.audioEnabled);
		Assert.True(GlobalState.leftyMode);
		Assert.False(NotificationManager.notifsEnabled());
		// A mute toggle made after the restart shows its inactive state once stepped, since audio
		// is off.
		MuteButton shown = toggle<MuteButton>();
		Engine.step();
		Assert.True(shown.inactiveState.activeSelf);
	}

	[Fact]
	public void PanelsSwitchAndDialogsPopAndClose()
	{
		booted();
		PanelSwitcher switcher = new GameObject("Tabs").AddComponent<PanelSwitcher>();
		switcher.buttons = new PanelSwitchButton[] { toggle<PanelSwitchButton>(), toggle<PanelSwitchButton>() };
		switcher.panels = new GameObject[] { new GameObject("Panel0"), new GameObject("Panel1") };
		// Each button needs the switcher reference to switch panels when clicked.
		foreach (PanelSwitchButton b in switcher.buttons) b.switcher = switcher;
		Engine.step();
		// Without any click the first panel is the one shown.
		Assert.True(switcher.panels[0].activeSelf);
		Assert.False(switcher.panels[1].activeSelf);
		switcher.buttons[1].SendMessage("OnClick");
		Assert.False(switcher.panels[0].activeSelf);
		Assert.True(switcher.panels[1].activeSelf);
		Assert.True(switcher.buttons[1].activeBackground.activeSelf);

		// a grid that grows up keeps its one part row at its base, centred
		UIGrid grid = new GameObject("Grid").AddComponent<UIGrid>();
		// Worked example: two cells 100 wide in a line of up to 3 span 200, centred around 100, so
		// the grid moves left by 50; one row grown up keeps y at 0.
		grid.maxPerLine = 3;
		grid.cellWidth = 100f;
		grid.cellHeight = 50f;
		grid.gameObject.AddComponent<CenteredGrid>().growUp = true;
		TestGame.node(grid.gameObject, "Cell0");
		TestGame.node(grid.gameObject, "Cell1");
		Engine.step();
		Assert.Equal(new Vector3(-50f, 0f, 0f), grid.transform.localPosition);

		// The close button lives inside the prefab and points at it; the copy that pops up gets
		// its own close button, which is the one clicked.
		OkDialog prefab = Engine.prefab(new GameObject("Dialog")).AddComponent<OkDialog>();
		GameObject close = new GameObject("Close");
		close.transform.parent = prefab.transform;
		close.AddComponent<CloseButton>().dialog = prefab;
		PopDialogButton pop = new GameObject("Help").AddComponent<PopDialogButton>();
		pop.dialog = prefab;
		pop.SendMessage("OnClick");
		OkDialog shown = Object.FindObjectOfType<OkDialog>();
		// A popped dialog is parented under the object tagged UIBasePanel.
		Assert.Equal(GameObject.FindGameObjectWithTag("UIBasePanel").transform, shown.transform.parent);
		shown.GetComponentsInChildren<CloseButton>()[0].SendMessage("OnClick");
		Engine.step();
		Assert.Null(Object.FindObjectOfType<OkDialog>());
	}

	[Fact]
	public void TheIntroIsTheFirstFlightAndGatesTheScreens()
	{
		Player player = booted();
		Assert.Equal(Tutorials.getIntroMission(), player.nextTutorial());
		// the leaderboard hidden for the first flight and the cargo screen gated by its own tutorial
		bool[] gatesOpen()
		{
			GameObject leaderboard = new GameObject("Leaderboard");
			leaderboard.AddComponent<HideForFirstFlight>();
			EnabledByTutorial cargo = new GameObject("CargoGate").AddComponent<EnabledByTutorial>();
			cargo.target = new GameObject("Cargo");
			Engine.step();
			return new[] { leaderboard.activeSelf, cargo.target.activeSelf };
		}
		Assert.Equal(new[] { false, false }, gatesOpen());

		// An empty tutorial lets the game choose, and it picks the intro.
		TestGame.play(string.Empty);
		Assert.Equal(Tutorials.getIntroMission(), GameState.tutorial);
		// flown to its end, the intro teaches no cargo: no crate picked up, no delivery, the credits the coins
		Assert.True(Engine.runUntil(() => GameState.tutorialComplete || CargoHolder.getAmount() > 0, 60f));
		Assert.Equal(0, CargoHolder.getAmount());
		Assert.True(GameState.tutorialComplete);
		// The end run button is made in code and clicked without pausing first.
		new GameObject("EndRun").AddComponent<EndRunButton>().SendMessage("OnClick");
		Assert.True(Engine.runUntil(() => Object.FindObjectOfType<ScoreScreenController>() != null, 10f));
		Assert.Equal(GameState.getCoins(), player.getCredits());
		Assert.Equal(0, GameState.getCounter(CounterJob.Type.deliver_cargo));
		Assert.True(Tutorials.isIntroComplete(player));
		// Finishing the intro fills the player's job list up to MAX_JOBS.
		Assert.Equal(Job.MAX_JOBS, player.getActiveJobs().Length);
		// After the intro the leaderboard shows, while the cargo screen stays closed until its own
		// tutorial.
		Assert.Equal(new[] { true, false }, gatesOpen());
	}
}
