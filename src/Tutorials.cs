/*
 * Tutorial progress on the Player. Each hook (a feature the player is taught) is complete once its
 * counter, "tutorial_" plus the hook name, is above zero; triggerHook sets it, and so does the
 * tutorial mission of that id once it is flown to its end (Player.removeTutorial). The intro is the
 * tutorial mission named by the constant "introTutorial", queued for a new player; it is complete
 * once it is no longer the next tutorial to fly.
 */
using UnityEngine;

public static class Tutorials
{
	public enum Hook { cargo, shields, crew }

	const string PREFIX = "tutorial_";

	public static bool tutorialComplete(Player player, Hook hook)
	{
		return player.getCounter(getCounterKey(hook)) > 0;
	}

	public static void triggerHook(Hook hook, Player player)
	{
		player.setCounter(getCounterKey(hook), 1);
	}

	public static string getCounterKey(Hook hook)
	{
		return PREFIX + hook.ToString();
	}

	public static bool isIntroComplete(Player player)
	{
		return player.nextTutorial() != getIntroMission();
	}

	public static string getIntroMission()
	{
		return Constants.getString("introTutorial");
	}
}
