// Stand-in for the Unity engine: the scene's objects and the frame loop, which the host drives.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public static class Engine {
		public static readonly List<GameObject> objects = new List<GameObject>();
		// The build order of the scenes, and the host's code that builds a scene's objects.
		public static string[] levels;
		public static Action<string> build;
		public static bool quit;
		internal static string pendingLevel;
		internal static readonly List<(MonoBehaviour behaviour, string method, float next, float rate)> repeating = new List<(MonoBehaviour, string, float, float)>();

		// As a new launch: the objects of the last one are gone.
		public static void Reset () {
			foreach (GameObject g in objects.ToArray()) {
				Object.Destroy(g);
			}
			repeating.Clear();
			Input.axes.Clear();
			quit = false;
			pendingLevel = null;
			Time.time = 0;
		}

		// Takes an object and its children out of the scene, as a prefab that Instantiate copies.
		public static GameObject Prefab (GameObject g) {
			objects.Remove(g);
			foreach (Transform t in g.transform.children) {
				Prefab(t.gameObject);
			}
			return g;
		}

		// One frame: Start once for each behaviour on an active object, then Update, then the due
		// repeating calls, then a scene load that was asked for. True when a scene was loaded.
		public static bool Frame (float deltaTime) {
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject g in objects) {
				foreach (Component c in g.components) {
					if (c is MonoBehaviour b) {
						behaviours.Add(b);
					}
				}
			}
			foreach (MonoBehaviour b in behaviours) {
				if (b && b.gameObject.activeInHierarchy && !b.started) {
					b.started = true;
					b.Call("Start", null);
				}
			}
			foreach (MonoBehaviour b in behaviours) {
				if (b && b.gameObject.activeInHierarchy && b.started) {
					b.Call("Update", null);
				}
			}
			repeating.RemoveAll(r => !r.behaviour);
			for (int i = 0; i < repeating.Count; i++) {
				var r = repeating[i];
				if (r.behaviour && r.next <= Time.time) {
					repeating[i] = (r.behaviour, r.method, r.next + r.rate, r.rate);
					r.behaviour.Call(r.method, null);
				}
			}
			Input.Clear();
			if (pendingLevel == null) {
				return false;
			}
			foreach (GameObject g in objects.ToArray()) {
				if (!g.keep && g.transform.parent == null) {
					Object.Destroy(g);
				}
			}
			Application.loadedLevelName = pendingLevel;
			pendingLevel = null;
			build(Application.loadedLevelName);
			return true;
		}
	}
}
