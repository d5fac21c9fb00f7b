// Plain stand-in for the Unity engine, not Unity's code: the application, game time and the
// player's saved settings.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>At the end of the frame the scene is destroyed and the host builds scene index.</summary>
		public static void LoadLevel(int index) => PlayerLoop.levelToLoad = index;

		/// <summary>Recorded for the host to show.</summary>
		public static void OpenURL(string url) => PlayerLoop.openedURL = url;

		/// <summary>Ends the host's loop.</summary>
		public static void Quit() => PlayerLoop.quit = true;
	}

	public static class Time
	{
		public static float timeScale { get; set; } = 1;

		/// <summary>The fixed frame step, scaled.</summary>
		public static float deltaTime => PlayerLoop.step * timeScale;
	}

	/// <summary>Held in memory; Save writes them to the file that Load, at the program's start, read them from.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values = new Dictionary<string, object>();
		static string file;

		public static void Load(string path)
		{
			file = path;
			values = new Dictionary<string, object>();
			if (!File.Exists(path)) return;
			foreach (string[] entry in File.ReadAllLines(path).Select(line => line.Split('\t', 3)).Where(entry => entry.Length == 3))
				values[entry[1]] = entry[0] == "int" ? int.Parse(entry[2]) : entry[2];
		}

		public static void Save()
		{
			if (file != null)
				File.WriteAllLines(file, values.Select(pair => (pair.Value is int ? "int\t" : "string\t") + pair.Key + "\t" + pair.Value));
		}

		public static int GetInt(string key) => GetInt(key, 0);
		public static int GetInt(string key, int defaultValue) => values.TryGetValue(key, out object value) && value is int i ? i : defaultValue;
		public static void SetInt(string key, int value) => values[key] = value;
		public static string GetString(string key) => values.TryGetValue(key, out object value) && value is string s ? s : "";
		public static void SetString(string key, string value) => values[key] = value;
	}
}
