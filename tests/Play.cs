using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game afresh through the example's host and plays commands on it.
static class Play {
	public static StringWriter Start (params string[] commands) {
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		PlayerPrefs.DeleteAll();
		// A new launch: each mode's ad counter starts at 0.
		typeof(GameChallenge).GetField("adcount", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, 0);
		typeof(GameWorldCup).GetField("adcount", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, 0);
		Host.Start();
		Run(commands);
		return log;
	}

	public static void Run (params string[] commands) {
		foreach (string command in commands) {
			Host.Command(command);
		}
	}

	public static string Text (string name) {
		GameObject g = GameObject.Find(name);
		return g.GetComponent<TextMesh>()?.text ?? g.GetComponent<UILabel>().text;
	}
}
