// Stand-in for the Unity engine: input, screen, time, saved settings, application and log.
using System.Collections.Generic;

namespace UnityEngine {

	public enum KeyCode { Escape }

	public static class Input {
		public static Vector3 mousePosition { get; internal set; }
		internal static bool down, held, up, escape;

		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		public static bool GetKeyDown(KeyCode key) { return key == KeyCode.Escape && escape; }
	}

	public static class Screen {
		/// <summary>
		/// Fixed at 1280 by 720, unlike Unity, which reports the real window size.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public static class Time {
		public const float step = 0.05f;
		public static float timeScale = 1;
		/// <summary>
		/// A fixed 0.05-second frame times timeScale, unlike Unity's measured frame time.
		/// </summary>
		public static float deltaTime { get { return step * timeScale; } }
	}

	// Kept for the run.
	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) { int v; ints.TryGetValue(key, out v); return v; }
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static void DeleteAll() { ints.Clear(); }
	}

	public static class Application {
		public static void LoadLevel(int index) { Engine.pendingLoad = index; }
		public static void OpenURL(string url) { Engine.Print("[url] " + url); }

		public static void Quit() {
			Engine.Print("[quit]");
			Engine.quit = true;
		}
	}

	public static class Debug {
		public static void Log(object message) { Engine.Print("[log] " + message); }
		public static void LogError(object message) { Engine.Print("[error] " + message); }
		public static void DrawRay(Vector3 start, Vector3 dir) { }
	}
}
