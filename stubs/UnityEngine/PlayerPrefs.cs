// Stand-in for the Unity engine's PlayerPrefs (UnityEngine), which can't be had here: ints, floats and strings by key,
// kept in PlayerPrefs.txt in the working folder so that the next start of the game finds what the last one saved.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";
		static Dictionary<string, object> values;
		static bool changed;

		static Dictionary<string, object> Values => values ??= Read();

		public static int GetInt(string key, int defaultValue = 0)
		{
			return Values.TryGetValue(key, out var value) && value is int found ? found : defaultValue;
		}

		public static float GetFloat(string key, float defaultValue = 0f)
		{
			return Values.TryGetValue(key, out var value) && value is float found ? found : defaultValue;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return Values.TryGetValue(key, out var value) && value is string found ? found : defaultValue;
		}

		public static void SetInt(string key, int value) => Set(key, value);

		public static void SetFloat(string key, float value) => Set(key, value);

		public static void SetString(string key, string value) => Set(key, value);

		public static void DeleteAll()
		{
			Values.Clear();
			File.Delete(FileName);
			changed = false;
		}

		// Writes the file; the player loop calls it at the end of each frame.
		public static void Save()
		{
			// Nothing is written but by Save, whereas Unity also writes the prefs when the
			// application quits.
			if (!changed)
			{
				return;
			}
			File.WriteAllLines(FileName, Values.Select(pair => pair.Value switch
			{
				int i => "int\t" + pair.Key + "\t" + i.ToString(CultureInfo.InvariantCulture),
				float f => "float\t" + pair.Key + "\t" + f.ToString("R", CultureInfo.InvariantCulture),
				_ => "string\t" + pair.Key + "\t" + pair.Value,
			}));
			changed = false;
		}

		static void Set(string key, object value)
		{
			Values[key] = value;
			changed = true;
		}

		static Dictionary<string, object> Read()
		{
			var read = new Dictionary<string, object>();
			if (!File.Exists(FileName))
			{
				return read;
			}
			foreach (var line in File.ReadAllLines(FileName))
			{
				var parts = line.Split('\t', 3);
				read[parts[1]] = parts[0] switch
				{
					"int" => int.Parse(parts[2], CultureInfo.InvariantCulture),
					"float" => float.Parse(parts[2], CultureInfo.InvariantCulture),
					_ => parts[2],
				};
			}
			return read;
		}
	}
}
