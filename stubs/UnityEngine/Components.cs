// Stand-in for the Unity engine: the built-in components and assets that the scripts use. Nothing is
// drawn or heard: what a player would see or hear happen prints one line.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public sealed class Animation : Behaviour, IEnumerable {
		readonly List<AnimationState> states = new List<AnimationState>();

		public AnimationClip clip { get; set; }
		public WrapMode wrapMode { get; set; }

		public AnimationState this[string name] => states.Find(s => s.name == name);

		/// <summary>
		/// Unlike Unity, which keeps the clip under newName so the state can give its length, this
		/// stub ignores the clip argument and stores only the name.
		/// </summary>
		public void AddClip (AnimationClip clip, string newName) {
			states.Add(new AnimationState { name = newName });
		}

		public bool Play () {
			return clip != null && Play(clip.name);
		}

		public bool Play (string animation) {
			return Start(animation, "play");
		}

		/// <summary>
		/// Unlike Unity, which blends over 0.3 s by default, this stub switches the state on at
		/// once, the same as Play.
		/// </summary>
		public void CrossFade (string animation) {
			Start(animation, "crossfade");
		}

		public void Stop (string name) {
			var state = this[name];
			if (state != null) {
				state.enabled = false;
				Console.WriteLine(gameObject.name + ": stop " + name);
			}
		}

		// Starting a state stops the others on its layer.
		bool Start (string name, string how) {
			var state = this[name];
			if (state == null) {
				return false;
			}
			foreach (var other in states) {
				if (other.layer == state.layer) {
					other.enabled = false;
				}
			}
			state.enabled = true;
			Console.WriteLine(gameObject.name + ": " + how + " " + name);
			return true;
		}

		public IEnumerator GetEnumerator () {
			return states.GetEnumerator();
		}
	}

	public sealed class AnimationState {
		public string name { get; set; }
		public int layer { get; set; }
		public float speed { get; set; } = 1;
		public bool enabled { get; set; }
	}

	public sealed class AnimationClip : Object {
		public float length { get; set; }
	}

	public enum WrapMode {
		Default = 0,
		PingPong = 4
	}

	public sealed class AudioSource : Behaviour {
		public void PlayOneShot (AudioClip clip) {
			Console.WriteLine("sound: " + clip.name);
		}
	}

	public sealed class AudioClip : Object {
	}

	public class Renderer : Component {
		public bool enabled { get; set; } = true;
		public Material material { get; set; } = new Material();
	}

	public class Material : Object {
		public Color color { get; set; }
		public Texture mainTexture { get; set; }
	}

	public class Texture : Object {
	}

	public sealed class MovieTexture : Texture {
		public bool loop { get; set; }

		public void Play () {
			Console.WriteLine(name + ": playing");
		}
	}

	public sealed class Light : Behaviour {
	}

	public sealed class Camera : Behaviour {
	}

	public sealed class GUIText : Behaviour {
		public string text { get; set; }
		public Material material { get; set; } = new Material();
	}

	public sealed class GUITexture : Behaviour {
		public Rect pixelInset { get; set; }
	}

	public sealed class GUIStyle {
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color black => new Color(0, 0, 0, 1);
		public static Color white => new Color(1, 1, 1, 1);
	}
}
