using System;
using System.Collections.Generic;
using UnityEngine;

public static class Tutorials
{
	public enum Hook { cargo, shields, crew }
	public static bool tutorialComplete(Player player, Hook hook) { throw new NotImplementedException(); }
	public static void triggerHook(Hook hook, Player player) { }
	public static string getCounterKey(Hook hook) { throw new NotImplementedException(); }
	public static bool isIntroComplete(Player player) { throw new NotImplementedException(); }
}
