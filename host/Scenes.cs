/*
 * The scene builders of the host, standing in for the Unity scenes of the boot path: each makes
 * the objects its scene held, with the components and inspector values the scripts expect.
 * GameLoad is the loading screen (the GameLoad runner, the boot switches of EnableSaving and a
 * loading hint); MainMenu is the menu's UI root with its Menu. The flight and segment scenes are
 * in FlightScene.cs, the score and menu screens in MenuScenes.cs.
 */
using UnityEngine;

public static partial class Scenes
{
	public const string GAME_LOAD = "GameLoad";
	public const string MAIN_MENU = "MainMenu";
	const string UI_BASE_PANEL = "UIBasePanel";
	const int UI_HEIGHT = 1280;

	public static void registerAll()
	{
		Engine.registerScene(GAME_LOAD, buildGameLoad);
		Engine.registerScene(MAIN_MENU, buildMainMenu);
		registerFlight();
		registerMenus();
	}

	static void buildGameLoad()
	{
		GameObject root = uiRoot("GameLoad");
		root.AddComponent<EnableSaving>();
		root.AddComponent<GameLoad>();
		Hints hints = root.AddComponent<Hints>();
		hints.hintTitle = node(root, "HintTitle").AddComponent<UILabel>();
		hints.hintText = node(root, "HintText").AddComponent<UILabel>();
	}

	static void buildMainMenu()
	{
		GameObject root = uiRoot("MainMenu");
		root.tag = UI_BASE_PANEL;
		root.SetActive(false);
		Menu menu = root.AddComponent<Menu>();
		menu.sceneName = MAIN_MENU;
		root.SetActive(true);
		node(root, "Version").AddComponent<UILabel>().gameObject.AddComponent<VersionInfo>();
	}

	// An NGUI root sized by GUISizer, as every UI scene has.
	static GameObject uiRoot(string name)
	{
		GameObject root = new GameObject(name);
		root.AddComponent<UIRoot>().manualHeight = UI_HEIGHT;
		root.AddComponent<GUISizer>();
		return root;
	}
}
