// Stand-in of the Unity engine: Application, Time, Screen, Input, PlayerPrefs, Resources,
// Debug, LayerMask and their enums.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXPlayer = 1, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }

	public enum KeyCode { Escape = 27 }

	public enum TextAnchor { UpperLeft = 0, MiddleLeft = 3, MiddleCenter = 4 }

	public static class Application
	{
		public static int targetFrameRate { get; set; }

		public static string loadedLevelName { get; internal set; } = string.Empty;

		/// <summary>Set by the player (--platform); LinuxPlayer when started plainly.</summary>
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;

		public static void LoadLevel(string name) { Engine.RequestScene(name, null); }

		public static AsyncOperation LoadLevelAsync(string name)
		{
			var load = new AsyncOperation();
			Engine.RequestScene(name, load);
			return load;
		}

		public static void OpenURL(string url) { Engine.Output.WriteLine("open URL " + url); }

		public static void Quit() { Engine.QuitRequested = true; }
	}

	public static class Time
	{
		/// <summary>Scaled seconds since the player started.</summary>
		public static float time { get; internal set; }

		public static float deltaTime { get; internal set; }

		public static float timeScale { get; set; } = 1f;

		internal static float realtime;
	}

	public static class Screen
	{
		public static int width { get { return 1280; } }

		public static int height { get { return 720; } }
	}

	public static class Input
	{
		/// <summary>True in the frame after the player's key command.</summary>
		public static bool GetKeyDown(string name) { return Engine.KeyDown(name); }

		public static bool GetKeyDown(KeyCode key) { return Engine.KeyDown(key.ToString()); }

		/// <summary>No device is attached, so every axis is at rest.</summary>
		public static float GetAxisRaw(string axisName) { return 0f; }
	}

	/// <summary>Integer preferences, kept in a file of "key=value" lines when the player names one.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		static string file;

		public static int GetInt(string key)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
			if (file != null) File.WriteAllLines(file, values.Select(kv => kv.Key + "=" + kv.Value));
		}

		public static void DeleteAll() { values.Clear(); }

		/// <summary>Reads the player's preferences file (or starts empty) and keeps it up to date.</summary>
		public static void UseFile(string path)
		{
			values.Clear();
			file = path;
			if (path == null || !File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				string[] kv = line.Split('=');
				int value;
				if (kv.Length == 2 && int.TryParse(kv[1], out value)) values[kv[0]] = value;
			}
		}

		public static IEnumerable<KeyValuePair<string, int>> All() { return values.OrderBy(kv => kv.Key).ToList(); }
	}

	public static class Resources
	{
		/// <summary>An asset the player registered; any "Sprites/..." path gives a blank placeholder sprite.</summary>
		public static Object Load(string path) { return Engine.LoadAsset(path); }

		public static Object Load(string path, Type systemTypeInstance)
		{
			Object asset = Engine.LoadAsset(path);
			return systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
		}

		public static T Load<T>(string path) where T : Object { return Engine.LoadAsset(path) as T; }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Log.WriteLine(message); }

		public static void LogError(object message) { Engine.Log.WriteLine("Error: " + message); }
	}

	public struct LayerMask
	{
		static readonly string[] layers = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI", null, null, "ship" };

		public static int NameToLayer(string layerName) { return Array.IndexOf(layers, layerName); }
	}
}
