// The host's part: the scene that Unity would load (objects, scripts, their public fields, prefabs and
// the Input Manager's buttons), then frames from the keys typed on standard input. Art is blank.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program {
	// Loads a fresh scene and gives the game's script on the hand.
	public static animation3 LoadScene () {
		Engine.NewScene();
		Engine.buttons["pinky"] = ";";
		Engine.buttons["ring"] = "l";
		Engine.buttons["middle"] = "k";
		Engine.buttons["pointer"] = "j";

		var hand = new GameObject("hand");
		Animate(hand, "pinky", "ring", "middle", "pointer", "resetfromdown");
		hand.AddComponent<AudioSource>();
		var game = hand.AddComponent<animation3>();
		Sounds(game);
		foreach (var field in Fields<GUIText>(game)) {
			field.SetValue(game, new GameObject(field.Name.Replace("Text", "")).AddComponent<GUIText>());
		}
		game.clockText.gameObject.AddComponent<clock>();
		game.powerBar = new GameObject("powerBar").AddComponent<GUITexture>();
		game.blackout = new GameObject("blackout").AddComponent<GUITexture>();
		game.blackout.enabled = false;
		game.gameLight = new GameObject("gameLight");
		game.gameLight.AddComponent<Light>();
		game.blanddesk = Shown("blanddesk", true);
		game.lava = Shown("lava", false);
		game.skulls = Shown("skulls", false);
		game.lowarm = Shown("lowarm", true);
		game.onfireObject = new GameObject("onfire");
		game.onfireObject.SetActiveRecursively(false);
		var camera = new GameObject("camera");
		game.mainCamera = camera.AddComponent<Camera>();
		Animate(camera, "move");
		camera.AddComponent<cursorlock>();
		camera.AddComponent<defaultrotation>();
		game.golden = new Material { name = "golden" };
		game.handshader = new Material { name = "handshader" };

		game.wooddesk = Prefab("crappywooddesk");
		game.nicewooddesk = Prefab("nicewooddesk");
		game.nicestwooddesk = Prefab("nicestwooddesk");
		game.award = Prefab("award3");
		game.marbledesk = Prefab("marbledesk");
		game.newton = Prefab("newtonscradle2");
		game.watch = Prefab("watch2");
		game.diamonddesk = Prefab("diamonddesk");
		game.devilDesk = Prefab("666");
		game.roses = Prefab("roses");
		game.tunnel = Prefab("2001");
		game.trans = Prefab("3001");
		game.confetti = Prefab("confetti");
		game.confetti.AddComponent<destroyafter5seconds>();

		var practice = new GameObject("practice hand");
		Animate(practice, "pointer", "pinky", "ring", "middle");
		practice.AddComponent<AudioSource>();
		Sounds(practice.AddComponent<k>());
		practice.AddComponent<animation>();
		practice.AddComponent<animation2>();
		practice.AddComponent<animationspeed>().animationSpeed = 2;

		var screen = Shown("screen", true);
		screen.AddComponent<playmovietexture>().movieTexture = new MovieTexture { name = "movie" };
		var pen = new GameObject("pen");
		pen.AddComponent<bluepen>();
		pen.AddComponent<colorcycle>();
		return game;
	}

	// Each clip lasts 1 s; the first is the default one.
	static void Animate (GameObject gameObject, params string[] clips) {
		var animation = gameObject.AddComponent<Animation>();
		foreach (var name in clips) {
			var clip = new AnimationClip { name = name, length = 1 };
			animation.AddClip(clip, name);
			animation.clip = animation.clip ?? clip;
		}
	}

	// A blank sound for every AudioClip field, named after its object and the field.
	static void Sounds (MonoBehaviour script) {
		foreach (var field in Fields<AudioClip>(script)) {
			field.SetValue(script, new AudioClip { name = script.gameObject.name + "/" + field.Name });
		}
	}

	// The script's public fields of type T, as Unity's inspector would show them.
	static IEnumerable<FieldInfo> Fields<T> (MonoBehaviour script) {
		return script.GetType().GetFields().Where(f => f.FieldType == typeof(T));
	}

	static GameObject Shown (string name, bool enabled) {
		var gameObject = new GameObject(name);
		gameObject.AddComponent<Renderer>().enabled = enabled;
		return gameObject;
	}

	static GameObject Prefab (string name) {
		var prefab = Engine.Prefab(name);
		prefab.AddComponent<Renderer>();
		return prefab;
	}

	// A key is pressed in a frame of its own and the game runs on at 60 frames a second until 0.1 s
	// after it; a number lets that many seconds pass. False once the game has asked to quit.
	public static bool Play (string token) {
		var isTime = double.TryParse(token, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds);
		var frames = isTime ? (int)Math.Round(seconds * 60) : 6;
		for (var i = 0; i < frames && !Engine.quitRequested; i++) {
			if (i == 0 && !isTime) {
				Engine.Frame(1 / 60f, token);
			} else {
				Engine.Frame(1 / 60f);
			}
		}
		return !Engine.quitRequested;
	}

	public static void Main () {
		var game = LoadScene();
		string line;
		while ((line = Console.ReadLine()) != null) {
			foreach (var token in line.Split(' ', StringSplitOptions.RemoveEmptyEntries)) {
				if (!Play(token)) {
					break;
				}
			}
			var texts = Fields<GUIText>(game).Select(f => (GUIText)f.GetValue(game));
			Console.WriteLine(string.Join(" | ", texts.Where(t => !string.IsNullOrEmpty(t.text)).Select(t => t.gameObject.name + ": " + t.text.Replace("\n", " "))));
			if (Engine.quitRequested) {
				return;
			}
		}
	}
}
