// Stand-in for the Unity engine: components and the behaviours that scripts derive from.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		internal bool started;

		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> () where T : class {
			return gameObject.GetComponent<T>();
		}

		public T GetComponentInChildren<T> () where T : class {
			return gameObject.GetComponentInChildren<T>();
		}

		internal Component CopyTo (GameObject g) {
			Component c = (Component)MemberwiseClone();
			c.gameObject = g;
			c.started = false;
			return c;
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null) {
					parentTransform.children.Remove(this);
				}
				parentTransform = value;
				if (value != null) {
					value.children.Add(this);
				}
			}
		}

		public Vector3 right { get { return rotation.Rotate(new Vector3(1, 0, 0)); } }
		public Vector3 up { get { return rotation.Rotate(new Vector3(0, 1, 0)); } }
	}

	public class MonoBehaviour : Component {
		public static void print (object message) {
			Debug.Log(message);
		}

		// Calls the method after time seconds, then every repeatRate seconds of game time.
		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			Engine.repeating.Add((this, methodName, Time.time + time, repeatRate));
		}

		// Calls a method of the script by name, private ones too; false when it has none.
		internal bool Call (string methodName, object value) {
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) {
				return false;
			}
			m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
			return true;
		}
	}

	public class Camera : Component {
		public float orthographicSize = 5;
		public int pixelWidth = 1280;
		public int pixelHeight = 720;

		// The camera tagged MainCamera.
		public static Camera main {
			get {
				GameObject g = Engine.objects.Find(o => o.tag == "MainCamera" && o.activeInHierarchy);
				return g ? g.GetComponent<Camera>() : null;
			}
		}

		// Orthographic: pixels from the screen's centre, in world units about the camera.
		public Vector3 ScreenToWorldPoint (Vector3 p) {
			float unit = 2 * orthographicSize / pixelHeight;
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - pixelWidth / 2f) * unit, c.y + (p.y - pixelHeight / 2f) * unit, c.z + p.z);
		}
	}

	// No physics: a body keeps the velocity it is given, and the host reports collisions.
	public class Rigidbody2D : Component {
		public Vector2 velocity;
	}

	public class Collider2D : Component {
	}

	public class HingeJoint2D : Component {
	}

	public class Collision2D {
		public Collider2D collider;
		public Transform transform { get { return collider.transform; } }
	}

	public class TextMesh : Component {
		public string text = "";
	}

	public class Renderer : Component {
		public Material material = new Material();
	}

	public class Animator : Component {
		readonly Dictionary<string, int> integers = new Dictionary<string, int>();

		public void SetInteger (string name, int value) {
			integers[name] = value;
		}

		public int GetInteger (string name) {
			integers.TryGetValue(name, out int value);
			return value;
		}
	}
}
