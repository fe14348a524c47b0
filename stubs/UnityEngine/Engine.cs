// Stand-in for the Unity engine: the player loop that Unity runs frame by frame, and the static services
// (time, input, screen, application, log) that the scripts call. Engine is the host's side: the scene,
// prefabs, the Input Manager's buttons and the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public static class Engine {
		internal static readonly List<GameObject> scene = new List<GameObject>();
		static readonly List<(MonoBehaviour owner, IEnumerator body, int frame, double due)> routines = new List<(MonoBehaviour, IEnumerator, int, double)>();
		internal static HashSet<string> keys = new HashSet<string>();
		internal static double now;
		static int frameCount;

		// Unity's Input Manager: button name to key name.
		public static readonly Dictionary<string, string> buttons = new Dictionary<string, string>();
		public static bool quitRequested { get; internal set; }

		// Starts a fresh scene at time 0, as the player does when it loads.
		public static void NewScene () {
			scene.Clear();
			routines.Clear();
			keys.Clear();
			now = 0;
			frameCount = 0;
			quitRequested = false;
			Screen.showCursor = true;
			Screen.lockCursor = false;
		}

		// An object that Instantiate copies; it is not in the scene, so its scripts don't run.
		public static GameObject Prefab (string name) {
			return new GameObject(name, false);
		}

		// One frame, deltaTime seconds after the last, with these keys pressed in it.
		public static void Frame (float deltaTime, params string[] pressed) {
			frameCount++;
			now += deltaTime;
			keys = new HashSet<string>(pressed);
			var scripts = Scripts();
			foreach (var script in scripts.Where(s => !s.started)) {
				script.started = true;
				script.Call("Start");
			}
			foreach (var script in scripts) {
				script.Call("Update");
			}
			foreach (var routine in routines.ToArray()) {
				if (!scene.Contains(routine.owner.gameObject)) {
					routines.Remove(routine);
				} else if (frameCount >= routine.frame && now >= routine.due) {
					routines.Remove(routine);
					Resume(routine.owner, routine.body);
				}
			}
			foreach (var script in Scripts()) {
				script.Call("OnGUI");
			}
			foreach (var gameObject in scene.Where(o => o.destroyAt <= now).ToList()) {
				scene.Remove(gameObject);
				Console.WriteLine("destroyed: " + gameObject.name);
			}
		}

		static List<MonoBehaviour> Scripts () {
			return scene.Where(o => o.active).SelectMany(o => o.components).OfType<MonoBehaviour>().Where(s => s.enabled).ToList();
		}

		// Runs a coroutine up to its next yield: null waits for the next frame, WaitForSeconds for its time.
		internal static void Resume (MonoBehaviour owner, IEnumerator body) {
			if (body.MoveNext()) {
				routines.Add((owner, body, frameCount + 1, now + ((body.Current as WaitForSeconds)?.seconds ?? 0)));
			}
		}
	}

	public sealed class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public static class Time {
		public static float time => (float)Engine.now;
	}

	public static class Input {
		public static bool GetKeyDown (string name) {
			return Engine.keys.Contains(name);
		}

		public static bool GetButtonDown (string buttonName) {
			return Engine.buttons.TryGetValue(buttonName, out var key) && GetKeyDown(key);
		}
	}

	public static class Screen {
		public static bool showCursor { get; set; } = true;
		public static bool lockCursor { get; set; }
	}

	public static class Application {
		public static void Quit () {
			Console.WriteLine("quit");
			Engine.quitRequested = true;
		}

		// No browser and no network here: the URL is only shown.
		public static void OpenURL (string url) {
			Console.WriteLine("open: " + url);
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine("log: " + message);
		}
	}
}
