// Stand-in for the Unity engine (UnityEngine): time, touch input, screen, application, the
// PlayerPrefs file, the Resources registry and the debug log.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1f;
		public static int frameCount { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }
	}

	/// <summary>
	/// Unity's TouchPhase also has Canceled, so here a touch can only finish with Ended.
	/// </summary>
	public enum TouchPhase { Began, Moved, Stationary, Ended }

	public struct Touch
	{
		public int fingerId { get; internal set; }
		public Vector2 position { get; internal set; }
		public TouchPhase phase { get; internal set; }
	}

	/// <summary>Touches come from the host: a finger goes down, moves, and is released.</summary>
	public static class Input
	{
		class Finger { public Vector2 pos, last; public bool released, began; }
		static readonly SortedDictionary<int, Finger> fingers = new SortedDictionary<int, Finger>();
		static Touch[] current = new Touch[0];
		public static bool multiTouchEnabled = true;

		public static void SetTouch(int id, float x, float y)
		{
			Finger f;
			if (!fingers.TryGetValue(id, out f) || f.released) fingers[id] = f = new Finger { began = true, last = new Vector2(x, y) };
			f.pos = new Vector2(x, y);
		}
		public static void ReleaseTouch(int id) { Finger f; if (fingers.TryGetValue(id, out f)) f.released = true; }

		internal static void BeginFrame()
		{
			current = fingers.Select(kv => new Touch
			{
				fingerId = kv.Key,
				position = kv.Value.pos,
				phase = kv.Value.began ? TouchPhase.Began : kv.Value.released ? TouchPhase.Ended
					: (kv.Value.pos - kv.Value.last).x != 0 || (kv.Value.pos - kv.Value.last).y != 0 ? TouchPhase.Moved : TouchPhase.Stationary
			}).ToArray();
		}
		internal static void EndFrame()
		{
			foreach (var kv in fingers.ToList())
			{
				if (kv.Value.released && !kv.Value.began) fingers.Remove(kv.Key);
				kv.Value.began = false;
				kv.Value.last = kv.Value.pos;
			}
		}

		public static int touchCount { get { return current.Length; } }
		public static Touch[] touches { get { return (Touch[])current.Clone(); } }
		public static Touch GetTouch(int i) { return current[i]; }
		/// <summary>
		/// Taken from the first touch, and zero when there are no touches this frame, unlike Unity
		/// on a desktop, which reports the real mouse and keeps its last position.
		/// </summary>
		public static Vector3 mousePosition { get { return current.Length > 0 ? (Vector3)current[0].position : Vector3.zero; } }
		public static bool GetMouseButton(int b) { return b == 0 && current.Any(t => t.phase != TouchPhase.Ended); }
	}

	public static class SleepTimeout { public const int NeverSleep = -1; }

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1024 by 768 and writable, unlike Unity, which reports the real screen or window
		/// size through read-only properties.
		/// </summary>
		public static int width = 1024;
		public static int height = 768;
		public static int sleepTimeout;
	}

	public enum SystemLanguage { English, Japanese }

	public static class Application
	{
		public static SystemLanguage systemLanguage = SystemLanguage.English;
		public static int loadedLevel { get { return Engine.LoadedLevel; } }
		public static string loadedLevelName { get { return Engine.LoadedLevelName; } }
		/// <summary>As in Unity, the level loads at the end of the current frame.</summary>
		public static void LoadLevel(string name) { Engine.RequestLevel(name); }
		public static void LoadLevel(int index)
		{
			string name = Engine.SceneName(index);
			if (name == null) Debug.LogError("Level index " + index + " couldn't be loaded");
			else Engine.RequestLevel(name);
		}
	}

	/// <summary>Kept in a text file, one "key int value" line per entry; written on Save and on quit.</summary>
	public static class PlayerPrefs
	{
		/// <summary>
		/// Only int values are kept, unlike Unity's PlayerPrefs, which also stores floats and
		/// strings.
		/// </summary>
		static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int>(StringComparer.Ordinal);
		static string path;

		public static void Open(string file)
		{
			path = file;
			values.Clear();
			if (!File.Exists(file)) return;
			foreach (string line in File.ReadAllLines(file))
			{
				string[] p = line.Split(new[] { '\t' }, 3);
				if (p.Length < 3) continue;
				values[p[0]] = int.Parse(p[2], CultureInfo.InvariantCulture);
			}
		}
		public static string Dump()
		{
			return string.Concat(values.Select(kv => kv.Key + "\tint\t" + kv.Value.ToString(CultureInfo.InvariantCulture) + "\n"));
		}
		public static void Save() { if (path != null) File.WriteAllText(path, Dump()); }

		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteKey(string key) { values.Remove(key); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int def) { int v; return values.TryGetValue(key, out v) ? v : def; }
		public static void SetInt(string key, int v) { values[key] = v; }
	}

	/// <summary>Assets and prefabs that the host registered by path.</summary>
	public static class Resources
	{
		public static Object Load(string path) { return Engine.LoadResource(path); }
		public static Object Load(string path, Type type)
		{
			Object o = Engine.LoadResource(path);
			return o != null && type.IsInstanceOfType(o) ? o : null;
		}
	}

	public static class Debug
	{
		static void Write(string kind, object message)
		{
			Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "[{0,7:0.00}] {1}{2}", Time.time, kind, message));
		}
		public static void Log(object message) { Write("", message); }
		public static void LogWarning(object message) { Write("Warning: ", message); }
		public static void LogError(object message) { Write("Error: ", message); }
	}
}
