using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The host's part: loads the menu, runs frames and turns typed commands into input.
/// </summary>
public static class Game {

	/// <summary>
	/// Last pointer position, reused by frames that carry none (key, wait, settle), so the pointer
	/// stays where the last click or drag left it.
	/// </summary>
	static float mouseX, mouseY;

	public static void Begin() {
		Engine.sceneBuilder = Scenes.Build;
		Engine.quit = false;
		Engine.Load(0);
		Settle(true);
	}

	/// <summary>
	/// Invariant culture, so "1.5" reads the same under any machine locale.
	/// </summary>
	static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static void Frame(float x, float y, bool down, bool held, bool up, bool escape = false) {
		mouseX = x;
		mouseY = y;
		Engine.SetInput(x, y, down, held, up, escape);
		Engine.Step();
	}

	// Runs one more frame if asked, and more while the last one loaded a scene, so the new scene starts.
	static void Settle(bool once) {
		// once forces a first frame even when nothing loaded; the cap of ten keeps a chain of
		// loads from running forever.
		for (int n = 0; n < 10 && (once || Engine.loadedInLastFrame); n++) {
			once = false;
			Frame(mouseX, mouseY, false, false, false);
		}
	}

	public static void Do(string line) {
		string[] a = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (a.Length == 0) return;
		try {
			switch (a[0]) {
			case "click":
				Frame(F(a[1]), F(a[2]), true, true, false);
				// Press and release fall in separate frames, so scripts see the button go down
				// before it comes up.
				Frame(F(a[1]), F(a[2]), false, false, true);
				Settle(true);
				break;
			case "drag":
				Frame(F(a[1]), F(a[2]), true, true, false);
				Frame(F(a[3]), F(a[4]), false, true, false);
				Frame(F(a[3]), F(a[4]), false, false, true);
				Settle(true);
				break;
			case "key":
				if (a[1] != "Escape") throw new ArgumentException("only Escape is a key here");
				Frame(mouseX, mouseY, false, false, false, true);
				Settle(true);
				break;
			case "wait":
				// Seconds become whole frames of Time.step, rounded; the loop stops early once the
				// engine quits.
				for (int n = (int)Math.Round(F(a[1]) / Time.step); n > 0 && !Engine.quit; n--) Frame(mouseX, mouseY, false, false, false);
				Settle(false);
				break;
			case "load":
				Engine.Load(int.Parse(a[1]));
				Settle(true);
				break;
			case "move":
				// The name is every word between the command and the last three numbers, so "move
				// Main Camera 1 2 3" moves "Main Camera".
				Find(string.Join(" ", a.Skip(1).Take(a.Length - 4))).transform.position = new Vector3(F(a[a.Length - 3]), F(a[a.Length - 2]), F(a[a.Length - 1]));
				Settle(true);
				break;
			case "pref":
				PlayerPrefs.SetInt(a[1], int.Parse(a[2]));
				break;
			case "show":
				if (a.Length == 1) foreach (Draw d in Engine.draws) Console.WriteLine(d);
				else Console.WriteLine(Show(Find(string.Join(" ", a.Skip(1)))));
				break;
			default:
				Console.WriteLine("commands: click X Y | drag X1 Y1 X2 Y2 | key Escape | wait SECONDS | load N | move NAME X Y Z | pref KEY VALUE | show [NAME]");
				break;
			}
		} catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException) {
			Console.WriteLine("? " + line + ": " + e.Message);
		}
	}

	static GameObject Find(string name) {
		GameObject o = Engine.Get(name);
		if (o == null) throw new ArgumentException("no object " + name);
		return o;
	}

	static string Show(GameObject o) {
		string s = o.name + " at " + o.transform.position + " yaw " + o.transform.eulerAngles.y.ToString("0.##") + " active " + o.activeInHierarchy;
		Light light = o.GetComponent<Light>();
		Camera camera = o.GetComponent<Camera>();
		AudioSource audio = o.GetComponent<AudioSource>();
		if (light != null) s += "; Light " + (light.enabled ? "on" : "off") + " intensity " + light.intensity.ToString("0.##");
		if (camera != null) s += "; Camera " + (camera.enabled ? "on" : "off");
		if (audio != null) s += "; AudioSource " + (audio.clip == null ? "(no clip)" : audio.clip.name) + (audio.isPlaying ? " playing" : " stopped");
		return s;
	}
}
