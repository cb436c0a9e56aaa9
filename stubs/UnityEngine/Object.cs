// Stand-in for Unity's engine: objects, game objects, components and the transform hierarchy.
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine {
	public class Object {
		internal bool destroyed;

		public virtual string name { get; set; }

		// False for null and for what was destroyed.
		public static implicit operator bool (Object o) {
			return o != null && !(o is Component c ? c.gameObject : o).destroyed;
		}

		// Clones the GameObject of original, with its components and children, into the scene, and
		// gives back the clone's counterpart of original.
		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Component {
			// Clone runs Awake on each copied script before the position and rotation below are
			// set, whereas in Unity Awake already sees them. Component fields are shallow copies,
			// so references into the original's hierarchy still point at the original rather than
			// being redirected to the clone as in Unity.
			GameObject copy = Clone (original.gameObject, null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return original is Transform ? copy.transform as T : copy.components[original.gameObject.components.IndexOf (original)] as T;
		}

		static GameObject Clone (GameObject source, Transform parent) {
			GameObject copy = new GameObject (parent == null ? source.name + "(Clone)" : source.name);
			copy.tag = source.tag;
			copy.SetActive (source.activeSelf);
			copy.transform.parent = parent;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			foreach (Component c in source.components) {
				copy.Attach (c.Copy ());
			}
			foreach (Transform child in source.transform.children) {
				Clone (child.gameObject, copy.transform);
			}
			return copy;
		}

		// Takes a GameObject and its children out of the scene.
		public static void Destroy (Object obj) {
			// Only a GameObject is accepted here, and it leaves the scene at once. Unity also
			// destroys single components and assets, and waits until the end of the current frame.
			GameObject go = (GameObject)obj;
			if (go.destroyed) {
				return;
			}
			go.destroyed = true;
			SceneManager.objects.Remove (go);
			foreach (Transform child in go.transform.children.ToArray ()) {
				Destroy (child.gameObject);
			}
			go.transform.parent = null;
		}

		public static void DontDestroyOnLoad (Object target) {
			((GameObject)target).kept = true;
		}

		// The enabled components of type T on active scene objects.
		public static List<T> FindObjectsOfType<T> () where T : Component {
			List<T> found = new List<T> ();
			foreach (GameObject go in SceneManager.objects.ToArray ()) {
				if (go.activeInHierarchy) {
					foreach (Component c in go.components) {
						if (c is T t && (!(c is Behaviour b) || b.enabled)) {
							found.Add (t);
						}
					}
				}
			}
			return found;
		}
	}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component> ();
		internal bool kept;
		bool active = true;

		// A new object goes into the scene; see SceneManager.MakePrefab for the ones kept out.
		public GameObject (string name) {
			this.name = name;
			transform = new Transform ();
			transform.gameObject = this;
			SceneManager.objects.Add (this);
		}

		public bool activeSelf { get { return active; } }

		internal bool activeInHierarchy {
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value) {
			active = value;
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component c in components) {
				if (c is T t) {
					return t;
				}
			}
			return null;
		}

		public T AddComponent<T> () where T : Component, new() {
			T c = new T ();
			Attach (c);
			return c;
		}

		internal void Attach (Component c) {
			c.gameObject = this;
			components.Add (c);
			if (c is MonoBehaviour b) {
				SceneManager.Send (b, "Awake");
			}
		}

		public static GameObject Find (string name) {
			foreach (GameObject go in SceneManager.objects) {
				if (go.name == name && go.activeInHierarchy) {
					return go;
				}
			}
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return SceneManager.objects.FindAll (go => go.tag == tag && go.activeInHierarchy).ToArray ();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}

		internal Component Copy () {
			return (Component)MemberwiseClone ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		// Calls the named method after delay seconds, then every rate seconds; a rate of 0 calls it once.
		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			SceneManager.Invoke (this, methodName, time, repeatRate);
		}
	}

	public class Transform : Component {
		internal Vector3 localPosition;
		internal Quaternion localRotation = Quaternion.identity;
		internal readonly List<Transform> children = new List<Transform> ();
		Transform parentTransform;

		public Vector3 position {
			// No scale enters these positions, because this Transform has none, unlike Unity's.
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : parentTransform.rotation.inverse * (value - parentTransform.position); }
		}

		public Quaternion rotation {
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value.normalized : parentTransform.rotation.inverse * value.normalized; }
		}

		// Setting the parent keeps the world position and rotation.
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform != null) {
					parentTransform.children.Remove (this);
				}
				parentTransform = value;
				if (value != null) {
					value.children.Add (this);
				}
				position = p;
				rotation = r;
			}
		}

		public Vector3 up { get { return rotation * Vector3.up; } }

		public Vector3 TransformDirection (Vector3 direction) {
			return rotation * direction;
		}

		// Turns by eulers degrees about the object's own axes.
		public void Rotate (Vector3 eulers) {
			localRotation = (localRotation * Quaternion.Euler (eulers.x, eulers.y, eulers.z)).normalized;
		}
	}
}
