// Stand-in for the Unity engine's player loop: builds the scene that is loaded, runs the life cycle
// (Awake, OnEnable, Start, Update, FixedUpdate, OnGUI, OnDisable, OnTriggerEnter) by name, the
// coroutines, the delayed destroys and the trigger contacts, in frames of 0.02 s of real time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameSeconds = 0.02f;

		/// <summary>What builds each scene, by name: the host fills it.</summary>
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
		public static string Scene { get; private set; }
		public static readonly List<GameObject> Objects = new List<GameObject>();
		public static IEnumerable<KeyValuePair<string, float>> Prefs { get { return PlayerPrefs.values; } }

		internal static string pending;
		static bool live, fresh;
		static double now;
		static readonly List<Coroutine> routines = new List<Coroutine>();
		static readonly List<KeyValuePair<GameObject, double>> timers = new List<KeyValuePair<GameObject, double>>();
		static readonly HashSet<(int, int)> contacts = new HashSet<(int, int)>();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>Drops the scene and every static state of the engine and its stand-ins.</summary>
		public static void Reset()
		{
			Objects.Clear(); routines.Clear(); timers.Clear(); contacts.Clear();
			Scene = pending = null; live = fresh = false; now = 0;
			PlayerPrefs.values.Clear();
			Input.Clear();
			ChartboostSDK.Chartboost.cached.Clear();
			Time.time = Time.deltaTime = Time.smoothDeltaTime = 0f;
			Time.timeScale = 1f; Time.fixedDeltaTime = 0.02f; Time.frameCount = 0;
		}

		/// <summary>Loads the scene now and runs until it has had its first frame.</summary>
		public static void Load(string name)
		{
			pending = name;
			LoadPending();
			Settle();
		}

		/// <summary>Runs frames while a scene load waits or a new scene has had no frame yet.</summary>
		public static void Settle()
		{
			for (int i = 0; i < 100 && (pending != null || fresh); i++) Frame();
		}

		public static void Run(float seconds)
		{
			for (int n = (int)Math.Round(seconds / FrameSeconds); n > 0; n--) Frame();
			Settle();
		}

		public static void Frame()
		{
			fresh = false;
			Time.frameCount++;
			Time.deltaTime = Time.smoothDeltaTime = FrameSeconds * Time.timeScale;
			now += Time.deltaTime;
			Time.time = (float)now;
			foreach (var b in Behaviours())
				if (!b.started && b.enabled && b.gameObject.activeInHierarchy) { b.started = true; Send(b, "Start"); }
			// FixedUpdate runs exactly once per frame, and every frame lasts 0.02 s times
			// timeScale, unlike Unity, where frame time varies and FixedUpdate can run zero or
			// several times in one frame.
			Send("FixedUpdate");
			Triggers();
			Send("Update");
			foreach (var r in routines.ToArray())
				if (!r.stopped && Time.frameCount >= r.resumeFrame && now + 1e-6 >= r.resumeAt) Step(r);
			foreach (var t in timers.ToArray())
				if (now + 1e-6 >= t.Value) { timers.Remove(t); DestroyNow(t.Key); }
			Send("OnGUI");
			LoadPending();
		}

		static void LoadPending()
		{
			string name = pending;
			if (name == null) return;
			pending = null;
			Action build;
			if (!Scenes.TryGetValue(name, out build))
			{
				Console.WriteLine("scene " + name + " is not built yet");
				return;
			}
			Objects.Clear(); routines.Clear(); timers.Clear(); contacts.Clear();
			live = false;
			Scene = name;
			Console.WriteLine("scene " + name);
			build();
			live = true;
			fresh = true;
			foreach (var g in Objects.ToArray())
				if (g.activeInHierarchy) Wake(g);
		}

		internal static void Register(GameObject g) { Objects.Add(g); }

		/// <summary>Takes the object and its children out of the scene, to be copied by Instantiate.</summary>
		public static GameObject Prefab(GameObject g)
		{
			foreach (var o in g.Tree()) { Objects.Remove(o); o.prefab = true; }
			return g;
		}

		static IEnumerable<Behaviour> Behaviours()
		{
			return Objects.ToArray().SelectMany(g => g.components.OfType<Behaviour>().ToArray());
		}

		static void Send(string message)
		{
			foreach (var b in Behaviours())
				if (b.started && b.enabled && b.gameObject.activeInHierarchy) Send(b, message);
		}

		static void Send(Component c, string message, params object[] args)
		{
			MethodInfo m;
			var key = (c.GetType(), message);
			if (!messages.TryGetValue(key, out m))
				messages[key] = m = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
					null, args.Select(a => a.GetType()).ToArray(), null);
			if (m == null) return;
			try { m.Invoke(c, args); }
			catch (TargetInvocationException e) { Report(c, message, e.InnerException); }
		}

		static void Report(Component c, string where, Exception e)
		{
			Console.WriteLine("exception in " + c.GetType().Name + "." + where + " on " + c.name + ": " + e.GetType().Name + ": " + e.Message);
		}

		static void Wake(GameObject g)
		{
			foreach (var b in g.components.OfType<Behaviour>().ToArray())
			{
				if (!b.awoken) { b.awoken = true; Send(b, "Awake"); }
				if (b.enabled && !b.on && g.activeInHierarchy && g.components.Contains(b)) { b.on = true; Send(b, "OnEnable"); }
			}
		}

		static void Sleep(GameObject g)
		{
			foreach (var b in g.components.OfType<Behaviour>().ToArray())
				if (b.on) { b.on = false; Send(b, "OnDisable"); }
			foreach (var r in routines.Where(r => r.owner.gameObject == g).ToArray()) { r.stopped = true; routines.Remove(r); }
			foreach (var c in g.components.OfType<Collider>()) contacts.RemoveWhere(k => k.Item1 == c.id || k.Item2 == c.id);
		}

		internal static void ActiveChanged(GameObject g, bool was)
		{
			if (!live || g.prefab || was == g.activeInHierarchy) return;
			foreach (var o in g.Tree().ToArray())
			{
				if (!was) { if (o.activeInHierarchy) Wake(o); }
				else Sleep(o);
			}
		}

		internal static void EnabledChanged(Behaviour b)
		{
			if (!live || !b.awoken || !b.gameObject.activeInHierarchy) return;
			if (b.enabled && !b.on) { b.on = true; Send(b, "OnEnable"); }
			else if (!b.enabled && b.on) { b.on = false; Send(b, "OnDisable"); }
		}

		internal static void Added(Component c)
		{
			if (live && !c.gameObject.prefab && c.gameObject.activeInHierarchy) Wake(c.gameObject);
		}

		internal static void DestroyLater(Object obj, float t)
		{
			var g = obj as GameObject;
			// Only a GameObject gets a delayed destroy here, and any other object passed in is
			// ignored; Unity also destroys components and assets after the delay.
			if (g != null) timers.Add(new KeyValuePair<GameObject, double>(g, now + t));
		}

		internal static void DestroyNow(Object obj)
		{
			var g = obj as GameObject;
			if (g == null || g.destroyed) return;
			foreach (var o in g.Tree().ToArray())
			{
				if (o.activeInHierarchy) Sleep(o);
				o.destroyed = true;
				Objects.Remove(o);
			}
			g.transform.parent = null;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var r = new Coroutine { owner = owner, routine = routine };
			routines.Add(r);
			Step(r);
			return r;
		}

		static void Step(Coroutine r)
		{
			bool more;
			try { more = r.routine.MoveNext(); }
			catch (Exception e) { Report(r.owner, "coroutine", e); more = false; }
			if (!more || r.stopped) { r.stopped = true; routines.Remove(r); return; }
			// A wait counts from when the last wait was due, so the frames' rounding does not add up.
			var wait = r.routine.Current as WaitForSeconds;
			// Any yield other than WaitForSeconds, a nested coroutine included, resumes on the
			// next frame here, while Unity waits for a yielded coroutine to finish.
			r.resumeAt = wait == null ? now : (r.waited ? r.resumeAt : now) + wait.seconds;
			r.waited = wait != null;
			r.resumeFrame = Time.frameCount + 1;
		}

		/// <summary>OnTriggerEnter to the scripts on both objects when two active colliders start to overlap.</summary>
		static void Triggers()
		{
			// Colliders act as spheres of their radius, and any two overlapping ones on different
			// objects trigger, with no Rigidbody or trigger flag needed, unlike Unity. No
			// OnTriggerStay or OnTriggerExit is ever sent.
			var colliders = Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>()).ToArray();
			for (int i = 0; i < colliders.Length; i++)
				for (int j = i + 1; j < colliders.Length; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					if (a.gameObject == b.gameObject) continue;
					var key = a.id < b.id ? (a.id, b.id) : (b.id, a.id);
					if (Vector3.Distance(a.transform.position, b.transform.position) >= a.radius + b.radius) contacts.Remove(key);
					else if (a.gameObject.activeInHierarchy && b.gameObject.activeInHierarchy && contacts.Add(key))
					{
						Enter(a, b);
						Enter(b, a);
					}
				}
		}

		static void Enter(Collider self, Collider other)
		{
			foreach (var s in self.gameObject.components.OfType<MonoBehaviour>().ToArray())
				if (self.gameObject.activeInHierarchy && other.gameObject.activeInHierarchy) Send(s, "OnTriggerEnter", other);
		}

		/// <summary>Copies the object, its components with their field values and its children; references inside the copy point at the copy.</summary>
		internal static GameObject Clone(GameObject original, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(original, null, map);
			copy.name = original.name + "(Clone)";
			copy.active = true;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var c in map.Values.OfType<Component>())
				for (Type t = c.GetType(); t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour) && t != typeof(Transform); t = t.BaseType)
					foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object v = f.GetValue(c);
						var o = v as Object;
						if (o != null && map.TryGetValue(o, out var m)) f.SetValue(c, m);
						else if (v is Object[] array)
						{
							var a = (Object[])array.Clone();
							for (int i = 0; i < a.Length; i++) if (a[i] != null && map.TryGetValue(a[i], out var e)) a[i] = e;
							f.SetValue(c, a);
						}
					}
			if (live && copy.activeInHierarchy)
				foreach (var g in copy.Tree().ToArray()) if (g.activeInHierarchy) Wake(g);
			return copy;
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var g = new GameObject(source.name) { tag = source.tag, active = source.active };
			map[source] = g;
			map[source.transform] = g.transform;
			if (parent != null) g.transform.parent = parent;
			g.transform.localPosition = source.transform.localPosition;
			g.transform.localRotation = source.transform.localRotation;
			g.transform.localScale = source.transform.localScale;
			foreach (var c in source.components.Where(c => !(c is Transform)))
			{
				var copy = c.Copy();
				copy.gameObject = g;
				var b = copy as Behaviour;
				if (b != null) b.awoken = b.started = b.on = false;
				g.components.Add(copy);
				map[c] = copy;
			}
			foreach (var child in source.transform.children) CopyTree(child.gameObject, g.transform, map);
			return g;
		}
	}
}
