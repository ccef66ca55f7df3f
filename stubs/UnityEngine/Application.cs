// Stand-in for the Unity engine's API: the application, screen, time, log and saved preferences.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		OSXEditor,
		OSXPlayer,
		WindowsPlayer,
		WindowsEditor,
		LinuxPlayer,
		IPhonePlayer,
		Android
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.WindowsPlayer;

		public static string loadedLevelName { get; internal set; }

		/// <summary>
		/// The level is built at the end of the frame.
		/// </summary>
		public static void LoadLevel(string name)
		{
			Engine.PendingLevel = name;
		}
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 800;
	}

	/// <summary>
	/// Every frame lasts 1/60 s, so a run repeats exactly.
	/// </summary>
	public static class Time
	{
		public static float deltaTime
		{
			get { return 1 / 60f; }
		}

		public static float realtimeSinceStartup
		{
			get { return Engine.FrameCount / 60f; }
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	/// <summary>
	/// Kept in a text file, a key and its value a line, read when the path is set and written on
	/// each change; with no path, in memory only.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values = new Dictionary<string, string>();
		static string path;

		// Stand-in only: where the preferences are kept.
		public static string Path
		{
			get { return path; }
			set
			{
				path = value;
				values = new Dictionary<string, string>();
				if (path != null && File.Exists(path))
				{
					foreach (var line in File.ReadAllLines(path).Where(l => l.Contains('\t')))
					{
						var parts = line.Split('\t');
						values[parts[0]] = parts[1];
					}
				}
			}
		}

		public static bool HasKey(string key)
		{
			return values.ContainsKey(key);
		}

		public static string GetString(string key)
		{
			string value;
			return values.TryGetValue(key, out value) ? value : "";
		}

		public static int GetInt(string key)
		{
			int value;
			int.TryParse(GetString(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
			return value;
		}

		public static float GetFloat(string key)
		{
			float value;
			float.TryParse(GetString(key), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
			return value;
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
			Save();
		}

		public static void SetInt(string key, int value)
		{
			SetString(key, value.ToString(CultureInfo.InvariantCulture));
		}

		public static void SetFloat(string key, float value)
		{
			SetString(key, value.ToString("R", CultureInfo.InvariantCulture));
		}

		public static void DeleteAll()
		{
			values.Clear();
			Save();
		}

		static void Save()
		{
			if (path != null)
			{
				File.WriteAllLines(path, values.Select(v => v.Key + "\t" + v.Value));
			}
		}
	}
}
