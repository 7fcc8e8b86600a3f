// Stand-in for the Unity engine: what the device and the host give the scripts (input, screen,
// vibration, saved preferences, scene loading, links), plain, set by the host or a test.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace UnityEngine
{
	public enum KeyCode { RightAlt, Mouse1 }

	public static class Input
	{
		static Dictionary<string, float> axes = new Dictionary<string, float>();
		static HashSet<string> held = new HashSet<string>(), pressed = new HashSet<string>(), down = new HashSet<string>();

		public static Vector3 acceleration { get; set; }
		public static Vector3 mousePosition { get; set; }

		/// <summary>Stand-in: sets an axis such as "Horizontal" (-1 to 1).</summary>
		public static void SetAxis(string axis, float value) => axes[axis] = value;
		/// <summary>Stand-in: a key, mouse button ("mouse 1") or named button ("Fire2") goes down; it counts as down in the next frame only.</summary>
		public static void Press(string key) => pressed.Add(key);
		/// <summary>Stand-in: a key held down or let go.</summary>
		public static void Hold(string key, bool down) { if (down) held.Add(key); else held.Remove(key); }

		internal static void NextFrame() { down = pressed; pressed = new HashSet<string>(); }
		internal static void Clear()
		{
			axes.Clear(); held.Clear(); pressed.Clear(); down.Clear();
			acceleration = mousePosition = Vector3.zero;
		}

		static string Name(KeyCode key) => Regex.Replace(key.ToString(), "(?<=.)([A-Z0-9])", " $1").ToLowerInvariant();

		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0;
		public static bool GetKey(string name) => held.Contains(name) || down.Contains(name);
		public static bool GetKey(KeyCode key) => GetKey(Name(key));
		public static bool GetKeyDown(string name) => down.Contains(name);
		public static bool GetKeyDown(KeyCode key) => GetKeyDown(Name(key));
		public static bool GetMouseButtonDown(int button) => GetKeyDown("mouse " + button);
		public static bool GetButtonDown(string buttonName) => GetKeyDown(buttonName);
	}

	public static class Screen
	{
		public static int width = 800, height = 600;
		public static int sleepTimeout;
	}

	public static class Handheld
	{
		/// <summary>Stand-in member: how many times the device vibrated.</summary>
		public static int vibrations;
		public static void Vibrate() => vibrations++;
	}

	/// <summary>Whole numbers by key, saved to a plain text file so they last from one run to the next.</summary>
	public static class PlayerPrefs
	{
		static string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".flightgame", "playerprefs.txt");
		static Dictionary<string, int> values;

		/// <summary>Stand-in member: where the file is; tests point it at a folder of their own.</summary>
		public static string path { get => file; set { file = value; values = null; } }

		static Dictionary<string, int> Values => values ??= File.Exists(file)
			? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
			: new Dictionary<string, int>();

		public static int GetInt(string key) => Values.TryGetValue(key, out int v) ? v : 0;
		public static void SetInt(string key, int value) => Values[key] = value;
		public static void DeleteAll() => values = new Dictionary<string, int>();
		public static void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			File.WriteAllLines(file, Values.Select(p => p.Key + "=" + p.Value));
		}
	}

	public class AsyncOperation
	{
		internal string scene;
		/// <summary>The scene opens at the end of a frame once this is true.</summary>
		public bool allowSceneActivation = true;
	}

	public static class Application
	{
		public static int targetFrameRate;
		public static int loadedLevel => Engine.scenes.IndexOf(Engine.sceneName);
		public static string loadedLevelName => Engine.sceneName;

		/// <summary>The scene opens at the end of the frame, as the engine does.</summary>
		public static void LoadLevel(string name) => Engine.nextScene = name;
		public static void LoadLevel(int index) => LoadLevel(Engine.scenes[index]);
		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			var load = new AsyncOperation { scene = levelName };
			Engine.loads.Add(load);
			return load;
		}
		public static void OpenURL(string url) => Debug.Log("Opening " + url);
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName) => Application.LoadLevel(sceneName);
		public static AsyncOperation LoadSceneAsync(string sceneName) => Application.LoadLevelAsync(sceneName);
	}
}
