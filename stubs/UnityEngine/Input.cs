// A plain stand-in for the game engine's API (Unity 4), written for this project so the scripts
// can run without the engine: input, time, screen, application, saved preferences and device.
// The host (Host) sets input and screen size.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>Mouse coordinates start bottom left. Only mouse button 0 exists.</summary>
	public static class Input
	{
		internal static bool held, pressFrame, releaseFrame;
		internal static readonly HashSet<string> keysDown = new HashSet<string>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static Vector3 mousePosition { get; internal set; }
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && pressFrame; }
		public static bool GetKeyDown(string name) { return keysDown.Contains(name); }
		public static float GetAxis(string axisName) { float v; return axes.TryGetValue(axisName, out v) ? v : 0; }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get { return (float)Host.now; } }
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 800;
	}

	public enum RuntimePlatform
	{
		WindowsPlayer = 2,
		Android = 11
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		/// <summary>WindowsPlayer unless the host picks Android.</summary>
		public static RuntimePlatform platform = RuntimePlatform.WindowsPlayer;

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name)
		{
			if (!Host.builders.ContainsKey(name)) throw new ArgumentException("No scene named \"" + name + "\" is registered");
			Host.levelToLoad = name;
		}
	}

	/// <summary>Typed like the engine's: an int key read as a string (or the reverse) gives the default. In memory.</summary>
	public static class PlayerPrefs
	{
		static readonly SortedDictionary<string, object> prefs = new SortedDictionary<string, object>(StringComparer.Ordinal);
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static void SetString(string key, string value) { prefs[key] = value; }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { object v; return prefs.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { object v; return prefs.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
		public static bool HasKey(string key) { return prefs.ContainsKey(key); }
		public static void DeleteAll() { prefs.Clear(); }

		/// <summary>Host side, not the engine's: every entry as "key=value", by key.</summary>
		public static List<string> Entries()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> e in prefs) lines.Add(e.Key + "=" + e.Value);
			return lines;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Handheld
	{
		public static void Vibrate() { }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}
}
