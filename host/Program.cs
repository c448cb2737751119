/*
 * The start: registers the scene builders, loads GameLoad as the engine does on launch and runs
 * frames until the main menu is up (at most BOOT_SECONDS of simulated time). The engine log is
 * printed as it goes; the end says which scene was reached. Exit code 0 when the menu is up.
 */
using System;
using UnityEngine;

public static class Program
{
	public const float BOOT_SECONDS = 120f;

	public static int Main(string[] args)
	{
		try
		{
			Scenes.registerAll();
			if (bootToMenu(BOOT_SECONDS))
			{
				Console.WriteLine("Reached scene: " + Menu.loadedMenuName + " (level " + Engine.loadedLevel + ")");
				return 0;
			}
			Console.WriteLine("Menu not reached after " + BOOT_SECONDS + " s; stopped in scene: " + Engine.loadedLevel);
		}
		catch (Exception e)
		{
			Console.WriteLine("Boot failed in scene " + Engine.loadedLevel + ": " + e);
		}
		return 1;
	}

	// Loads GameLoad and runs until its load tasks are done and it has handed over to the menu.
	public static bool bootToMenu(float maxSeconds)
	{
		Application.LoadLevel(Scenes.GAME_LOAD);
		Engine.step();
		return Engine.runUntil(menuUp, maxSeconds);
	}

	public static bool menuUp()
	{
		return Menu.loadedMenu != null && UnityEngine.Object.FindObjectOfType<GameLoad>() == null;
	}
}
