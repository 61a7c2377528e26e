// Stand-in for the Unity engine: input, time, scenes, saved settings, the console and Android.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public enum KeyCode {
		None,
		Escape,
	}

	public struct Touch {
		public Vector2 position;
	}

	// The host sets the input of one frame; the frame clears all but the axes.
	public static class Input {
		public static bool anyKeyDown;
		public static KeyCode keyDown;
		public static int mouseButtonDown = -1;
		public static Touch[] touches = new Touch[0];
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch (int index) {
			return touches[index];
		}

		/// <summary>
		/// Only one key can be down in a frame, the one the host set, where Unity reports every key
		/// pressed.
		/// </summary>
		public static bool GetKeyDown (KeyCode key) {
			return key == keyDown;
		}

		public static bool GetMouseButtonDown (int button) {
			return button == mouseButtonDown;
		}

		/// <summary>
		/// An axis never set gives 0 here, where Unity throws an ArgumentException for an axis that
		/// is not set up.
		/// </summary>
		public static float GetAxis (string axisName) {
			axes.TryGetValue(axisName, out float value);
			return value;
		}

		internal static void Clear () {
			anyKeyDown = false;
			keyDown = KeyCode.None;
			mouseButtonDown = -1;
			touches = new Touch[0];
		}
	}

	public static class Time {
		public static float deltaTime;
		public static float time;
	}

	public enum RuntimePlatform {
		LinuxPlayer,
		Android,
	}

	public static class Application {
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static string loadedLevelName { get; internal set; }
		public static int loadedLevel { get { return Array.IndexOf(Engine.levels, loadedLevelName); } }

		// The scene loads at the end of the frame.
		public static void LoadLevel (string name) {
			Engine.pendingLevel = name;
		}

		public static void LoadLevel (int index) {
			LoadLevel(Engine.levels[index]);
		}

		public static void Quit () {
			Engine.quit = true;
		}
	}

	// Ints, kept in memory.
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt (string key, int defaultValue = 0) {
			return ints.TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value) {
			ints[key] = value;
		}

		public static void DeleteAll () {
			ints.Clear();
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine(message);
		}

		public static void LogError (object message) {
			Console.WriteLine("Error: " + message);
		}
	}

	// No Android device here: a call is logged.
	public class AndroidJavaClass {
		readonly string className;

		public AndroidJavaClass (string className) {
			this.className = className;
		}

		public void CallStatic (string methodName, params object[] args) {
			Debug.Log("Android call: " + className + "." + methodName);
		}
	}
}
