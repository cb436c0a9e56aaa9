// Stand-in for Unity's engine: the components the game's scenes carry.
using System.Collections.Generic;

namespace UnityEngine {
	// Gains gravity unless kinematic, and moves its object by velocity, each physics step.
	public class Rigidbody2D : Component {
		public Vector3 velocity;
		public bool isKinematic;
	}

	// An axis-aligned box of the given size around its object's position.
	public class Collider2D : Behaviour {
		public Vector3 size = new Vector3 (1, 1, 0);

		internal bool Overlaps (Collider2D other) {
			Vector3 a = transform.position;
			Vector3 b = other.transform.position;
			return System.Math.Abs (a.x - b.x) * 2 < size.x + other.size.x && System.Math.Abs (a.y - b.y) * 2 < size.y + other.size.y;
		}
	}

	// Orthographic, looking along +z; the viewport runs 0..1 across the screen.
	public class Camera : Behaviour {
		public float orthographicSize = 5;

		float aspect { get { return (float)Screen.width / Screen.height; } }

		public Vector3 WorldToViewportPoint (Vector3 position) {
			Vector3 d = position - transform.position;
			return new Vector3 (d.x / (2 * orthographicSize * aspect) + 0.5f, d.y / (2 * orthographicSize) + 0.5f, d.z);
		}

		public Vector3 ViewportToWorldPoint (Vector3 position) {
			return transform.position + new Vector3 ((position.x - 0.5f) * 2 * orthographicSize * aspect, (position.y - 0.5f) * 2 * orthographicSize, position.z);
		}
	}

	public class AudioSource : Behaviour {
		public bool mute;
	}

	// Keeps the named bools of the animation state; one never set reads false.
	public class Animator : Behaviour {
		public readonly Dictionary<string, bool> bools = new Dictionary<string, bool> ();

		public bool GetBool (string name) {
			bool value;
			bools.TryGetValue (name, out value);
			return value;
		}

		public void SetBool (string name, bool value) {
			bools[name] = value;
		}
	}
}
