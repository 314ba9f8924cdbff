using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// PlayerPrefs, the loaded scene and ClickEffects' static fields are shared.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from cleared PlayerPrefs, ClickEffects' statics at their first values and a seeded Random,
// and reads back what the stand-ins print.
public abstract class SceneTest : IDisposable
{
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter();

	protected SceneTest()
	{
		// Cleared first, so no save left by another test is read back.
		PlayerPrefs.DeleteAll();
		Restart();
		// A fixed seed makes every roll repeat from run to run.
		UnityEngine.Random.InitState(7);
		// Captured from here on, so Printed also sees what a scene load prints.
		Console.SetOut(output);
	}

	public void Dispose()
	{
		Console.SetOut(console);
	}

	// What a new start of the program has: the statics at their first values.
	protected static void Restart()
	{
		ClickEffects.gold = 0;
		ClickEffects.rbTokens = 0;
		ClickEffects.enderMasterMiner = 0;
		ClickEffects.enderTree1 = 0;
		ClickEffects.enderTree2 = 0;
		ClickEffects.enderBonusGold = 0;
		ClickEffects.enderBonusMining = 0;
		ClickEffects.saveFix = false;
	}

	// Loads the scene as the host does, runs its first frame, and returns its script.
	protected static T Load<T>(string scene) where T : MonoBehaviour
	{
		SceneManager.LoadScene(scene);
		PlayerLoop.Frame();
		return UnityEngine.Object.FindObjectOfType<T>();
	}

	// How many printed lines hold the text.
	protected int Printed(string text)
	{
		return output.ToString().Split('\n').Count(line => line.Contains(text));
	}
}
