// Stand-in for the Unity engine: objects, components and scripts, with only what the scripts and the host use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name { get; set; }

		// Copies a prefab or scene object into the scene as "<name>(Clone)"; each copied script wakes.
		public static Object Instantiate (Object original) {
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)");
			foreach (var component in source.components) {
				copy.components.Add(component.CopyTo(copy));
			}
			Console.WriteLine("created: " + copy.name);
			foreach (var component in copy.components) {
				(component as MonoBehaviour)?.Call("Awake");
			}
			return copy;
		}

		public static void Destroy (Object obj) {
			Destroy(obj, 0);
		}

		// The object leaves the scene at the end of the first frame at or after t seconds from now.
		public static void Destroy (Object obj, float t) {
			if (obj is GameObject gameObject) {
				gameObject.destroyAt = Engine.now + t;
			}
		}
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		internal double destroyAt = double.PositiveInfinity;

		public GameObject (string name) : this(name, true) {
		}

		internal GameObject (string name, bool inScene) {
			this.name = name;
			if (inScene) {
				Engine.scene.Add(this);
			}
		}

		public GameObject gameObject => this;
		public Renderer renderer => GetComponent<Renderer>();
		public Light light => GetComponent<Light>();
		public GUITexture guiTexture => GetComponent<GUITexture>();

		public static GameObject Find (string name) {
			return Engine.scene.Find(o => o.active && o.name == name);
		}

		public T GetComponent<T> () where T : Component {
			foreach (var component in components) {
				if (component is T found) {
					return found;
				}
			}
			return null;
		}

		// A script added to an active scene object wakes at once.
		public T AddComponent<T> () where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add(component);
			if (active && Engine.scene.Contains(this)) {
				(component as MonoBehaviour)?.Call("Awake");
			}
			return component;
		}

		public void SetActiveRecursively (bool state) {
			active = state;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => GetComponent<Transform>() ?? gameObject.AddComponent<Transform>();
		public Animation animation => GetComponent<Animation>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Renderer renderer => GetComponent<Renderer>();
		public GUIText guiText => GetComponent<GUIText>();
		public GUITexture guiTexture => GetComponent<GUITexture>();

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T>();
		}

		internal Component CopyTo (GameObject owner) {
			var copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class Behaviour : Component {
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		// Runs the coroutine at once up to its first yield; the engine resumes it in later frames.
		public void StartCoroutine (IEnumerator routine) {
			Engine.Resume(this, routine);
		}

		// Unity finds its callbacks by name, whether public or private.
		internal void Call (string callback) {
			GetType().GetMethod(callback, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)?.Invoke(this, null);
		}
	}

	public sealed class Transform : Component {
		public Vector3 eulerAngles { get; set; }
	}
}
