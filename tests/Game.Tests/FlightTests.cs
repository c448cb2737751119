// Flight: start and fly a run; obstacles and damage to the end of the run; pause, continue and end.
using System.Linq;
using UnityEngine;
using Xunit;
using static TestGame;

public class FlightTests
{
	static void click<T>() where T : Component
	{
		Object.FindObjectOfType<T>().SendMessage("OnClick");
	}

	// Presses play and flies a run that no crash ends.
	static void playSafe(string tutorial)
	{
		play(tutorial);
		GameState.health = 100f;
	}

	static void endRun()
	{
		click<PauseButton>();
		Engine.run(0.5f);
		click<EndRunButton>();
		Assert.True(Engine.runUntil(() => Object.FindObjectOfType<ScoreScreenController>() != null, 10f));
	}

	// The run is over when the score screen has been loaded.
	static bool ended()
	{
		return Engine.loadedLevel == Scenes.SCORE_MENU;
	}

	[Fact]
	public void PlayStartsARunThatFliesThroughSegmentsAndChangesLanes()
	{
		GameSceneController gs = startFlight();
		GameState.health = 100f; // no crash ends this run
		PlayerController player = gs.player;
		Assert.Equal(0, player.controls.getCurrentLane());

		swipe(200f);
		Engine.run(0.5f);
		Assert.Equal(4f, player.controls.transform.localPosition.x, 1);
		swipe(-200f);
		swipe(-200f);
		Engine.run(0.5f);
		Assert.Equal(-4f, player.controls.transform.localPosition.x, 1);

		// no crate is placed before the cargo tutorial
		Assert.False(Engine.runUntil(() => Object.FindObjectOfType<CargoCrate>() != null, 12f));
		Assert.True(GameState.distance > 400f);
		Assert.True(GameState.getScore() > 0);
		Assert.True(Engine.log.Count(l => l.StartsWith("Loading: ")) >= 4);
		Assert.True(gs.segmentController.getTravelingPath().getLength() > 600f);
		Assert.Equal(GameState.getScore().ToString(), Object.FindObjectOfType<ScoreText>().GetComponent<UILabel>().text);
		int parsecs = (int)(GameState.distance * Constants.getFloat("distanceScale"));
		Assert.Contains(parsecs.ToString(), Object.FindObjectOfType<DistanceText>().GetComponent<UILabel>().text);

		GlobalState.leftyMode = true;
		Engine.step();
		Assert.Equal("Left", Object.FindObjectOfType<PauseButton>().transform.parent.name);
		Assert.DoesNotContain(Engine.log, l => l.StartsWith("Error"));

		// the cargo tutorial: ended early it sets no hook and stays queued; flown to its end it
		// sets the hook, and the next run places crates
		Player p = Player.getCurrent();
		endRun();
		playSafe("tutorial_cargo");
		endRun();
		Assert.False(Tutorials.tutorialComplete(p, Tutorials.Hook.cargo));
		playSafe(string.Empty);
		Assert.Equal("tutorial_cargo", GameState.tutorial);
		Assert.True(Engine.runUntil(() => GameState.tutorialComplete, 30f));
		endRun();
		Assert.True(Tutorials.tutorialComplete(p, Tutorials.Hook.cargo));
		playSafe(string.Empty);
		Assert.Equal(string.Empty, GameState.tutorial);
		Assert.True(Engine.runUntil(() => Object.FindObjectOfType<CargoCrate>() != null, 30f));
	}

	[Fact]
	public void ObstaclesInTheLaneCostHealthUntilTheShipIsDisabledAndTheRunEnds()
	{
		GameSceneController gs = startFlight();
		Assert.True(Engine.runUntil(() => Obstacle.getActive().Any(o => o.GetComponent<Destructable>() != null), 10f));

		// a hit while the camera still shakes from the one before: the camera comes back to rest
		Transform lens = gs.player.gameCamera.theCamera.transform;
		gs.player.spaceship.doDamage(null);
		Engine.run(0.1f);
		gs.player.spaceship.doDamage(null);
		Assert.True(Engine.runUntil(() => lens.localPosition == Vector3.zero, 2f));

		Assert.True(Engine.runUntil(() => GameState.health < 3f, 60f));
		Assert.True(Engine.runUntil(() => !GameState.alive, 120f));
		Assert.Equal(0f, GameState.health);
		Assert.True(gs.player.movement.disabled);
		Assert.True(Engine.runUntil(ended, 5f));
	}

	[Fact]
	public void PauseStopsTheRunAndAContinueForPremiumRestoresTheShip()
	{
		GameSceneController gs = startFlight();
		Engine.run(1f);
		click<PauseButton>();
		Engine.run(1f);
		float distance = GameState.distance;
		Engine.run(1f);
		Assert.True(gs.isPaused());
		Assert.Equal(distance, GameState.distance);
		click<UnpauseButton>();
		Engine.run(1f);
		Assert.False(gs.isPaused());
		Assert.True(GameState.distance > distance);

		Player player = Player.getCurrent();
		Tutorials.triggerHook(Tutorials.Hook.cargo, player);
		Tutorials.triggerHook(Tutorials.Hook.shields, player);
		Tutorials.triggerHook(Tutorials.Hook.crew, player);
		player.setPremium(5);
		GameState.health = 0f;
		Assert.True(Engine.runUntil(() => Object.FindObjectOfType<ContinueDialog>() != null, 5f));
		Assert.False(GameState.alive);
		click<ContinueButton>();
		Engine.step();
		Assert.True(GameState.alive);
		Assert.Equal(3f, GameState.health);
		Assert.Equal(3, player.getPremium());
		Assert.Equal(4, GameState.getContinueCost());

		click<PauseButton>();
		Engine.run(0.5f);
		click<EndRunButton>();
		Engine.step();
		Assert.True(ended());
	}
}
