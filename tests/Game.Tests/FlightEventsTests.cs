// Flight events: pickups and powerups, cargo, weapons, and the scripted events along the path.
using System.Linq;
using UnityEngine;
using Xunit;
using static TestGame;

public class FlightEventsTests
{
	// Loads a segment scene beside the flight (its events go to the end of the path) and finds
	// an object of the given type that it placed.
	static T placed<T>(string scene) where T : Component
	{
		Application.LoadLevelAdditive(scene);
		Engine.step();
		return Object.FindObjectOfType<T>();
	}

	// Puts an object of the path at the ship: the ship touches it in the next frames.
	static T toShip<T>(GameSceneController gs, T c) where T : Component
	{
		c.transform.parent = gs.player.spaceship.transform;
		c.transform.localPosition = Vector3.zero;
		return c;
	}

	// Puts an object on the middle of the path, distance ahead of the ship, facing along it.
	static T ahead<T>(GameSceneController gs, T c, float distance) where T : Component
	{
		Transform rig = gs.player.transform;
		c.transform.position = rig.position + rig.rotation * new Vector3(0f, 0f, distance);
		c.transform.rotation = rig.rotation;
		return c;
	}

	static void noErrors()
	{
		Assert.DoesNotContain(Engine.log, l => l.StartsWith("Error"));
	}

	[Fact]
	public void PickupsAddCoinsAndScoreAndACrewPowerupRunsItsTime()
	{
		GameSceneController gs = startFlight("engineer");
		int coins = GameState.getCoins();
		toShip(gs, Object.Instantiate(Object.FindObjectOfType<GeneratorConfig>().obstacleSets[0].scorePickups[0]) as Obstacle);
		Engine.run(0.2f);
		Assert.Equal(coins + 1, GameState.getCoins());
		float multiplier = Multiplier.playerGetMultiplier(Player.getCurrent(), Multiplier.Type.Credits).amount;
		Assert.Equal((int)(GameState.getCoins() * multiplier), GameState.getCoinsMultiplied());

		Obstacle powerup = PrefabDefines.instance.getActivePowerups().Single();
		Assert.Equal("recharge", powerup.GetComponent<Pickup>().powerupId);
		HUDCrewEntry entry = gs.hud.GetComponentsInChildren<HUDCrewEntry>().Single(e => e.name.StartsWith("aentry"));
		PowerupDisplay display = entry.powerupDisplay;
		GameState.spendEnergy(5f);
		Obstacle picked = Object.Instantiate(powerup) as Obstacle;
		picked.transform.position = gs.player.spaceship.transform.position;
		Engine.run(0.2f);
		Assert.True(GameState.isBonusActive(Powerup.Type.EnergyRecharge));
		Assert.Equal(GameState.maxEnergy, GameState.energy);
		Assert.Equal("engineer", Transmission.getCurrentSpeaker());
		Assert.Contains(entry.chatText.text, new[] { "Energy flowing!", "Recharging now." });
		Assert.True(entry.chat.activeSelf);
		Assert.InRange(display.progressbar.fillAmount, 0.9f, 1f);
		Engine.run(5f);
		Assert.False(GameState.isBonusActive(Powerup.Type.EnergyRecharge));
		Assert.False(display.gameObject.activeSelf);
		Assert.Equal("", Transmission.getCurrentSpeaker());

		// a crew remark made at a chance of one in twenty is heard about once in twenty triggers
		GameState.health = 100f;
		CrewMessageAction remark = new GameObject("Remark").AddComponent<CrewMessageAction>();
		remark.dialog_key = "use_powerup";
		remark.chance = 0.05f;
		int heard = 0;
		for (int i = 0; i < 20; i++)
		{
			remark.Trigger();
			if (Transmission.getCurrentSpeaker() == "engineer") heard++;
			Engine.run(3.1f);
		}
		Assert.InRange(heard, 0, 3);
		noErrors();
	}

	[Fact]
	public void CratesFillTheHoldUpToItsRoomAndDeliveringSellsThemForCredits()
	{
		GameSceneController gs = startFlight();
		UILabel warning = Object.FindObjectOfType<WarningText>().GetComponent<UILabel>();
		CargoWidget widget = Object.FindObjectOfType<CargoWidget>();
		Obstacle crate = Object.FindObjectOfType<GeneratorConfig>().obstacleSets[0].cargoCrates[0];
		for (int i = 0; i < GameState.maxCargo + 1; i++)
		{
			toShip(gs, Object.Instantiate(crate) as Obstacle);
			Engine.run(0.1f);
		}
		Assert.Equal(4, CargoHolder.getAmount());
		Assert.Equal("4/4", widget.cargoAmount.text);
		Assert.Equal(LayerMask.NameToLayer("HUD"), widget.GetComponentsInChildren<CargoCrate>()[0].gameObject.layer);
		Assert.Equal("Cargo hold full!", warning.text);
		Assert.True(warning.enabled);

		// a crate sent back onto the path ahead is picked up again
		RemoveCargoAction remove = ahead(gs, placed<RemoveCargoAction>("Segment_Asteroids"), 20f);
		remove.Trigger();
		Assert.Equal(3, CargoHolder.getAmount());
		Assert.True(Engine.runUntil(() => CargoHolder.getAmount() == 4, 3f));

		// the delivery point spans the path: passed in a side lane it sells, in a segment rolled a
		// quarter turn too; a crate keeps to its lane
		int credits = Player.getCurrent().getCredits();
		swipe(200f);
		ahead(gs, placed<DeliverCargoAction>("Segment_Open"), 30f).transform.Rotate(new Vector3(0f, 0f, 90f));
		Engine.run(3f);
		Assert.Equal(0, CargoHolder.getAmount());
		Assert.Equal(credits + 400, Player.getCurrent().getCredits());
		Assert.Equal(4, GameState.getCounter(CounterJob.Type.deliver_cargo));
		Assert.Equal("+100", Object.FindObjectOfType<CargoSellEffect>().valueText.text);
		ahead(gs, Object.Instantiate(crate) as Obstacle, 20f);
		Engine.run(1f);
		Assert.Equal(0, CargoHolder.getAmount());
		noErrors();
	}

	[Fact]
	public void HeldFireShootsWhileEnergyLastsAndBreaksTheEnemyAndAMineExplodes()
	{
		GameSceneController gs = startFlight();
		EnergyBar bar = Object.FindObjectOfType<EnergyBar>();
		Transform ship = gs.player.spaceship.transform;

		// from a side lane, a rock ahead in that lane
		swipe(200f);
		Engine.run(0.5f);
		Obstacle rock = Object.Instantiate(Object.FindObjectOfType<GeneratorConfig>().obstacleSets[0].obstacles[0]) as Obstacle;
		rock.transform.position = ship.position + gs.player.transform.rotation * new Vector3(0f, 0f, 40f);
		Input.setMouse(true, new Vector3(360f, 640f, 0f));
		Assert.True(Engine.runUntil(() => rock.GetComponent<Destructable>().getHealth() == 0f, 2f));
		Input.setMouse(false, Vector3.zero);
		swipe(-200f);
		Engine.run(2f);

		EnemyShip enemy = placed<EnemyShip>("Segment_Debris");
		Assert.Equal(enemy, EnemyShip.activeEnemy);
		Destructable hull = enemy.GetComponent<Destructable>();
		enemy.transform.position = ship.position + new Vector3(0f, 0f, 25f);

		Input.setMouse(true, new Vector3(360f, 640f, 0f));
		Assert.True(Engine.runUntil(() => hull.getHealth() == 0f, 3f));
		Assert.Null(EnemyShip.activeEnemy);
		Assert.True(Engine.runUntil(() => GameState.energy < 1f, 5f));
		Assert.Equal("Low energy!", Object.FindObjectOfType<WarningText>().GetComponent<UILabel>().text);
		Input.setMouse(false, Vector3.zero);
		Engine.run(1.5f);
		Assert.True(GameState.energy > 2f);
		Time.timeScale = 0f;
		Engine.step();
		Assert.Equal((int)GameState.energy, bar.GetComponentsInChildren<UISprite>().Count(t => t.alpha == 1f));
		Time.timeScale = 1f;

		ProxyMine mine = toShip(gs, Object.FindObjectOfType<ProxyMine>());
		Engine.run(2.5f);
		Assert.Contains(Engine.log, l => l.StartsWith("Ship hit by Mine"));
		Assert.False(mine);
		Assert.NotNull(Object.FindObjectOfType<Effect>());
		noErrors();
	}

	[Fact]
	public void AnEnemyEscapesWithTheMissionsLineOfFailure()
	{
		GameSceneController gs = startFlight();
		EnemyEscapeAction escape = placed<EnemyEscapeAction>("Segment_Debris");
		EnemyShip enemy = Object.FindObjectOfType<EnemyShip>();
		Application.LoadLevelAdditive("Segment_Debris");
		Engine.step();
		string story = gs.missionController.getGenerationStory();

		// the enemy ahead escapes, not the one of the next segment
		escape.Trigger();
		Assert.NotNull(EnemyShip.activeEnemy);
		Assert.NotEqual(enemy, EnemyShip.activeEnemy);
		Assert.Equal(MissionStory.get(story).character, Transmission.getCurrentSpeaker());
		Assert.Equal(Dialog.d("mission_" + story, "fail"), Transmission.getCurrentMessage());
		Assert.True(Engine.runUntil(() => !enemy, 10f));
		noErrors();
	}

	[Fact]
	public void PathEventsAndChainStepsRunTheirActions()
	{
		GameSceneController gs = startFlight();
		GlobalState.audioEnabled = true;
		UILabel message = Object.FindObjectOfType<Message>().GetComponent<UILabel>();
		SectorMessage sector = Object.FindObjectOfType<SectorMessage>();
		EnergyBar energy = Object.FindObjectOfType<EnergyBar>();

		toShip(gs, placed<MessageAction>("Segment_Gates"));
		Engine.run(0.2f);
		Assert.True(message.enabled);
		Assert.Equal("Low energy!", message.text);
		Assert.Equal(Backdrop.get(gs.backgroundController.getBackdrop()).name, sector.zoneName.text);
		Assert.Equal(GameState.getGalaxyNum().ToString(), sector.galaxyNumber.text);
		Assert.True(sector.zoneName.enabled);
		Assert.Equal("Stay sharp out there.", Transmission.getCurrentMessage());
		Assert.Equal(8f, GameState.speedBoost);
		Assert.Equal(GameState.speed + 8f, gs.player.pathFollower.speed);
		Assert.False(energy.gameObject.activeSelf);
		Assert.False(Weapon.shootingEnabled);
		Assert.Equal(1, GameState.getCoins());
		Assert.True(Object.FindObjectOfType<AudioSource>().isPlaying);
		Engine.run(3.5f);
		Assert.False(sector.zoneName.enabled);

		// the hyperspace chain, set off as the ship passes it: the first step, its delay, an
		// inactive step passed over, the last step
		ChainSequence sequence = Object.FindObjectOfType<ChainSequence>();
		TriggerChain last = sequence.chainStart.nextStep.nextStep;
		ahead(gs, sequence, 10f);
		Engine.run(0.5f);
		Assert.True(HyperspaceTunnel.inHyperspace);
		Assert.False(last.triggered);
		Engine.run(1f);
		Assert.True(last.triggered);
		Assert.False(HyperspaceTunnel.inHyperspace);
		Assert.Equal(8f, GameState.speedBoost);
		noErrors();
	}
}
