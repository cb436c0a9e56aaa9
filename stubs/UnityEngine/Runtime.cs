// Stand-in for Unity's engine: time, screen, input, the application, saved prefs and the log.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine.SceneManagement;

namespace UnityEngine {
	public static class Time {
		public static float timeScale = 1;

		// Every frame lasts a sixtieth of a second, scaled by timeScale.
		public static float deltaTime { get { return timeScale / 60f; } }
	}

	public static class Screen {
		public static int width { get { return 1080; } }
		public static int height { get { return 1920; } }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended }

	public enum KeyCode { Space }

	public struct Touch {
		public TouchPhase phase;
	}

	// The host sets the finger and the Space key before each frame.
	public static class Input {
		public static int touchCount;
		public static TouchPhase phase;
		public static bool spaceDown;
		public static bool space;

		public static Touch GetTouch (int index) {
			return new Touch { phase = phase };
		}

		public static bool GetKeyDown (KeyCode key) {
			return spaceDown;
		}

		public static bool GetKey (KeyCode key) {
			return space;
		}
	}

	public static class Application {
		public static bool isPlaying = true;

		public static int loadedLevel { get { return SceneManager.current; } }

		// The scene changes at the end of the frame.
		public static void LoadLevel (string name) {
			SceneManager.pending = SceneManager.names.IndexOf (name);
		}

		public static void LoadLevel (int index) {
			SceneManager.pending = index;
		}

		public static void Quit () {
			isPlaying = false;
		}

		public static void OpenURL (string url) {
			Console.WriteLine ("Open " + url);
		}
	}

	// Whole numbers by key, written by Save to a key=value file and read back at start.
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> values = new Dictionary<string, int> ();
		static string path;

		public static void Load (string file) {
			path = file;
			values.Clear ();
			if (File.Exists (file)) {
				foreach (string line in File.ReadAllLines (file)) {
					string[] pair = line.Split ('=');
					values[pair[0]] = int.Parse (pair[1]);
				}
			}
		}

		public static int GetInt (string key) {
			int value;
			values.TryGetValue (key, out value);
			return value;
		}

		public static void SetInt (string key, int value) {
			values[key] = value;
		}

		public static void Save () {
			List<string> lines = new List<string> ();
			foreach (KeyValuePair<string, int> pair in values) {
				lines.Add (pair.Key + "=" + pair.Value);
			}
			File.WriteAllLines (path, lines);
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}
}
