// Stand-in for the Unity engine (Time, Input, Screen, Application, PlayerPrefs, Resources, Debug): not the engine,
// only the members the game's scripts call. The screen has a fixed size, nothing is pressed, the platform is an
// Android phone, PlayerPrefs are kept in a file across runs, and Resources holds no prefabs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float smoothDeltaTime { get { return deltaTime; } }
		public static float time { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }
		public static float timeScale = 1f;
		public static float fixedDeltaTime = 0.02f;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
	}

	public enum KeyCode { None = 0, Escape = 27 }

	public static class Input
	{
		public static bool multiTouchEnabled = true;
		public static int touchCount { get { return 0; } }
		public static Touch[] touches { get { return new Touch[0]; } }
		public static Vector3 mousePosition { get { return Vector3.zero; } }
		public static Vector3 acceleration { get { return Vector3.zero; } }
		public static Touch GetTouch(int index) { throw new ArgumentOutOfRangeException(nameof(index), "no touch: nothing is pressed"); }
		public static float GetAxis(string axisName) { return 0f; }
		public static bool GetMouseButton(int button) { return false; }
		public static bool GetMouseButtonDown(int button) { return false; }
		public static bool GetMouseButtonUp(int button) { return false; }
		public static bool GetKeyUp(KeyCode key) { return false; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Screen
	{
		public static int width { get { return 800; } }
		public static int height { get { return 480; } }
		public static int sleepTimeout = SleepTimeout.SystemSetting;
	}

	public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11 }

	public static class Application
	{
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static bool isPlaying { get { return true; } }
		public static int targetFrameRate = -1;
		// The scene the game asked for last, and every URL it opened: recorded, as nothing is loaded or shown.
		public static string loadedLevelName { get; internal set; } = "";
		public static readonly List<string> openedURLs = new List<string>();
		public static bool quitRequested { get; private set; }

		public static void LoadLevel(string name) { loadedLevelName = name; }
		public static void OpenURL(string url) { openedURLs.Add(url); }
		public static void Quit() { quitRequested = true; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
	}

	public static class PlayerPrefs
	{
		static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
		static Dictionary<string, string> values;

		static Dictionary<string, string> Values()
		{
			if (values != null) return values;
			values = new Dictionary<string, string>();
			if (File.Exists(file))
				foreach (string line in File.ReadAllLines(file))
				{
					int tab = line.IndexOf('\t');
					if (tab > 0) values[Uri.UnescapeDataString(line.Substring(0, tab))] = Uri.UnescapeDataString(line.Substring(tab + 1));
				}
			return values;
		}

		static void Set(string key, string value)
		{
			Values()[key] = value;
			Save();
		}

		public static void Save()
		{
			File.WriteAllLines(file, Values().Select(kv => Uri.EscapeDataString(kv.Key) + "\t" + Uri.EscapeDataString(kv.Value)));
		}

		public static void SetInt(string key, int value) { Set(key, "i" + value.ToString(CultureInfo.InvariantCulture)); }
		public static void SetFloat(string key, float value) { Set(key, "f" + value.ToString("R", CultureInfo.InvariantCulture)); }
		public static void SetString(string key, string value) { Set(key, "s" + value); }

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue)
		{
			return Values().TryGetValue(key, out string v) && v[0] == 'i' ? int.Parse(v.Substring(1), CultureInfo.InvariantCulture) : defaultValue;
		}

		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue)
		{
			return Values().TryGetValue(key, out string v) && v[0] == 'f' ? float.Parse(v.Substring(1), CultureInfo.InvariantCulture) : defaultValue;
		}

		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue)
		{
			return Values().TryGetValue(key, out string v) && v[0] == 's' ? v.Substring(1) : defaultValue;
		}

		public static void DeleteAll()
		{
			Values().Clear();
			Save();
		}
	}

	public static class Resources
	{
		// Prefabs and scenes are engine assets that this stand-in does not hold: they load as null, as in Unity.
		// Art and sound asked for by type load as a blank placeholder of that type.
		public static Object Load(string path) { return null; }

		public static Object Load(string path, Type systemTypeInstance)
		{
			if (typeof(GameObject).IsAssignableFrom(systemTypeInstance) || typeof(Component).IsAssignableFrom(systemTypeInstance) || systemTypeInstance == typeof(Object)) return null;
			var blank = (Object)Activator.CreateInstance(systemTypeInstance, true);
			blank.name = Path.GetFileName(path);
			return blank;
		}

		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

		public static void UnloadUnusedAssets() { }
	}
}

namespace UnityEngine
{
	public class GUIContent
	{
		public string text;
		public GUIContent(string text) { this.text = text; }
	}

	// Copies into the stand-in's clipboard, which nothing else reads: there is no system to paste into.
	public class TextEditor
	{
		public static string clipboard = "";
		public GUIContent content = new GUIContent("");
		bool focused;

		public void OnFocus() { focused = true; }
		public void Copy() { if (focused) clipboard = content.text; }
	}
}
