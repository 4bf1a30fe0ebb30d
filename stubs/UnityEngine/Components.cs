// Stand-in for the Unity engine: what renderers, sounds, animators and 2D physics hold, as state
// only. Nothing is drawn, played or simulated; a host or a test reads what a player would see and hear.
using System.Collections.Generic;

namespace UnityEngine {

	public class Sprite : Object {
	}

	public class AudioClip : Object {
	}

	public class Renderer : Component {
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
		public Color color = new Color (1, 1, 1, 1);
	}

	public class MeshRenderer : Renderer {
	}

	public class TextMesh : Component {
		public string text = "";
	}

	public class Camera : Behaviour {
		public Color backgroundColor;
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float pitch = 1;
		public bool isPlaying { get; private set; }

		public void Play () {
			isPlaying = true;
		}

		public void Stop () {
			isPlaying = false;
		}
	}

	public class Animator : Behaviour {
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool> ();

		public void SetBool (string name, bool value) {
			bools [name] = value;
		}

		public bool GetBool (string name) {
			bool value;
			return bools.TryGetValue (name, out value) && value;
		}
	}

	public enum RigidbodyType2D {
		Dynamic,
		Kinematic,
		Static
	}

	public class Rigidbody2D : Component {
		public RigidbodyType2D bodyType;
		public PhysicsMaterial2D sharedMaterial;
		public float mass = 1;
		// The force that AddForce was last given, for a host or a test to read.
		public Vector2 force;

		public bool isKinematic {
			get { return bodyType == RigidbodyType2D.Kinematic; }
			set { bodyType = value ? RigidbodyType2D.Kinematic : RigidbodyType2D.Dynamic; }
		}

		public void AddForce (Vector2 force) {
			this.force = force;
		}
	}

	public class PhysicsMaterial2D : Object {
		public float bounciness;
		public float friction = 0.4f;
	}

	public class Collider2D : Behaviour {
	}

	public class CircleCollider2D : Collider2D {
	}

	public class BoxCollider2D : Collider2D {
	}

	public class PolygonCollider2D : Collider2D {
	}

	// A contact that the host hands to OnCollisionEnter2D.
	public class Collision2D {
		public readonly GameObject gameObject;

		internal Collision2D (GameObject other) {
			gameObject = other;
		}
	}

	public static class Physics2D {
		public static Vector2 gravity = new Vector2 (0, -9.81f);
	}
}
