// A stand-in for the Unity engine: scene objects and their components. No rendering, no sound
// output, no gravity and no contact response.
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public virtual string name { get; set; }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			// Only a GameObject can be copied here, unlike Unity, which also accepts a component.
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.SetActive(source.activeSelf);
			copy.components.Clear();
			foreach (var c in source.components)
				copy.components.Add(c.Clone(copy));
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		/// <summary>
		/// Removal is immediate, and a component passed in is not removed, unlike Unity, which
		/// destroys after the current Update loop and also destroys single components.
		/// </summary>
		public static void Destroy(Object obj) => Engine.objects.Remove(obj as GameObject);
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name) {
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform => GetComponent<Transform>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		/// <summary>
		/// No OnEnable or OnDisable is sent, unlike Unity.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;
		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public static GameObject Find(string name) => Engine.Live().FirstOrDefault(o => o.name == name);
		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Live().Where(o => o.tag == tag).ToArray();

		/// <summary>
		/// A message that no script receives is ignored, unlike Unity, whose SendMessage by default
		/// logs an error.
		/// </summary>
		public void SendMessage(string methodName, object value = null) {
			foreach (var b in components.OfType<MonoBehaviour>().ToArray())
				if (b.enabled && activeSelf && Engine.objects.Contains(this))
					b.Call(methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag => gameObject.tag;
		public Transform transform => gameObject.transform;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public AudioSource audio => GetComponent<AudioSource>();
		public GUIText guiText => GetComponent<GUIText>();
		public GUITexture guiTexture => GetComponent<GUITexture>();
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		internal Component Clone(GameObject owner) {
			var c = (Component)MemberwiseClone();
			c.gameObject = owner;
			if (c is MonoBehaviour b)
				b.started = false;
			return c;
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Time.time + time));

		// Calls a message the way the engine does: public or not, and an exception is logged, not
		// thrown on.
		internal void Call(string methodName, object value) {
			var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try {
				method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
			} catch (TargetInvocationException e) {
				Console.Error.WriteLine($"{GetType().Name}.{methodName}: {e.InnerException}");
			}
		}
	}

	public class Transform : Component {
		public Vector3 position, eulerAngles, localScale = new Vector3(1, 1, 1);
		public Quaternion rotation;
		public void Translate(float x, float y, float z) => position = position + new Vector3(x, y, z);
		/// <summary>
		/// relativeTo is ignored and rotation is not updated, unlike Unity.
		/// </summary>
		public void Rotate(float x, float y, float z, Space relativeTo = Space.Self) => eulerAngles = eulerAngles + new Vector3(x, y, z);
	}

	public class Rigidbody : Component {
		public Vector3 velocity, angularVelocity;
		public float mass = 1f;
		public CollisionDetectionMode collisionDetectionMode;
		public void AddForce(float x, float y, float z) => AddForce(new Vector3(x, y, z));
		public void AddForce(Vector3 force) => velocity = velocity + force * (Time.fixedDeltaTime / mass);
	}

	public class Collider : Component {
		public bool isTrigger;

		// The box is the transform's position plus or minus half its localScale.
		internal float Low(int axis) => transform.position[axis] - transform.localScale[axis] / 2;
		internal float High(int axis) => transform.position[axis] + transform.localScale[axis] / 2;

		internal bool Overlaps(Collider other) {
			for (int axis = 0; axis < 3; axis++)
				if (Low(axis) >= other.High(axis) || other.Low(axis) >= High(axis))
					return false;
			return true;
		}
	}

	public class Collision {
		public GameObject gameObject;
	}

	// Looks along +z, unrotated and orthographic over the screen's aspect.
	public class Camera : Behaviour {
		public float orthographicSize = 5f;
		public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);
		float width => 2 * orthographicSize * Screen.width / Screen.height;

		public Vector3 WorldToViewportPoint(Vector3 p) {
			var c = transform.position;
			return new Vector3((p.x - c.x) / width + 0.5f, (p.y - c.y) / (2 * orthographicSize) + 0.5f, p.z - c.z);
		}

		public Ray ScreenPointToRay(Vector3 p) {
			var c = transform.position;
			var origin = new Vector3(c.x + (p.x / Screen.width - 0.5f) * width, c.y + (p.y / Screen.height - 0.5f) * 2 * orthographicSize, c.z);
			return new Ray(origin, new Vector3(0, 0, 1));
		}
	}

	public class GUIText : Behaviour {
		public string text = "";
		public int fontSize;
		public Vector2 pixelOffset;
	}

	public class GUITexture : Behaviour {
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);

		// Inside the rectangle centred at the transform's position, in viewport units, of size
		// localScale.
		public bool HitTest(Vector3 screenPoint) =>
			Mathf.Abs(screenPoint.x / Screen.width - transform.position.x) <= transform.localScale.x / 2 &&
			Mathf.Abs(screenPoint.y / Screen.height - transform.position.y) <= transform.localScale.y / 2;
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		/// <summary>
		/// isPlaying stays true until Stop, unlike Unity, where it turns false when the clip ends.
		/// </summary>
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}
}
