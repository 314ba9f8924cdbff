// Stand-in for the Unity engine's scripts and player loop (UnityEngine), which can't be had here.
// After a scene loads, each behaviour's Start runs once, then Update every frame; the game clock moves on
// by a fixed step each frame, and a coroutine is resumed once its WaitForSeconds has passed on that clock.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		internal readonly List<(IEnumerator routine, long resumeAt)> coroutines = new List<(IEnumerator, long)>();

		// Runs the routine to its first yield at once.
		public void StartCoroutine(IEnumerator routine)
		{
			PlayerLoop.Step(this, routine);
		}

		public static void print(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class PlayerLoop
	{
		public const int FrameMilliseconds = 20;

		// The game clock, in milliseconds.
		public static long clock { get; private set; }

		public static void Frame()
		{
			SceneManager.LoadPending();
			clock += FrameMilliseconds;
			var behaviours = SceneManager.GetActiveScene().GetRootGameObjects().SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();
			foreach (var behaviour in behaviours.Where(b => !b.started))
			{
				behaviour.started = true;
				Call(behaviour, "Start");
			}
			foreach (var behaviour in behaviours.Where(b => b.enabled))
			{
				Call(behaviour, "Update");
			}
			foreach (var behaviour in behaviours)
			{
				foreach (var due in behaviour.coroutines.Where(c => c.resumeAt <= clock).ToList())
				{
					behaviour.coroutines.Remove(due);
					Step(behaviour, due.routine);
				}
			}
			SceneManager.LoadPending();
			PlayerPrefs.Save();
		}

		// Runs frames until the clock has moved on by that many seconds.
		public static void Run(double seconds)
		{
			var end = clock + (long)Math.Round(seconds * 1000);
			while (clock < end)
			{
				Frame();
			}
		}

		internal static void Step(MonoBehaviour owner, IEnumerator routine)
		{
			try
			{
				if (routine.MoveNext())
				{
					var wait = routine.Current is WaitForSeconds w ? (long)Math.Round(w.seconds * 1000) : 1;
					owner.coroutines.Add((routine, clock + wait));
				}
			}
			catch (Exception e)
			{
				Report(e);
			}
		}

		static void Call(MonoBehaviour behaviour, string method)
		{
			var found = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			try
			{
				found?.Invoke(behaviour, null);
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException);
			}
		}

		// As in Unity, an exception thrown by a script is printed and the game goes on.
		public static void Report(Exception e)
		{
			Console.WriteLine(e.GetType().Name + ": " + e.Message);
		}
	}
}
