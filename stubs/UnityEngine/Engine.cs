// A stand-in for the Unity engine: its static services, and Engine, the host's part (the scene
// list and the frame loop).
namespace UnityEngine {

	public static class Engine {
		// A name and a builder for each build index, added by the host.
		public static Dictionary<int, (string name, Action build)> scenes = new Dictionary<int, (string, Action)>();
		public static bool quit;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<(MonoBehaviour behaviour, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
		internal static int frames;
		internal static float levelStart;
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		internal static IEnumerable<GameObject> Live() => objects.Where(o => o.activeSelf).ToArray();

		/// <summary>
		/// An index with no builder still clears the scene and builds nothing, unlike Unity, which
		/// logs an error and keeps the current scene loaded.
		/// </summary>
		internal static void Load(int index) {
			objects.Clear();
			invokes.Clear();
			touching.Clear();
			levelStart = Time.time;
			scenes.TryGetValue(index, out var scene);
			Application.loadedLevel = index;
			Application.loadedLevelName = scene.name;
			scene.build?.Invoke();
		}

		// Runs frames of 0.02 s until the time is up or Quit was called.
		public static void Run(float seconds) {
			for (int n = (int)MathF.Round(seconds / Time.fixedDeltaTime); n > 0 && !quit; n--)
				Frame();
		}

		/// <summary>
		/// Each frame is exactly one 0.02 s physics step with one FixedUpdate, unlike Unity, where
		/// frame time and the count of fixed steps per frame vary.
		/// </summary>
		static void Frame() {
			foreach (var o in Live())
				foreach (var b in o.components.OfType<MonoBehaviour>().ToArray())
					if (!b.started && b.enabled && o.activeSelf && objects.Contains(o)) {
						b.started = true;
						b.Call("Start", null);
					}
			Send("FixedUpdate");
			foreach (var o in Live())
				if (o.rigidbody != null)
					o.transform.position = o.transform.position + o.rigidbody.velocity * Time.fixedDeltaTime;
			Contacts();
			Send("Update");
			Send("OnGUI");
			frames++;
			var due = invokes.Where(i => i.due <= Time.time + 0.001f).ToArray();
			invokes.RemoveAll(i => due.Contains(i));
			foreach (var i in due)
				if (objects.Contains(i.behaviour.gameObject))
					i.behaviour.Call(i.method, null);
		}

		static void Send(string method) {
			foreach (var o in Live())
				o.SendMessage(method);
		}

		// Sends a contact message to both objects: the other collider for a trigger message, else a
		// Collision with the other object.
		static void Tell(Collider a, Collider b, string method) {
			bool trigger = method.StartsWith("OnTrigger");
			a.gameObject.SendMessage(method, trigger ? b : new Collision { gameObject = b.gameObject });
			b.gameObject.SendMessage(method, trigger ? a : new Collision { gameObject = a.gameObject });
		}

		/// <summary>
		/// No OnTriggerExit or OnCollisionStay is ever sent here, unlike Unity, which sends both.
		/// </summary>
		static void Contacts() {
			var colliders = Live().SelectMany(o => o.components.OfType<Collider>()).ToArray();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Length; i++)
				for (int j = i + 1; j < colliders.Length; j++) {
					Collider a = colliders[i], b = colliders[j];
					if ((a.rigidbody == null && b.rigidbody == null) || !a.Overlaps(b))
						continue;
					now.Add((a, b));
					bool trigger = a.isTrigger || b.isTrigger;
					if (!touching.Contains((a, b)))
						Tell(a, b, trigger ? "OnTriggerEnter" : "OnCollisionEnter");
					if (trigger)
						Tell(a, b, "OnTriggerStay");
				}
			foreach (var (a, b) in touching.Except(now))
				if (!a.isTrigger && !b.isTrigger)
					Tell(a, b, "OnCollisionExit");
			touching = now;
		}
	}

	public static class Application {
		public static int loadedLevel;
		public static string loadedLevelName;
		public static void LoadLevel(int index) => Engine.Load(index);
		public static void Quit() => Engine.quit = true;
	}

	public static class Time {
		public const float deltaTime = 0.02f, fixedDeltaTime = 0.02f;
		public static float time => Engine.frames * fixedDeltaTime;
		public static float timeSinceLevelLoad => time - Engine.levelStart;
	}

	public static class Screen {
		public static int width = 800, height = 600;
	}

	// The host sets the touches, the mouse-button-down flag and the axis values.
	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static bool mouseButtonDown;
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static int touchCount => touches.Length;
		public static Touch GetTouch(int index) => touches[index];
		/// <summary>
		/// The button number is ignored, unlike Unity, which reports each mouse button apart.
		/// </summary>
		public static bool GetMouseButtonDown(int button) => mouseButtonDown;
		public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
	}

	// Kept in memory only.
	public static class PlayerPrefs {
		static Dictionary<string, object> prefs = new Dictionary<string, object>();
		public static bool HasKey(string key) => prefs.ContainsKey(key);
		public static int GetInt(string key) => (int)prefs.GetValueOrDefault(key, 0);
		public static void SetInt(string key, int value) => prefs[key] = value;
		public static float GetFloat(string key) => (float)prefs.GetValueOrDefault(key, 0f);
		public static void SetFloat(string key, float value) => prefs[key] = value;
		public static void DeleteAll() => prefs.Clear();
	}

	public static class Physics {
		// The nearest collider box that the ray crosses within maxDistance.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (var c in Engine.Live().SelectMany(o => o.components.OfType<Collider>())) {
				float enter = 0, exit = maxDistance;
				for (int axis = 0; axis < 3 && enter <= exit; axis++) {
					float o = ray.origin[axis], d = ray.direction[axis];
					if (d == 0) {
						if (o < c.Low(axis) || o > c.High(axis))
							exit = -1;
						continue;
					}
					float t1 = (c.Low(axis) - o) / d, t2 = (c.High(axis) - o) / d;
					enter = Math.Max(enter, Math.Min(t1, t2));
					exit = Math.Min(exit, Math.Max(t1, t2));
				}
				if (enter <= exit && enter < nearest) {
					nearest = enter;
					hitInfo.collider = c;
				}
			}
			return hitInfo.collider != null;
		}
	}
}
