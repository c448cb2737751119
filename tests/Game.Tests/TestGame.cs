/*
 * The fixture every test starts from. fresh(): an empty scene and an empty save (a new
 * PlayerPrefs file), with the static state of the game, the plug-in stand-ins and the host as a
 * new process has it, and the scene builders registered. restart(): the same, on the save that is
 * there, as when the game is started again. boot() / toMenu(): load GameLoad and run until the
 * main menu is up. startFlight(): boot with the intro done and the given crew hired, and press
 * play (play() presses it from anywhere); swipe() changes lanes. node() and menu() build the
 * screens a test needs under the menu. showMe(): a job's "show me" click, run until that menu is
 * up.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class TestGame
{
	public static string prefsPath;

	// Each static field with the value it had before any test ran; collections with their items.
	private static List<Static> statics;

	private class Static
	{
		public FieldInfo field;
		public object value;
		public object[] items;
	}

	public static void fresh()
	{
		if (prefsPath != null) File.Delete(prefsPath);
		prefsPath = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N") + ".json");
		restart();
	}

	public static void restart()
	{
		Engine.reset();
		PlayerPrefs.path = prefsPath;
		UnityEngine.Random.seed = 1;
		if (statics == null) snapshot();
		else restore();
		Scenes.registerAll();
	}

	public static void boot()
	{
		fresh();
		toMenu();
	}

	public static void toMenu()
	{
		Assert.True(Program.bootToMenu(Program.BOOT_SECONDS), "menu not reached; last log: " + string.Join("\n", Engine.log.GetRange(Math.Max(0, Engine.log.Count - 10), Math.Min(10, Engine.log.Count))));
	}

	public static GameSceneController startFlight(params string[] crew)
	{
		boot();
		Player player = Player.getCurrent();
		player.removeTutorial(Tutorials.getIntroMission());
		foreach (string id in crew)
		{
			player.setCredits(CrewMember.get(id).hireCost);
			Assert.True(CrewMember.get(id).playerHire(player));
		}
		play(string.Empty);
		return GameSceneController.find();
	}

	// Presses play on a button as a menu holds it, naming a tutorial or none, and runs into the flight.
	public static void play(string tutorial)
	{
		LoadFlightButton button = new GameObject("Play").AddComponent<LoadFlightButton>();
		button.tutorial = tutorial;
		button.SendMessage("OnClick");
		Assert.True(Engine.runUntil(() => GameSceneController.find() != null && !GameState.preflight, 10f));
	}

	// A swipe across the screen by dx pixels, as a finger makes it.
	public static void swipe(float dx)
	{
		Vector2 from = new Vector2(360f, 640f);
		Input.setTouches(new Touch(1, from, TouchPhase.Began));
		Engine.step();
		Input.setTouches(new Touch(1, new Vector2(from.x + dx, from.y), TouchPhase.Moved));
		Engine.step();
		Input.setTouches(new Touch(1, new Vector2(from.x + dx, from.y), TouchPhase.Ended));
		Engine.step();
		Input.setTouches();
	}

	// A new child object of parent.
	public static GameObject node(GameObject parent, string name)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go;
	}

	// The UI base panel of the menu that is up.
	public static GameObject menu()
	{
		return GameObject.FindGameObjectWithTag("UIBasePanel");
	}

	// Clicks a job's "show me" button, as the job bar does, and runs until that job's menu is up.
	public static void showMe(string jobId, string menuName)
	{
		ShowMeButton button = new GameObject("ShowMe").AddComponent<ShowMeButton>();
		button.destination = Job.get(jobId).showMeMenu;
		button.SendMessage("OnClick");
		Engine.step();
		Assert.True(Engine.runUntil(() => Menu.loadedMenuName == menuName && UnityEngine.Object.FindObjectOfType<GameLoad>() == null, 30f));
		Engine.step();
	}

	private static void snapshot()
	{
		statics = new List<Static>();
		foreach (Assembly a in new Assembly[] { typeof(GameLoad).Assembly, typeof(FB).Assembly, typeof(Scenes).Assembly })
		{
			foreach (Type t in a.GetTypes())
			{
				if (t.ContainsGenericParameters) continue;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsLiteral) continue;
					Static s = new Static { field = f, value = f.GetValue(null) };
					if (s.value is Array) s.items = new ArrayList((Array)s.value).ToArray();
					else if (s.value is IDictionary) s.items = entries((IDictionary)s.value);
					else if (s.value is IList) s.items = new ArrayList((IList)s.value).ToArray();
					if (!f.IsInitOnly || s.items != null || clearable(s.value)) statics.Add(s);
				}
			}
		}
	}

	private static void restore()
	{
		foreach (Static s in statics)
		{
			if (s.value is Array) Array.Copy(s.items, (Array)s.value, s.items.Length);
			else if (s.value is IDictionary)
			{
				IDictionary d = (IDictionary)s.value;
				d.Clear();
				foreach (DictionaryEntry e in s.items) d[e.Key] = e.Value;
			}
			else if (s.value is IList)
			{
				IList l = (IList)s.value;
				l.Clear();
				foreach (object o in s.items) l.Add(o);
			}
			else if (clearable(s.value)) s.value.GetType().GetMethod("Clear", Type.EmptyTypes).Invoke(s.value, null);
			if (!s.field.IsInitOnly) s.field.SetValue(null, s.value);
		}
	}

	private static object[] entries(IDictionary d)
	{
		List<object> list = new List<object>();
		foreach (DictionaryEntry e in d) list.Add(e);
		return list.ToArray();
	}

	// An empty set, queue or stack that a type's initializer made: emptied again on restore.
	private static bool clearable(object value)
	{
		if (!(value is IEnumerable) || value is string) return false;
		MethodInfo clear = value.GetType().GetMethod("Clear", Type.EmptyTypes);
		PropertyInfo count = value.GetType().GetProperty("Count");
		return clear != null && count != null && (int)count.GetValue(value) == 0;
	}
}
