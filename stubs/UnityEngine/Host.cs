// Plain stand-in for the Unity engine (not rebuilt): the host's part. It keeps the scene, runs the
// lifecycle (Awake and OnEnable when a component comes alive, Start once before its first
// Update, then FixedUpdate, Update and LateUpdate each frame), applies Destroy at the end of the
// frame, copies objects for Instantiate, loads the game's registered Resources, and holds the
// input, time, screen and PlayerPrefs that Unity would give the scripts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The host program's side: what Unity's player does around the scripts. Not a Unity API.
	/// </summary>
	public static class Host
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Behaviour> behaviours = new List<Behaviour>();
		internal static readonly List<KeyValuePair<Object, float>> pendingDestroy = new List<KeyValuePair<Object, float>>();
		internal static bool buildingAsset;
		static readonly Dictionary<string, Func<GameObject>> resources = new Dictionary<string, Func<GameObject>>();
		static readonly Dictionary<string, GameObject> loaded = new Dictionary<string, GameObject>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		/// <summary>
		/// Set by Application.Quit: the host's loop ends.
		/// </summary>
		public static bool quit;

		/// <summary>
		/// Exceptions thrown by the scripts, which Unity logs and goes on after.
		/// </summary>
		public static readonly List<Exception> exceptions = new List<Exception>();

		static string prefsFile;

		/// <summary>
		/// The plain file that keeps PlayerPrefs between runs; null keeps them in memory.
		/// </summary>
		public static string PlayerPrefsFile
		{
			get { return prefsFile; }
			set { prefsFile = value; PlayerPrefs.values = null; }
		}

		/// <summary>
		/// Registers what Resources.Load(path) gives: the builder runs once, on the first load, and
		/// what it builds is an asset, outside the scene.
		/// </summary>
		public static void AddResource(string path, Func<GameObject> build)
		{
			resources[path] = build;
		}

		internal static Object Load(string path)
		{
			GameObject go;
			if (loaded.TryGetValue(path, out go)) return go;
			Func<GameObject> build;
			if (!resources.TryGetValue(path, out build)) return null;
			buildingAsset = true;
			try { go = build(); }
			finally { buildingAsset = false; }
			loaded[path] = go;
			return go;
		}

		/// <summary>
		/// Holds or releases mouse button 0 at a screen point.
		/// </summary>
		public static void SetMouse(float x, float y, bool held)
		{
			Input.mousePosition = new Vector3(x, y, 0f);
			Input.held = held;
		}

		/// <summary>
		/// A key that reads as pressed down during the next frame.
		/// </summary>
		public static void PressKey(KeyCode key)
		{
			Input.pressed.Add(key);
		}

		public static void Frame()
		{
			Input.BeginFrame();
			Time.Advance();
			bool any = true;
			while (any)
			{
				any = false;
				foreach (Behaviour b in behaviours.ToArray())
				{
					if (b.started || !b.onEnabled || b.destroyed) continue;
					b.started = true;
					any = true;
					Invoke(b, "Start");
				}
			}
			Phase("FixedUpdate");
			Phase("Update");
			Phase("LateUpdate");
			foreach (KeyValuePair<Object, float> p in pendingDestroy.ToArray())
			{
				if (p.Value > Time.time) continue;
				pendingDestroy.Remove(p);
				DestroyNow(p.Key);
			}
			Input.EndFrame();
		}

		/// <summary>
		/// Empties the scene at once and sets time, input and the quit flag back, as a new launch.
		/// </summary>
		public static void Reset()
		{
			foreach (GameObject go in scene)
			{
				go.destroyed = true;
				foreach (Component c in go.components) c.destroyed = true;
			}
			scene.Clear();
			behaviours.Clear();
			pendingDestroy.Clear();
			exceptions.Clear();
			quit = false;
			Time.Reset();
			Input.Reset();
			Application.targetFrameRate = -1;
			PlayerPrefs.values = null;
		}

		static void Phase(string name)
		{
			foreach (Behaviour b in behaviours.ToArray())
				if (b.started && b.onEnabled && !b.destroyed) Invoke(b, name);
		}

		internal static void Wake(Behaviour b)
		{
			GameObject go = b.gameObject;
			if (go.isAsset || b.destroyed || !go.activeInHierarchy) return;
			if (!b.awoken)
			{
				b.awoken = true;
				Invoke(b, "Awake");
			}
			if (b.m_enabled && !b.onEnabled && !b.destroyed && go.activeInHierarchy)
			{
				b.onEnabled = true;
				Invoke(b, "OnEnable");
			}
		}

		internal static void Disable(Behaviour b)
		{
			if (!b.onEnabled) return;
			b.onEnabled = false;
			Invoke(b, "OnDisable");
		}

		internal static void ActiveChanged(GameObject go, bool was)
		{
			bool now = go.activeInHierarchy;
			if (!was && now) Activate(go);
			if (was && !now) Deactivate(go);
		}

		internal static void Activate(GameObject go)
		{
			if (!go.activeInHierarchy) return;
			foreach (Component c in go.components.ToArray())
				if (c is Behaviour) Wake((Behaviour)c);
			foreach (Transform child in go.transform.children.ToArray())
				Activate(child.gameObject);
		}

		static void Deactivate(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
				if (c is Behaviour) Disable((Behaviour)c);
			foreach (Transform child in go.transform.children.ToArray())
				Deactivate(child.gameObject);
		}

		static void DestroyNow(Object o)
		{
			if (o.destroyed) return;
			GameObject go = o as GameObject;
			if (go != null)
			{
				if (go.activeInHierarchy) Deactivate(go);
				Transform parent = go.transform.m_parent;
				if (parent != null) parent.children.Remove(go.transform);
				DestroyTree(go);
				return;
			}
			Component c = (Component)o;
			if (c is Transform) return;
			if (c is Behaviour) Remove((Behaviour)c);
			c.destroyed = true;
			c.gameObject.components.Remove(c);
		}

		static void DestroyTree(GameObject go)
		{
			foreach (Transform child in go.transform.children.ToArray())
				DestroyTree(child.gameObject);
			foreach (Component c in go.components.ToArray())
			{
				if (c is Behaviour) Remove((Behaviour)c);
				c.destroyed = true;
			}
			go.destroyed = true;
			scene.Remove(go);
		}

		static void Remove(Behaviour b)
		{
			Disable(b);
			if (b.awoken) Invoke(b, "OnDestroy");
			behaviours.Remove(b);
		}

		internal static GameObject Clone(GameObject original)
		{
			bool saved = buildingAsset;
			buildingAsset = false;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			List<Component> from = new List<Component>();
			GameObject root;
			try { root = CloneTree(original, map, from); }
			finally { buildingAsset = saved; }
			foreach (Component c in from)
				CopyFields(c, (Component)map[c], map);
			root.name = original.name + "(Clone)";
			return root;
		}

		static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map, List<Component> from)
		{
			GameObject dst = new GameObject(src.name);
			dst.SetActiveQuietly(src.activeSelf);
			dst.layer = src.layer;
			dst.tag = src.tag;
			dst.transform.localPosition = src.transform.localPosition;
			dst.transform.localRotation = src.transform.localRotation;
			dst.transform.localScale = src.transform.localScale;
			map[src] = dst;
			map[src.transform] = dst.transform;
			foreach (Component c in src.components)
			{
				if (c is Transform || c.destroyed) continue;
				map[c] = dst.Attach(c.GetType());
				from.Add(c);
			}
			foreach (Transform child in src.transform.children)
			{
				if (child.destroyed) continue;
				GameObject copy = CloneTree(child.gameObject, map, from);
				copy.transform.m_parent = dst.transform;
				dst.transform.children.Add(copy.transform);
			}
			return dst;
		}

		/// <summary>
		/// Copies the component's own fields, as Unity copies serialized ones: references into the
		/// copied hierarchy point at the copies, arrays and lists are new, [NonSerialized] fields
		/// keep their defaults.
		/// </summary>
		static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
		{
			for (Type t = src.GetType(); t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsDefined(typeof(NonSerializedAttribute), false)) f.SetValue(dst, CloneValue(f.GetValue(src), map));
			}
			if (src is Behaviour) ((Behaviour)dst).m_enabled = ((Behaviour)src).m_enabled;
		}

		static object CloneValue(object v, Dictionary<Object, Object> map)
		{
			Object o = v as Object;
			if (!ReferenceEquals(o, null))
			{
				Object mapped;
				return map.TryGetValue(o, out mapped) ? mapped : o;
			}
			Array a = v as Array;
			if (a != null)
			{
				Array copy = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) copy.SetValue(CloneValue(a.GetValue(i), map), i);
				return copy;
			}
			System.Collections.IList list = v as System.Collections.IList;
			if (list != null && v.GetType().IsGenericType)
			{
				System.Collections.IList copy = (System.Collections.IList)Activator.CreateInstance(v.GetType());
				foreach (object e in list) copy.Add(CloneValue(e, map));
				return copy;
			}
			return v;
		}

		static void Invoke(Behaviour b, string name)
		{
			string key = b.GetType().FullName + "." + name;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
			{
				for (Type t = b.GetType(); m == null && t != typeof(Behaviour); t = t.BaseType)
					m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				methods[key] = m;
			}
			if (m != null) Call(b, m, null);
		}

		/// <summary>
		/// The method a SendMessage reaches: one taking the value, else one taking nothing.
		/// </summary>
		internal static MethodInfo FindMethod(Type type, string name, object value)
		{
			MethodInfo none = null;
			for (Type t = type; t != typeof(Behaviour); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name != name) continue;
					ParameterInfo[] p = m.GetParameters();
					if (p.Length == 1 && value != null && p[0].ParameterType.IsInstanceOfType(value)) return m;
					if (p.Length == 0 && none == null) none = m;
				}
			}
			return none;
		}

		internal static void Call(object target, MethodInfo m, object[] args)
		{
			try
			{
				m.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				exceptions.Add(e.InnerException);
				Console.Error.WriteLine(e.InnerException);
			}
		}
	}

	public static class Time
	{
		static float m_timeScale = 1f;

		public static float deltaTime { get; private set; }
		public static float time { get; private set; }

		public static float timeScale
		{
			get { return m_timeScale; }
			set { m_timeScale = value; }
		}

		/// <summary>
		/// One frame of 1/targetFrameRate seconds (30 frames a second until the game sets it),
		/// scaled by timeScale.
		/// </summary>
		internal static void Advance()
		{
			int fps = Application.targetFrameRate > 0 ? Application.targetFrameRate : 30;
			deltaTime = m_timeScale / fps;
			time += deltaTime;
		}

		internal static void Reset()
		{
			m_timeScale = 1f;
			deltaTime = 0f;
			time = 0f;
		}
	}

	public enum KeyCode
	{
		None = 0,
		Escape = 27,
	}

	public enum TouchPhase
	{
		Began, Moved, Stationary, Ended, Canceled,
	}

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>
	/// Mouse button 0 and keys as the host sets them; Down and Up last one frame. No touches.
	/// </summary>
	public static class Input
	{
		internal static bool held;
		static bool wasHeld, down, up;
		internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		public static Vector3 mousePosition { get; internal set; }

		public static Touch[] touches { get { return new Touch[0]; } }

		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }

		internal static void BeginFrame()
		{
			down = held && !wasHeld;
			up = !held && wasHeld;
			keysDown.UnionWith(pressed);
			pressed.Clear();
		}

		internal static void EndFrame()
		{
			wasHeld = held;
			down = up = false;
			keysDown.Clear();
		}

		internal static void Reset()
		{
			held = wasHeld = down = up = false;
			pressed.Clear();
			keysDown.Clear();
			mousePosition = Vector3.zero;
		}
	}

	/// <summary>
	/// The screen size in pixels, set by the host.
	/// </summary>
	public static class Screen
	{
		public static int width = 960;
		public static int height = 640;
	}

	public static class Application
	{
		public static int targetFrameRate = -1;
		public static bool runInBackground;

		public static void Quit() { Host.quit = true; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
	}

	public static class Resources
	{
		/// <summary>
		/// The asset registered for the path with Host.AddResource, or null.
		/// </summary>
		public static Object Load(string path) { return Host.Load(path); }
	}

	/// <summary>
	/// Integer settings kept as "key=value" lines in the file the host names.
	/// </summary>
	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> values;

		static Dictionary<string, int> Values()
		{
			if (values != null) return values;
			values = new Dictionary<string, int>();
			if (Host.PlayerPrefsFile != null && File.Exists(Host.PlayerPrefsFile))
			{
				foreach (string line in File.ReadAllLines(Host.PlayerPrefsFile))
				{
					int eq = line.LastIndexOf('=');
					int v;
					if (eq > 0 && int.TryParse(line.Substring(eq + 1), out v)) values[line.Substring(0, eq)] = v;
				}
			}
			return values;
		}

		public static bool HasKey(string key) { return Values().ContainsKey(key); }

		public static int GetInt(string key)
		{
			int v;
			return Values().TryGetValue(key, out v) ? v : 0;
		}

		public static void SetInt(string key, int value)
		{
			Values()[key] = value;
			if (Host.PlayerPrefsFile == null) return;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> p in values) lines.Add(p.Key + "=" + p.Value);
			File.WriteAllLines(Host.PlayerPrefsFile, lines);
		}
	}
}
