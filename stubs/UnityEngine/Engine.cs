// Stand-in for the Unity engine's player loop: the host's part, which builds scenes and calls the
// scripts as Unity does (Awake, OnEnable, Start, Update, coroutines, LateUpdate, OnTriggerEnter,
// OnGUI, OnApplicationPause) at 60 frames a second, or FramesPerSecond. Not part of Unity's API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		sealed class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double resume;
			public bool invoke;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
		internal static double now;
		internal static KeyCode keyDown;
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase);
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<(Object obj, double due)> doomed = new List<(Object, double)>();
		static readonly Dictionary<GameObject, List<string>> labels = new Dictionary<GameObject, List<string>>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static GameObject drawing;
		static string nextScene;
		static bool building;

		/// <summary>Set by Application.Quit; the host ends when it sees it.</summary>
		public static bool QuitRequested;

		/// <summary>The frame rate that Run keeps and Time.deltaTime follows.</summary>
		public static int FramesPerSecond = 60;

		public static IEnumerable<GameObject> Objects { get { return objects; } }
		public static IEnumerable<KeyValuePair<string, object>> Prefs { get { return PlayerPrefs.values; } }
		public static IEnumerable<Component> Components(GameObject go) { return go.components; }
		public static IEnumerable<GameObject> Children(GameObject go) { return go.transform.children.Select(t => t.gameObject); }
		public static IEnumerable<string> Labels(GameObject go) { return labels.TryGetValue(go, out List<string> l) ? l : Enumerable.Empty<string>(); }

		public static void AddScene(string name, Action build) { scenes[name] = build; }

		/// <summary>For a scene's builder: a prefab or clip for Resources.Load, kept out of the scene.</summary>
		public static void AddResource(string name, Object resource)
		{
			resources[name] = resource;
			if (resource is GameObject go) RemoveTree(go, false);
		}

		internal static void RequestScene(string name)
		{
			if (scenes.ContainsKey(name)) nextScene = name;
			else Console.WriteLine("no scene named " + name);
		}

		/// <summary>Removes every object, builds the scene, then runs Awake and OnEnable on what is active.</summary>
		public static void LoadScene(string name)
		{
			foreach (GameObject go in objects.ToArray()) RemoveTree(go);
			routines.Clear();
			doomed.Clear();
			resources.Clear();
			labels.Clear();
			touching.Clear();
			nextScene = null;
			Console.WriteLine("scene " + scenes.Keys.First(k => k.Equals(name, StringComparison.OrdinalIgnoreCase)));
			building = true;
			try { scenes[name](); }
			finally { building = false; }
			foreach (GameObject go in objects.Where(g => g.transform.parent == null).ToArray()) Refresh(go);
		}

		public static void PressKey(KeyCode key)
		{
			keyDown = key;
			Frame();
		}

		public static void ApplicationPause(bool paused)
		{
			foreach (MonoBehaviour m in Live(false)) Call(m, "OnApplicationPause", paused);
		}

		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds * FramesPerSecond) && !QuitRequested; i++) Frame();
		}

		public static void Frame()
		{
			if (nextScene != null) LoadScene(nextScene);
			Time.deltaTime = Time.unscaledDeltaTime * Time.timeScale;
			now += Time.deltaTime;
			// Here bodies move only by their velocity once per rendered frame, with no gravity,
			// drag or collision response. Unity instead steps physics on a fixed timestep and
			// applies gravity to a Rigidbody by default.
			foreach (Rigidbody body in objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<Rigidbody>().ToArray())
				body.transform.position += body.velocity * Time.deltaTime;
			foreach (MonoBehaviour m in Live(false).Where(m => !m.started).ToArray())
			{
				if (!IsLive(m)) continue;
				m.started = true;
				Call(m, "Start");
			}
			MonoBehaviour[] live = Live(true).ToArray();
			Each(live, "Update");
			foreach (Routine r in routines.ToArray())
			{
				if (r.owner.destroyed || !(r.invoke || r.owner.gameObject.activeInHierarchy)) routines.Remove(r);
				else if (now + 1e-6 >= r.resume) Step(r);
			}
			Each(live, "LateUpdate");
			Triggers();
			labels.Clear();
			Each(live, "OnGUI");
			drawing = null;
			keyDown = KeyCode.None;
			foreach (var d in doomed.Where(d => now + 1e-6 >= d.due).ToArray())
			{
				doomed.Remove(d);
				if (d.obj is GameObject go)
				{
					go.transform.parent = null;
					RemoveTree(go);
				}
				else if (d.obj is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); }
			}
		}

		static bool IsLive(MonoBehaviour m) { return !m.destroyed && m.enabled && m.gameObject.activeInHierarchy; }

		static IEnumerable<MonoBehaviour> Live(bool started)
		{
			return objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>()
				.Where(m => m.enabled && (m.started || !started));
		}

		static void Each(MonoBehaviour[] live, string method)
		{
			foreach (MonoBehaviour m in live)
			{
				if (!IsLive(m)) continue;
				drawing = m.gameObject;
				Call(m, method);
			}
		}

		static void Triggers()
		{
			Collider[] colliders = objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<Collider>().ToArray();
			HashSet<(Collider, Collider)> overlapping = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Length; i++)
			{
				for (int j = i + 1; j < colliders.Length; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					Vector3 d = a.transform.position - b.transform.position, s = (a.size + b.size) * 0.5f;
					// Here the boxes stay aligned with the world axes, centred on the position and
					// sized only by size, ignoring rotation and scale. Unity's BoxCollider follows
					// the transform's rotation and scale.
					if (Math.Abs(d.x) >= s.x || Math.Abs(d.y) >= s.y || Math.Abs(d.z) >= s.z) continue;
					overlapping.Add((a, b));
					// Here an overlap sends OnTriggerEnter when either collider is a trigger, even
					// when neither object has a Rigidbody. Unity also needs a Rigidbody on at
					// least one of the two.
					if (touching.Contains((a, b)) || !(a.isTrigger || b.isTrigger)) continue;
					Send(a.gameObject, "OnTriggerEnter", b);
					Send(b.gameObject, "OnTriggerEnter", a);
				}
			}
			touching = overlapping;
		}

		internal static void AddLabel(string text)
		{
			if (!labels.ContainsKey(drawing)) labels[drawing] = new List<string>();
			labels[drawing].Add(text);
		}

		/// <summary>Awake (the first time) and OnEnable for each component of the subtree that has
		/// become active, parent before children; nothing while a scene is being built.</summary>
		internal static void Refresh(GameObject go)
		{
			if (building) return;
			foreach (MonoBehaviour m in go.components.OfType<MonoBehaviour>().ToArray())
			{
				if (!go.activeInHierarchy) m.notified = false;
				else if (!m.notified)
				{
					if (!m.awoken)
					{
						m.awoken = true;
						Call(m, "Awake");
					}
					if (go.activeInHierarchy && !m.notified)
					{
						m.notified = true;
						Call(m, "OnEnable");
					}
				}
			}
			foreach (Transform child in go.transform.children.ToArray()) Refresh(child.gameObject);
		}

		internal static void Destroy(Object obj, float t)
		{
			if (obj) doomed.Add((obj, now + t));
		}

		static void RemoveTree(GameObject go, bool destroy = true)
		{
			objects.Remove(go);
			go.destroyed = destroy;
			foreach (Component c in go.components) c.destroyed = destroy;
			foreach (Transform child in go.transform.children) RemoveTree(child.gameObject, destroy);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body, bool invoke)
		{
			Routine r = new Routine { owner = owner, body = body, invoke = invoke };
			routines.Add(r);
			Step(r);
			return new Coroutine();
		}

		static void Step(Routine r)
		{
			bool more;
			try { more = r.body.MoveNext(); }
			catch (Exception e)
			{
				Report(r.owner, "coroutine", e);
				more = false;
			}
			if (!more) routines.Remove(r);
			else r.resume = now + (r.body.Current is WaitForSeconds w ? w.seconds : 0);
		}

		/// <summary>Calls every method of that name on the object's scripts; returns how many there were.</summary>
		public static int Send(GameObject go, string method, params object[] args)
		{
			int count = 0;
			foreach (MonoBehaviour m in go.components.OfType<MonoBehaviour>().ToArray())
			{
				if (Find(m.GetType(), method, args.Length) == null) continue;
				count++;
				Call(m, method, args);
			}
			return count;
		}

		/// <summary>Calls a script's method by name, as Unity does its messages; what it throws is printed.</summary>
		internal static object Call(MonoBehaviour m, string method, params object[] args)
		{
			MethodInfo info = Find(m.GetType(), method, args.Length);
			if (info == null) return null;
			try
			{
				ParameterInfo[] p = info.GetParameters();
				return info.Invoke(m, args.Select((a, i) => a is IConvertible ? Convert.ChangeType(a, p[i].ParameterType) : a).ToArray());
			}
			catch (TargetInvocationException e)
			{
				Report(m, method, e.InnerException);
				return null;
			}
		}

		static MethodInfo Find(Type type, string method, int count)
		{
			if (methods.TryGetValue((type, method, count), out MethodInfo found)) return found;
			for (Type t = type; found == null && t != null; t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(i => i.Name == method && i.GetParameters().Length == count);
			return methods[(type, method, count)] = found;
		}

		static void Report(MonoBehaviour m, string method, Exception e)
		{
			Console.WriteLine("exception in " + m.GetType().Name + "." + method + " on " + m.name + ": " + e.GetType().Name + ": " + e.Message);
		}
	}
}
