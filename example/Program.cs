// The player's part, which Unity's host does for the scripts: starts a scene, then plays it from typed lines.
// dotnet run --project example -- SCENE [WIDTHxHEIGHT]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// With no scene given, print the usage and exit with 2; exit code 1 means the scene named did not
// become the active one.
if (args.Length == 0)
{
	Console.WriteLine("usage: dotnet run --project example -- SCENE [WIDTHxHEIGHT]");
	return 2;
}
if (args.Length > 1)
{
	// "1280x720" sets 1280 by 720, before the load, so the scene's first frame already sees that
	// size.
	var size = args[1].Split('x');
	Screen.width = int.Parse(size[0]);
	Screen.height = int.Parse(size[1]);
}
SceneManager.LoadScene(args[0]);
// As in Unity, LoadScene takes effect in the next frame, so the active scene is read only after
// one is run.
PlayerLoop.Frame();
var scene = SceneManager.GetActiveScene();
if (scene.name != args[0])
{
	return 1;
}
var state = State();
foreach (var shown in state.Values)
{
	Console.WriteLine(shown);
}
string line;
while ((line = Console.ReadLine()) != null)
{
	// At most two words, the second keeping its inner spaces: "Say hello world" gives "Say" and
	// "hello world". A blank line is skipped and not echoed.
	var words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
	if (words.Length == 0)
	{
		continue;
	}
	Console.WriteLine("> " + line);
	Play(words);
	PlayerLoop.Frame();
	// Compared by handle, not name, so that a scene loaded again under the same name is noticed
	// too.
	if (SceneManager.GetActiveScene().handle != scene.handle)
	{
		scene = SceneManager.GetActiveScene();
		Console.WriteLine("scene loaded: " + scene.name);
	}
	var now = State();
	// Only new or altered lines are printed; an object that is gone prints nothing.
	foreach (var changed in now.Where(pair => !state.TryGetValue(pair.Key, out var was) || was != pair.Value))
	{
		Console.WriteLine(changed.Value);
	}
	state = now;
}
return 0;

// A Button field's name presses it; `wait SECONDS` runs the clock on; `METHOD [ARG]` calls a public method of a scene component.
static void Play(string[] words)
{
	// Only components on root objects are searched, never on their children.
	var scripts = SceneManager.GetActiveScene().GetRootGameObjects().SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();
	try
	{
		if (words[0] == "wait" && words.Length == 2)
		{
			PlayerLoop.Run(double.Parse(words[1], CultureInfo.InvariantCulture));
			return;
		}
		var button = scripts.Select(s => s.GetType().GetField(words[0])?.GetValue(s)).OfType<Button>().FirstOrDefault();
		if (button != null && words.Length == 1)
		{
			if (!button.Click())
			{
				Console.WriteLine(words[0] + " is " + (button.enabled ? "not interactable" : "disabled") + ": nothing happens");
			}
			return;
		}
		var arguments = words.Skip(1).ToArray<object>();
		foreach (var script in scripts)
		{
			// Only a method taking exactly as many string parameters as there are arguments (none
			// or one) matches.
			var method = script.GetType().GetMethod(words[0], arguments.Select(a => typeof(string)).ToArray());
			if (method != null)
			{
				method.Invoke(script, arguments);
				return;
			}
		}
		Console.WriteLine("no button or method " + words[0] + " in this scene");
	}
	catch (Exception e)
	{
		// The script's own exception is reported, unwrapped from reflection; a bad `wait` number
		// is reported the same way and the loop goes on.
		PlayerLoop.Report(e is TargetInvocationException ? e.InnerException : e);
	}
}

// Each scene object's state, by its name.
static Dictionary<string, string> State()
{
	var state = new Dictionary<string, string>();
	foreach (var sceneObject in SceneManager.GetActiveScene().GetRootGameObjects())
	{
		var parts = new List<string>();
		if (sceneObject.GetComponent<Text>() is Text text)
		{
			parts.Add("\"" + text.text + "\"");
		}
		if (sceneObject.GetComponent<Button>() is Button button)
		{
			parts.Add((button.enabled ? "enabled" : "disabled") + (button.interactable ? ", interactable" : ", not interactable"));
		}
		else if (sceneObject.GetComponent<Image>() is Image shown)
		{
			parts.Add(shown.enabled ? "enabled" : "disabled");
		}
		if (sceneObject.GetComponent<Image>() is Image image)
		{
			parts.Add("sprite " + (image.overrideSprite?.name ?? "none"));
		}
		if (sceneObject.GetComponent<Canvas>() is Canvas canvas)
		{
			parts.Add(canvas.enabled ? "enabled" : "disabled");
		}
		if (sceneObject.GetComponent<Camera>() is Camera camera)
		{
			parts.Add("camera rect " + camera.rect);
		}
		if (parts.Count > 0)
		{
			// Root objects sharing a name keep only the last one's line; objects with none of
			// these components are never listed.
			state[sceneObject.name] = sceneObject.name + ": " + string.Join(", ", parts);
		}
	}
	return state;
}
