// Stand-in for the game engine (not the engine itself): time, levels, saved values in memory,
// input set by the host, random numbers, the log and the screen.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public static class Time {
		public static float timeScale = 1;

		// game time, which moves by the frame's length times timeScale
		public static float time {
			get { return (float)Engine.gameTime; }
		}

		public static float deltaTime { get; internal set; }

		public static float realtimeSinceStartup {
			get { return (float)Engine.realTime; }
		}
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }

		// No scene is built: every object now in the scene is destroyed, and the host builds the
		// next one.
		public static void LoadLevel(int index) {
			loadedLevel = index;
			foreach (GameObject go in Engine.scene.ToArray())
				Engine.DestroyNow(go);
		}
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue) {
			object v;
			return values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
		}

		public static void SetInt(string key, int value) {
			values[key] = value;
		}

		public static float GetFloat(string key, float defaultValue) {
			object v;
			return values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue;
		}

		public static void SetFloat(string key, float value) {
			values[key] = value;
		}

		public static void DeleteAll() {
			values.Clear();
		}
	}

	public static class Input {
		internal static readonly HashSet<int> mouse = new HashSet<int>();
		internal static readonly List<Touch> touches = new List<Touch>();

		// As on a phone, a held touch (not Ended or Canceled) is also mouse button 0.
		public static bool GetMouseButton(int button) {
			return mouse.Contains(button) || button == 0 && touches.Exists(t => t.phase != TouchPhase.Ended && t.phase != TouchPhase.Canceled);
		}

		public static int touchCount {
			get { return touches.Count; }
		}

		public static Touch GetTouch(int index) {
			return touches[index];
		}
	}

	public static class Random {
		static System.Random numbers = new System.Random();

		public static int seed {
			set { numbers = new System.Random(value); }
		}

		// The upper bound is left out.
		public static int Range(int min, int max) {
			return max <= min ? min : numbers.Next(min, max);
		}

		public static float Range(float min, float max) {
			return min + (float)numbers.NextDouble() * (max - min);
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public static class Screen {
		public static int sleepTimeout;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}
}
