// The start: plays the game as the engine player would. It hands the engine stand-in the scene
// builder, loads scene 0 as the phone does, then reads one command a line until input ends or the
// game quits: wait S, click NAME, swipe X1 Y1 X2 Y2, slider V, key escape, show.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	public static void Main () {
		// Scene 0 is built here, before any command is read, so even a first `show` sees the
		// splash objects.
		Engine.Start(Scenes.Build);
		string line;
		// Quitting is checked before each read, so once a command makes the game quit no further
		// line is taken; end of input ends the loop as well.
		while (!Engine.quitting && (line = Console.ReadLine()) != null) {
			Commands.Run(line);
		}
		if (Engine.quitting) Console.WriteLine("the game quit");
	}
}

public static class Commands {
	public static void Run (string line) {
		string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0) return;
		List<float> number = new List<float>();
		foreach (string w in word.Skip(1)) {
			if (float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out float n)) number.Add(n);
		}
		// True only when every word after the first parsed as an invariant-culture float: "swipe 0
		// -6 0 4" gives four of four, while "wait 1,5" gives none and falls through to unknown
		// command.
		bool numbers = number.Count == word.Length - 1;
		if (word[0] == "wait" && word.Length == 2 && numbers) {
			// Seconds become whole frames of Time.deltaTime, rounded: wait 1.1 runs 55 frames,
			// wait 0.005 runs none.
			for (int frame = (int)Math.Round(number[0] / Time.deltaTime); frame > 0 && !Engine.quitting; frame--) Engine.Frame();
		} else if (word[0] == "click" && word.Length == 2) {
			Click(word[1]);
		} else if (word[0] == "swipe" && word.Length == 5 && numbers) {
			// A swipe is two frames with nothing between: the touch begins at the first point and
			// ends at the second one frame later.
			Engine.Frame(new[] { new Touch { position = new Vector2(number[0], number[1]), phase = TouchPhase.Began } });
			Engine.Frame(new[] { new Touch { position = new Vector2(number[2], number[3]), phase = TouchPhase.Ended } });
		} else if (word[0] == "slider" && word.Length == 2 && numbers) {
			if (Scenes.slider == null) {
				Console.WriteLine("no slider in scene " + Engine.loadedLevel);
			} else {
				// No frame runs here; the value is set and the bound handler called at once, as a
				// slider's change event would.
				Scenes.slider.value = number[0];
				Scenes.sliderChanged();
			}
		} else if (word[0] == "key" && word.Length == 2 && word[1] == "escape") {
			Engine.Frame(null, new[] { KeyCode.Escape });
		} else if (word[0] == "show" && word.Length == 1) {
			Show();
		} else {
			Console.WriteLine("unknown command: " + line.Trim());
		}
	}

	// A button press: the public method NAME of the scene's script that has it.
	static void Click (string name) {
		// The scripts are listed up front because a clicked method may make new objects, which
		// join Engine.scene while it would still be enumerated.
		foreach (MonoBehaviour script in Engine.objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList()) {
			// Only a public, parameterless instance method declared on the script's own class
			// counts, so inherited members such as Invoke never match; the first script in scene
			// order that has one wins.
			MethodInfo method = script.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
			if (method != null) {
				// DoNotWrapExceptions lets a script's exception surface as itself instead of
				// inside a TargetInvocationException.
				method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
				return;
			}
		}
		Console.WriteLine("no script in scene " + Engine.loadedLevel + " has " + name);
	}

	static void Show () {
		Console.WriteLine("scene " + Engine.loadedLevel + ", camera aspect " + Camera.main.aspect.ToString(CultureInfo.InvariantCulture));
		foreach (GameObject o in Engine.objects) {
			Text text = o.GetComponent<Text>();
			Image image = o.GetComponent<Image>();
			SpriteRenderer sprite = o.GetComponent<SpriteRenderer>();
			AudioSource sound = o.GetComponent<AudioSource>();
			// Newlines are escaped so each text stays on one output line.
			if (text != null) Console.WriteLine(o.name + ": \"" + text.text.Replace("\n", "\\n") + "\"");
			if (image != null) Console.WriteLine(o.name + ": image " + (image.sprite != null ? image.sprite.name : "none") + ", " + image.color);
			if (sprite != null) Console.WriteLine(o.name + ": sprite " + (sprite.sprite != null ? sprite.sprite.name : "none") + ", " + sprite.color);
			if (sound != null) Console.WriteLine(o.name + ": sound " + (sound.isPlaying ? "playing" : "stopped") + (sound.mute ? ", muted" : ""));
			if (Scenes.moving.Contains(o)) Console.WriteLine(o.name + ": at " + o.transform.position);
		}
	}
}
