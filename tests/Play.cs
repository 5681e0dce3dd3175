using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game afresh for each test, as the example does, and plays it with the example's commands.
/// </summary>
public abstract class Play {

	protected Play() {
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Global.isInMiniGame = Global.isInPause = false;
		Engine.output = line => { };
		Engine.printed.Clear();
		Game.Begin();
	}

	protected static void Do(params string[] commands) {
		foreach (string command in commands) Game.Do(command);
	}

	// Runs frames until the condition holds, for at most the given seconds; returns the time waited.
	protected static float Until(System.Func<bool> done, float most) {
		float waited = 0;
		for (; !done() && waited < most; waited += Time.step) Do("wait 0.05");
		return waited;
	}

	protected static bool Printed(string line) { return Engine.printed.Contains(line); }
	protected static int Count(string line) { return Engine.printed.Count(l => l == line); }
	protected static bool Drawn(string text) { return Engine.draws.Any(d => d.text == text); }
	protected static GameObject Obj(string name) { return Engine.Get(name); }
}
