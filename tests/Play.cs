using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the game as a user would, through the example's scene builder and commands.
static class Play {
	// The scripts' statics as the program first holds them, read before any test runs a script.
	static readonly Dictionary<FieldInfo, object> first = typeof(menu_manager).Assembly.GetTypes()
		.SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(field => !field.IsLiteral && !field.IsInitOnly)
		.ToDictionary(field => field, field => field.GetValue(null));

	// A new start on a fresh phone: PlayerPrefs empty, the scripts' statics at their first values,
	// scene 0 loaded; the seed makes the dice repeatable.
	public static void Start (int seed = 1) {
		PlayerPrefs.DeleteAll();
		foreach (KeyValuePair<FieldInfo, object> field in first) field.Key.SetValue(null, field.Value);
		UnityEngine.Random.InitState(seed);
		Engine.Start(Scenes.Build);
	}

	public static void Do (params string[] commands) {
		foreach (string command in commands) Commands.Run(command);
	}

	// From the splash through the main menu to the level menu, the game chosen: 3 cricket, 4 colours.
	public static void Menu (int level, int seed = 1) {
		Start(seed);
		Do("wait 4.1", level == 3 ? "click select_crick" : "click select_colours", "wait 0.1");
	}

	public static void Game (int level, int seed = 1) {
		Menu(level, seed);
		Do("click play_the_game", "wait 0.1");
	}

	// Cricket with the user's team chosen and play started.
	public static void Cricket (string team = "t_india", int seed = 1) {
		Game(3, seed);
		Do("click change_status", "wait 3", "click " + team, "click change_toplay", "wait 3.1");
	}

	public static string Text (string name) { return GameObject.Find(name).GetComponent<Text>().text; }
	public static Vector3 At (string name) { return GameObject.Find(name).transform.position; }
	public static T Get<T> (string name) { return GameObject.Find(name).GetComponent<T>(); }
}
