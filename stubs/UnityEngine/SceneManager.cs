// Stand-in for the Unity engine's scene loading (UnityEngine.SceneManagement), which can't be had here.
// A scene is built from its scene file, Scenes/NAME.txt beside the program: the values, references and
// button listeners that the scene hands its scripts (see README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		readonly GameObject[] objects;

		internal Scene(string name, int handle, GameObject[] objects)
		{
			this.name = name;
			this.handle = handle;
			this.objects = objects;
		}

		public string name { get; }

		// A new number for each scene loaded.
		public int handle { get; }

		public GameObject[] GetRootGameObjects()
		{
			return objects ?? new GameObject[0];
		}
	}

	public static class SceneManager
	{
		static readonly Type[] sceneObjectTypes = { typeof(Text), typeof(Image), typeof(Button), typeof(Canvas), typeof(Sprite) };
		static Scene active;
		static string pending;

		// The scene is built at the end of the frame; the old scene's objects and coroutines go.
		public static void LoadScene(string sceneName)
		{
			pending = sceneName;
		}

		public static Scene GetActiveScene()
		{
			return active;
		}

		internal static void LoadPending()
		{
			if (pending == null)
			{
				return;
			}
			var sceneName = pending;
			pending = null;
			var file = Path.Combine(AppContext.BaseDirectory, "Scenes", sceneName + ".txt");
			if (!File.Exists(file))
			{
				Console.WriteLine("Scene '" + sceneName + "' couldn't be loaded: there is no " + file);
				return;
			}
			active = new Scene(sceneName, active.handle + 1, Build(sceneName, File.ReadAllLines(file)));
		}

		static GameObject[] Build(string sceneName, string[] lines)
		{
			var root = new GameObject(sceneName);
			var objects = new List<GameObject> { root };
			var settings = new List<string[]>();
			foreach (var line in lines.Select(l => l.Split('#')[0].Trim()).Where(l => l.Length > 0))
			{
				var words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
				if (words.Length == 1)
				{
					root.AddComponent(FindType(words[0]));
				}
				else
				{
					settings.Add(words);
				}
			}
			var set = settings.Where(w => w[1] != ">").Select(w => w[0]).ToHashSet();
			foreach (var component in root.GetComponents<Component>())
			{
				foreach (var field in component.GetType().GetFields().Where(f => sceneObjectTypes.Contains(f.FieldType) && !set.Contains(f.Name)))
				{
					if (field.FieldType == typeof(Sprite))
					{
						field.SetValue(component, new Sprite { name = field.Name });
						continue;
					}
					var sceneObject = new GameObject(field.Name);
					objects.Add(sceneObject);
					field.SetValue(component, sceneObject.AddComponent(field.FieldType));
					if (field.FieldType == typeof(Button))
					{
						sceneObject.AddComponent(typeof(Image));
					}
				}
			}
			foreach (var words in settings)
			{
				var path = words[0].Split('.');
				var (component, field) = Find(root, c => c.GetType().GetField(path[0]), path[0]);
				if (path.Length > 1)
				{
					// FIELD.MEMBER[.MEMBER] VALUE: a property of the object in that field; a sprite by its name.
					var target = path.Skip(1).SkipLast(1).Aggregate(field.GetValue(component), (owner, name) => owner.GetType().GetProperty(name).GetValue(owner));
					var property = target.GetType().GetProperty(path[^1]);
					if (property.PropertyType == typeof(Sprite))
					{
						var (owner, sprite) = Find(root, c => c.GetType().GetField(words[1]), words[1]);
						property.SetValue(target, sprite.GetValue(owner));
					}
					else
					{
						property.SetValue(target, Read(words, property.PropertyType));
					}
				}
				else if (words[1] == ">")
				{
					var button = (Button)field.GetValue(component);
					foreach (var methodName in words.Skip(2))
					{
						var (owner, method) = Find(root, c => c.GetType().GetMethod(methodName, Type.EmptyTypes), methodName);
						button.listeners.Add((Action)Delegate.CreateDelegate(typeof(Action), owner, method));
					}
				}
				else if (typeof(Component).IsAssignableFrom(field.FieldType))
				{
					field.SetValue(component, objects.First(o => o.name == words[1]).GetComponent(field.FieldType));
				}
				else
				{
					field.SetValue(component, Read(words, field.FieldType));
				}
			}
			return objects.ToArray();
		}

		// The value after the member's name, read by its type.
		static object Read(string[] words, Type type)
		{
			return Convert.ChangeType(string.Join(" ", words.Skip(1)), type, CultureInfo.InvariantCulture);
		}

		// The first component of the scene's object that has that member.
		static (Component, T) Find<T>(GameObject root, Func<Component, T> member, string name) where T : class
		{
			foreach (var component in root.GetComponents<Component>())
			{
				if (member(component) is T found)
				{
					return (component, found);
				}
			}
			throw new InvalidOperationException("No component of the scene has " + name);
		}

		// A component class by its name, in the engine or, as in Unity, in the scripts' assembly Assembly-CSharp.
		static Type FindType(string name)
		{
			return typeof(Component).Assembly.GetType("UnityEngine." + name)
				?? Assembly.Load("Assembly-CSharp").GetType(name)
				?? throw new InvalidOperationException("No component class " + name);
		}
	}
}
