// Stand-in for the Unity engine: the base of every engine object, and the scene's objects.
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public virtual string name { get; set; }
		internal bool destroyed;

		// A destroyed object tests false.
		public static implicit operator bool (Object o) {
			return o != null && !o.destroyed;
		}

		// Removes the object, its components and its children from the scene.
		public static void Destroy (Object o) {
			// Destruction happens at once, and passing a component throws on this cast. Unity
			// delays destruction until after the frame's Update and can remove a single component.
			GameObject g = (GameObject)o;
			g.destroyed = true;
			foreach (Component c in g.components) {
				c.destroyed = true;
			}
			Engine.objects.Remove(g);
			g.transform.parent = null;
			foreach (Transform t in g.transform.children.ToArray()) {
				Destroy(t.gameObject);
			}
		}

		// Puts a copy of the object, with its components and children, into the scene.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			Component c = original as Component;
			GameObject g = c ? c.gameObject : (GameObject)original;
			GameObject copy = g.Copy(null);
			copy.name = g.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return c ? copy.components[g.components.IndexOf(c)] : copy;
		}

		public static void DontDestroyOnLoad (Object o) {
			((GameObject)o).keep = true;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public bool active = true;
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool keep;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive (bool value) {
			active = value;
		}

		public T AddComponent<T> () where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T> () where T : class {
			foreach (Component c in components) {
				if (c is T found) {
					return found;
				}
			}
			return null;
		}

		public T GetComponentInChildren<T> () where T : class {
			// Inactive children are searched too, unlike Unity, which skips inactive objects by
			// default.
			T found = GetComponent<T>();
			foreach (Transform t in transform.children) {
				found = found ?? t.gameObject.GetComponentInChildren<T>();
			}
			return found;
		}

		public static GameObject Find (string name) {
			return Engine.objects.Find(g => g.name == name && g.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			// An undefined tag gives an empty array here, where Unity throws.
			return Engine.objects.FindAll(g => g.tag == tag && g.activeInHierarchy).ToArray();
		}

		// Calls the named method, private ones too, on each behaviour of this object.
		public void SendMessage (string methodName, object value = null) {
			bool received = false;
			foreach (Component c in components.ToArray()) {
				if (c is MonoBehaviour b && b.Call(methodName, value)) {
					received = true;
				}
			}
			if (!received) {
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
			}
		}

		internal GameObject Copy (Transform parent) {
			GameObject g = new GameObject(name) { tag = tag, active = active };
			g.transform.parent = parent;
			g.transform.position = transform.position;
			g.transform.rotation = transform.rotation;
			g.transform.localScale = transform.localScale;
			foreach (Component c in components) {
				if (c != transform) {
					g.components.Add(c.CopyTo(g));
				}
			}
			foreach (Transform t in transform.children) {
				t.gameObject.Copy(g.transform);
			}
			return g;
		}
	}
}
