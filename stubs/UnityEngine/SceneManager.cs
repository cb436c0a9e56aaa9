// Stand-in for Unity's engine: the scenes in build order and the player loop, which the host
// drives a frame at a time.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<string> names = new List<string> ();
		internal static int current;
		internal static int pending = -1;
		static readonly List<Action> builders = new List<Action> ();
		static readonly List<Call> calls = new List<Call> ();
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)> ();
		static float time;

		class Call {
			public MonoBehaviour target;
			public string method;
			public float due;
			public float rate;
		}

		public static string activeScene { get { return names[current]; } }

		// Forgets every scene, object and setting, as a new start of the player does.
		public static void Reset () {
			objects.Clear ();
			names.Clear ();
			builders.Clear ();
			calls.Clear ();
			touching.Clear ();
			pending = -1;
			time = 0;
			Time.timeScale = 1;
			Application.isPlaying = true;
			Input.touchCount = 0;
			Input.spaceDown = false;
			Input.space = false;
			GUI.drawn.Clear ();
			GUI.tap = null;
			Social.localUser = new LocalUser ();
			Social.boards.Clear ();
		}

		public static void AddScene (string name, Action build) {
			names.Add (name);
			builders.Add (build);
		}

		public static void Load (string name) {
			Load (names.IndexOf (name));
		}

		// Every scene object not kept by DontDestroyOnLoad goes, then the scene's builder makes
		// the new one.
		static void Load (int index) {
			foreach (GameObject go in objects.ToArray ()) {
				Transform root = go.transform;
				while (root.parent != null) {
					root = root.parent;
				}
				if (!root.gameObject.kept) {
					Object.Destroy (go);
				}
			}
			current = index;
			pending = -1;
			builders[index] ();
		}

		// Keeps an object and its children out of the scene, to be instantiated later.
		public static void MakePrefab (GameObject go) {
			objects.Remove (go);
			foreach (Transform child in go.transform.children) {
				MakePrefab (child.gameObject);
			}
		}

		// One frame: Start for new scripts, the physics step, Update, due invokes, OnGUI, then a
		// scene load asked for during the frame.
		public static void Frame () {
			foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour> ()) {
				if (!b.started) {
					b.started = true;
					Send (b, "Start");
				}
			}
			Step ();
			foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour> ()) {
				Send (b, "Update");
			}
			time += Time.deltaTime;
			foreach (Call call in calls.ToArray ()) {
				if (call.due <= time) {
					call.due += call.rate;
					if (call.rate <= 0 || !call.target) {
						calls.Remove (call);
					}
					if (call.target) {
						Send (call.target, call.method);
					}
				}
			}
			GUI.drawn.Clear ();
			foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour> ()) {
				Send (b, "OnGUI");
			}
			GUI.tap = null;
			if (pending >= 0) {
				Load (pending);
			}
		}

		// Gives bodies that are not kinematic Unity's default 2D gravity, moves every body by its
		// velocity, then tells the scripts of both sides of each overlap of a body's collider with
		// another collider.
		static void Step () {
			foreach (Rigidbody2D body in Object.FindObjectsOfType<Rigidbody2D> ()) {
				if (!body.isKinematic) {
					body.velocity += new Vector3 (0, -9.81f, 0) * Time.deltaTime;
				}
				body.transform.position += body.velocity * Time.deltaTime;
			}
			List<Collider2D> colliders = Object.FindObjectsOfType<Collider2D> ();
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)> ();
			foreach (Collider2D a in colliders) {
				if (a.GetComponent<Rigidbody2D> () == null) {
					continue;
				}
				foreach (Collider2D b in colliders) {
					if (a != b && a.Overlaps (b)) {
						string message = touching.Contains ((a, b)) ? "OnTriggerStay2D" : "OnTriggerEnter2D";
						now.Add ((a, b));
						Tell (a.gameObject, message, b);
						Tell (b.gameObject, message, a);
					}
				}
			}
			touching = now;
		}

		static void Tell (GameObject go, string message, Collider2D other) {
			foreach (Component c in go.components.ToArray ()) {
				if (c is MonoBehaviour b && b.enabled) {
					Send (b, message, other);
				}
			}
		}

		internal static void Invoke (MonoBehaviour target, string method, float delay, float rate) {
			calls.Add (new Call { target = target, method = method, due = time + delay, rate = rate });
		}

		// Calls the script's method of that name, private ones too; an exception is printed and
		// the frame goes on.
		internal static void Send (MonoBehaviour b, string message, params object[] args) {
			MethodInfo m = b.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) {
				return;
			}
			try {
				m.Invoke (b, m.GetParameters ().Length == 0 ? null : args);
			} catch (TargetInvocationException e) {
				Console.WriteLine (e.InnerException);
			}
		}
	}
}
