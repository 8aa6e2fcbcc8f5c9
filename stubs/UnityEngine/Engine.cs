// Stand-in for the Unity engine's player loop, for a host (the example, the tests): it registers scenes
// and assets built in code, loads a scene, wakes, starts and updates the scripts frame by frame on a
// simulated clock, runs coroutines, destroys objects, delivers the contacts that a physics engine would
// report, and keeps what the game asked the engine to show or send. Reset clears it all.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Engine
	{
		public const float deltaTime = 0.02f;
		public static float time;
		public static int frameCount;
		// What the game asked of the engine: logs, drawings, addresses, Game Center calls, in order.
		public static readonly List<string> Kept = new List<string>();

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
		internal static string pendingLoad;
		static readonly Dictionary<string, KeyValuePair<int, Action>> scenes = new Dictionary<string, KeyValuePair<int, Action>>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static int building;

		static Engine() { Reset(); }

		public static void Reset()
		{
			foreach (GameObject g in objects.Concat(assets.Values.OfType<GameObject>()).ToArray())
				foreach (GameObject t in g.Tree())
				{
					t.destroyed = true;
					t.components.ForEach(c => c.destroyed = true);
				}
			objects.Clear();
			assets.Clear();
			scenes.Clear();
			coroutines.Clear();
			doomed.Clear();
			Kept.Clear();
			PlayerPrefs.prefs.Clear();
			pendingLoad = null;
			building = 0;
			time = 0;
			frameCount = 0;
			Application.loadedLevel = 0;
			Application.loadedLevelName = "";
			Screen.width = 960;
			Screen.height = 640;
			SystemInfo.deviceType = DeviceType.Handheld;
			iPhoneSettings.generation = iPhoneGeneration.iPhone4;
			AudioListener.volume = 1;
			Random.generator = new System.Random(1);
			iAdController.visible.Clear();
			iAdController.placed.Clear();
			OpenFeint.achievements.Clear();
		}

		// A scene is built in code; its objects wake once the whole scene stands.
		public static void Scene(string name, int buildIndex, Action build)
		{
			scenes[name] = new KeyValuePair<int, Action>(buildIndex, build);
		}

		public static void Load(string name)
		{
			KeyValuePair<int, Action> scene = scenes[name];
			foreach (GameObject g in objects.ToArray())
				if (g.transform.parent == null && !g.keep)
					DestroyNow(g);
			Application.loadedLevel = scene.Key;
			Application.loadedLevelName = name;
			building++;
			try { scene.Value(); }
			finally { building--; }
			Wake();
		}

		// An asset (prefab, clip, art) under its Resources path; a prefab leaves the scene and never wakes.
		public static T Asset<T>(string path, T asset) where T : Object
		{
			assets[path] = asset;
			GameObject g = asset as GameObject;
			if (g != null)
				objects.RemoveAll(o => g.Tree().Contains(o));
			return asset;
		}

		public static void Step(int frames = 1)
		{
			for (int i = 0; i < frames; i++)
				Frame();
		}

		public static void Run(float seconds)
		{
			Step((int)Math.Ceiling(seconds / deltaTime - 0.001f));
		}

		// The contact a physics engine would report between two objects: a trigger when either collider is one,
		// and none when either collider is switched off.
		public static void Contact(GameObject a, GameObject b, Vector3 point)
		{
			if ((a.collider != null && !a.collider.enabled) || (b.collider != null && !b.collider.enabled))
				return;
			if ((a.collider != null && a.collider.isTrigger) || (b.collider != null && b.collider.isTrigger))
			{
				Send(a, "OnTriggerEnter", b.collider);
				Send(b, "OnTriggerEnter", a.collider);
			}
			else
			{
				Send(a, "OnCollisionEnter", new Collision(b, point));
				Send(b, "OnCollisionEnter", new Collision(a, point));
			}
		}

		// What the editor does when it draws the scene view.
		public static void DrawGizmos()
		{
			foreach (MonoBehaviour m in Live())
				Call(m, "OnDrawGizmos");
		}

		static void Send(GameObject g, string message, object value)
		{
			if (g.isActive && !g.destroyed)
				foreach (MonoBehaviour m in g.components.OfType<MonoBehaviour>().Where(m => m.awoken).ToArray())
					Call(m, message, value);
		}

		static void Frame()
		{
			frameCount++;
			time = frameCount * deltaTime;
			Wake();
			foreach (MonoBehaviour m in Live())
				if (!m.started)
				{
					m.started = true;
					Call(m, "Start");
				}
			foreach (MonoBehaviour m in Live())
				Call(m, "Update");
			foreach (Coroutine c in coroutines.ToArray())
				if (c.frame < frameCount && c.resumeAt <= time + 0.0001f)
					Advance(c);
			foreach (MonoBehaviour m in Live())
				Call(m, "LateUpdate");
			foreach (MonoBehaviour m in Live())
				Call(m, "OnGUI");
			foreach (KeyValuePair<Object, float> d in doomed.ToArray())
				if (d.Value <= time + 0.0001f)
				{
					doomed.Remove(d);
					DestroyNow(d.Key);
				}
			if (pendingLoad != null)
			{
				string name = pendingLoad;
				pendingLoad = null;
				Load(name);
			}
		}

		static IEnumerable<MonoBehaviour> Live()
		{
			return objects.ToArray().SelectMany(g => g.components.OfType<MonoBehaviour>().ToArray())
				.Where(m => m.awoken && m.enabled && !m.destroyed && m.gameObject.isActive);
		}

		// Awake, then OnEnable, for each script of an active scene object that has not woken yet.
		internal static void Wake()
		{
			if (building > 0)
				return;
			foreach (GameObject g in objects.ToArray())
				foreach (MonoBehaviour m in g.components.OfType<MonoBehaviour>().ToArray())
					if (g.isActive && !m.awoken && !m.destroyed)
					{
						m.awoken = true;
						Call(m, "Awake");
						if (m.enabled)
							Call(m, "OnEnable");
					}
		}

		// Calls a script's method by name, private ones too, with no parameter or one; a coroutine is started.
		internal static bool Call(MonoBehaviour target, string name, object value = null)
		{
			Type type = target.GetType();
			MethodInfo method;
			if (!methods.TryGetValue(type.FullName + "." + name, out method))
			{
				for (Type t = type; method == null && t != null; t = t.BaseType)
					method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
				methods[type.FullName + "." + name] = method;
			}
			if (method == null)
				return false;
			object result = null;
			try { result = method.Invoke(target, method.GetParameters().Length == 1 ? new[] { value } : null); }
			catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
			IEnumerator routine = result as IEnumerator;
			if (routine != null)
				StartCoroutine(target, routine);
			return true;
		}

		// Runs to the first yield at once, then resumes on the frame its wait ends.
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(c);
			Advance(c);
			return c;
		}

		static void Advance(Coroutine c)
		{
			if (c.owner == null || !c.routine.MoveNext())
			{
				coroutines.Remove(c);
				return;
			}
			WaitForSeconds wait = c.routine.Current as WaitForSeconds;
			c.frame = frameCount;
			c.resumeAt = time + (wait != null ? wait.seconds : 0);
		}

		internal static Array TypedArray(Type type, IEnumerable<Object> found)
		{
			Object[] all = found.Where(o => type.IsInstanceOfType(o) && !o.destroyed).ToArray();
			Array a = Array.CreateInstance(type, all.Length);
			Array.Copy(all, a, all.Length);
			return a;
		}

		// Clones the whole hierarchy; references inside it point at the clones, as Unity does.
		internal static Object Instantiate(Object original, Vector3? position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> clones = new Dictionary<Object, Object>();
			GameObject clone = Clone(source, null, clones);
			clone.name = source.name + "(Clone)";
			foreach (Component c in clones.Values.OfType<Component>())
				for (Type t = c.GetType(); t.Assembly != typeof(Object).Assembly; t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						f.SetValue(c, Repoint(f.GetValue(c), clones));
			if (position.HasValue)
			{
				clone.transform.localPosition = position.Value;
				clone.transform.localRotation = rotation;
			}
			Wake();
			return clones[original];
		}

		static object Repoint(object value, Dictionary<Object, Object> clones)
		{
			Object o = value as Object;
			Object[] list = value as Object[];
			if (o != null && clones.ContainsKey(o))
				return clones[o];
			if (list == null)
				return value;
			list = (Object[])list.Clone();
			for (int i = 0; i < list.Length; i++)
				list[i] = (Object)Repoint(list[i], clones);
			return list;
		}

		static GameObject Clone(GameObject source, Transform parent, Dictionary<Object, Object> clones)
		{
			GameObject g = (GameObject)source.Copy();
			g.keep = false;
			g.components = new List<Component>();
			clones[source] = g;
			foreach (Component c in source.components)
			{
				Component k = (Component)c.Copy();
				k.owner = g;
				MonoBehaviour m = k as MonoBehaviour;
				if (m != null)
					m.awoken = m.started = false;
				g.components.Add(k);
				clones[c] = k;
			}
			g.transform.children = new List<Transform>();
			g.transform.parentTransform = parent;
			if (parent != null)
				parent.children.Add(g.transform);
			objects.Add(g);
			foreach (Transform t in source.transform.children)
				Clone(t.gameObject, g.transform, clones);
			return g;
		}

		internal static void Destroy(Object o, float delay)
		{
			if ((object)o != null)
				doomed.Add(new KeyValuePair<Object, float>(o, time + delay));
		}

		// OnDestroy for each woken script, then the object is gone, with its children.
		internal static void DestroyNow(Object o)
		{
			GameObject g = o as GameObject;
			Component c = o as Component;
			if (o == null)
				return;
			if (c != null)
			{
				c.gameObject.components.Remove(c);
				g = null;
			}
			else if (g != null && g.transform.parent != null)
				g.transform.parent.children.Remove(g.transform);
			foreach (Component k in g != null ? g.Tree().SelectMany(t => t.components).ToArray() : new[] { c })
			{
				MonoBehaviour m = k as MonoBehaviour;
				if (m != null && m.awoken)
					Call(m, "OnDestroy");
				k.destroyed = true;
			}
			if (g != null)
				foreach (GameObject t in g.Tree().ToArray())
				{
					t.destroyed = true;
					objects.Remove(t);
				}
			o.destroyed = true;
		}
	}
}
