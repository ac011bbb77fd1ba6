// Stand-in for the Unity player loop: the scene list, scene loading, message dispatch by name,
// coroutines and the frame (FixedUpdate and triggers, mouse, Update, coroutines, animation and audio,
// LateUpdate, OnGUI, end of frame, destroys, level load). The host drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static TextWriter Out = Console.Out;
		// Scene builders by name; the host's scene table fills this.
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
		// Called after a scene is built and before its Awake, for the host's placeholders.
		public static Action<List<GameObject>> SceneBuilt;
		public static string loadedLevelName = "";
		public static int frameCount;
		public static bool quit;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static string pendingLevel;
		static bool loading;
		static GameObject hovered;

		// Mouse and keys from the host, consumed by the next frame.
		internal static Vector2 mouse;
		internal static bool clickPending;
		internal static readonly HashSet<string> keysDown = new HashSet<string>(), keysUp = new HashSet<string>();
		static readonly HashSet<string> keysReleaseNext = new HashSet<string>();
		internal static string typed;

		public static IEnumerable<GameObject> SceneObjects { get { return objects.Where(o => !o.destroyed && !o.isPrefab); } }

		public static void Reset()
		{
			foreach (GameObject go in objects) go.destroyed = true;
			objects.Clear(); destroyQueue.Clear(); routines.Clear();
			pendingLevel = null; loadedLevelName = ""; frameCount = 0; quit = false; hovered = null;
			keysDown.Clear(); keysUp.Clear(); keysReleaseNext.Clear(); typed = null; clickPending = false;
			Time.Reset(); GUI.Reset(); Screen.Reset();
		}

		public static void LoadLevel(string name) { pendingLevel = name; }

		static void DoLoadLevel(string name)
		{
			if (!Scenes.TryGetValue(name, out Action build))
			{
				Out.WriteLine("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			foreach (GameObject go in objects.ToArray())
				if (!go.transform.root.gameObject.persistent) Kill(go);
			routines.RemoveAll(r => r.owner.destroyed);
			loadedLevelName = name;
			Out.WriteLine("== scene " + name);
			int before = objects.Count;
			loading = true;
			try { build(); }
			finally { loading = false; }
			List<GameObject> built = objects.Skip(before).ToList();
			if (SceneBuilt != null) SceneBuilt(built);
			// No OnLevelWasLoaded message follows the load in this stub, whereas the Unity player
			// sends it to the scripts of the newly loaded scene.
			foreach (GameObject go in built) Awaken(go);
		}

		// A prefab: kept out of the scene (no messages, not found by name) until instantiated.
		public static GameObject Prefab(GameObject go)
		{
			go.isPrefab = true;
			foreach (Transform t in go.transform) Prefab(t.gameObject);
			return go;
		}

		/// <summary>
		/// Neither this removal nor the component branch at the end of Frame sends OnDisable or
		/// OnDestroy, unlike Unity, which calls both on the MonoBehaviours it destroys.
		/// </summary>
		internal static void Kill(GameObject go)
		{
			if (go.destroyed) return;
			foreach (Transform child in go.transform) Kill(child.gameObject);
			go.destroyed = true;
			foreach (Component c in go.components) c.destroyed = true;
			objects.Remove(go);
			if ((object)go.transform.parent != null && !go.transform.parent.gameObject.destroyed) go.transform.parent.children.Remove(go.transform);
		}

		internal static GameObject Clone(GameObject source)
		{
			var map = new Dictionary<object, object>();
			GameObject clone = CloneTree(source, map, true);
			foreach (var pair in map)
				if (pair.Key is Component from && !(from is Transform)) { CopyFields(from, (Component)pair.Value, map); ((Component)pair.Value).Cloned(); }
			return clone;
		}

		static GameObject CloneTree(GameObject source, Dictionary<object, object> map, bool root)
		{
			GameObject go = new GameObject(root ? source.name + "(Clone)" : source.name);
			go.tag = source.tag;
			go.layer = source.layer;
			go.activeSelf = source.activeSelf;
			map[source] = go;
			map[source.transform] = go.transform;
			go.transform.localPosition = source.transform.localPosition;
			go.transform.localRotation = source.transform.localRotation;
			go.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components)
			{
				if (c is Transform) continue;
				Component copy = (Component)Activator.CreateInstance(c.GetType());
				go.Attach(copy);
				map[c] = copy;
			}
			foreach (Transform child in source.transform)
			{
				GameObject childCopy = CloneTree(child.gameObject, map, false);
				childCopy.transform.parent = go.transform;
				childCopy.transform.localPosition = child.localPosition;
				childCopy.transform.localRotation = child.localRotation;
			}
			return go;
		}

		// Scripts keep their serialized (public) fields; built-in components keep all their state.
		static void CopyFields(Component from, Component to, Dictionary<object, object> map)
		{
			bool script = from is MonoBehaviour;
			for (Type t = from.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.DeclaringType == typeof(MonoBehaviour) || f.DeclaringType == typeof(Behaviour) && f.Name != "enabled") continue;
					// Private fields marked SerializeField are skipped here, though Unity's
					// Instantiate copies them like public ones. Public fields of types Unity
					// cannot serialize are copied here, where Unity leaves them at their initial
					// values.
					if (script && (!f.IsPublic || f.IsDefined(typeof(NonSerializedAttribute)))) continue;
					f.SetValue(to, Remap(f.GetValue(from), map));
				}
			}
		}

		static object Remap(object value, Dictionary<object, object> map)
		{
			if (value == null) return null;
			if (map.TryGetValue(value, out object mapped)) return mapped;
			if (value is System.Array a && !(value is string))
			{
				System.Array copy = (System.Array)a.Clone();
				for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
				return copy;
			}
			// Any other reference, such as a List or an instance of a serializable class, is
			// shared between the original and the clone here, where Unity's Instantiate gives the
			// clone its own copy.
			return value;
		}

		// Awake for every script of an active object that has not woken yet (deferred while a scene builds).
		internal static void Awaken(GameObject go)
		{
			if (loading || go.isPrefab || go.destroyed || !go.activeInHierarchy) return;
			foreach (Component c in go.components.ToArray())
			{
				if (c is MonoBehaviour mb && !mb.awoken)
				{
					mb.awoken = true;
					// Unity follows Awake with OnEnable for an enabled script; this stub never
					// sends OnEnable.
					Call(mb, "Awake", null);
				}
			}
			foreach (Transform child in go.transform) Awaken(child.gameObject);
		}

		static MethodInfo Find(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out MethodInfo m)) return m;
			for (Type t = type; t != null && m == null; t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1 && !x.IsAbstract);
			methods[(type, name)] = m;
			return m;
		}

		// Calls a message on one script; an IEnumerator result runs as a coroutine. False when it has no such method.
		internal static bool Call(MonoBehaviour mb, string name, object arg)
		{
			MethodInfo m = Find(mb.GetType(), name);
			if (m == null) return false;
			ParameterInfo[] ps = m.GetParameters();
			if (ps.Length == 1 && arg is IConvertible && ps[0].ParameterType.IsPrimitive && !ps[0].ParameterType.IsInstanceOfType(arg))
				arg = Convert.ChangeType(ps[0].ParameterType == typeof(int) ? Math.Round(Convert.ToDouble(arg), MidpointRounding.AwayFromZero) : arg, ps[0].ParameterType);
			object[] args = ps.Length == 0 ? null : new[] { arg };
			object result;
			try { result = m.Invoke(mb, args); }
			catch (TargetInvocationException e) { Report(e.InnerException); return true; }
			if (result is IEnumerator routine) StartCoroutine(mb, routine);
			return true;
		}

		// A script's exception is printed and the frame goes on, as in the Unity player.
		static void Report(Exception e) { Out.WriteLine(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace); }

		internal static void SendMessage(GameObject go, string name, object arg, bool require = true)
		{
			bool received = false;
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour mb && !mb.destroyed) received |= Call(mb, name, arg);
			if (!received && require) Out.WriteLine("SendMessage " + name + " has no receiver! (" + go.name + ")");
		}

		static void Broadcast(string name)
		{
			foreach (GameObject go in objects.ToArray())
			{
				if (go.destroyed || go.isPrefab || !go.activeInHierarchy) continue;
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour mb && mb.enabled && mb.started && !mb.destroyed && go.activeInHierarchy) Call(mb, name, null);
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator e)
		{
			Routine r = new Routine { owner = owner, handle = new Coroutine() };
			r.stack.Push(e);
			r.Step();
			if (!r.handle.done) routines.Add(r);
			return r.handle;
		}

		class Routine
		{
			public MonoBehaviour owner;
			public Coroutine handle;
			public readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
			public float until;
			public bool endOfFrame;
			public Coroutine waitFor;
			public int stepped = -1;

			public bool Ready(bool atEndOfFrame)
			{
				if (stepped == frameCount || endOfFrame != atEndOfFrame) return false;
				if (waitFor != null) return waitFor.done;
				return Time.time >= until;
			}

			public void Step()
			{
				stepped = frameCount;
				endOfFrame = false; waitFor = null; until = 0;
				while (stack.Count > 0)
				{
					IEnumerator top = stack.Peek();
					bool more;
					try { more = top.MoveNext(); }
					catch (Exception e) { Report(e); stack.Clear(); break; }
					if (!more) { stack.Pop(); continue; }
					object y = top.Current;
					if (y is IEnumerator nested) { stack.Push(nested); continue; }
					if (y is Coroutine c) { waitFor = c; return; }
					if (y is WaitForSeconds w) { until = Time.time + w.seconds; return; }
					if (y is WaitForEndOfFrame || y as Type == typeof(WaitForEndOfFrame)) { endOfFrame = true; return; }
					return;
				}
				handle.done = true;
			}
		}

		static void RunRoutines(bool endOfFrame)
		{
			foreach (Routine r in routines.ToArray())
			{
				if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) { routines.Remove(r); continue; }
				if (!r.Ready(endOfFrame)) continue;
				r.Step();
				if (r.handle.done) routines.Remove(r);
			}
		}

		static IEnumerable<Component> Live<T>()
		{
			return objects.ToArray().Where(o => !o.destroyed && !o.isPrefab && o.activeInHierarchy)
				.SelectMany(o => o.components.ToArray()).Where(c => c is T && !c.destroyed);
		}

		public static void Frame()
		{
			frameCount++;
			Time.Advance();
			foreach (MonoBehaviour mb in Live<MonoBehaviour>().Cast<MonoBehaviour>().ToArray())
			{
				if (!mb.awoken) { mb.awoken = true; Call(mb, "Awake", null); }
				if (mb.started || !mb.enabled) continue;
				mb.started = true;
				Call(mb, "Start", null);
				Call(mb, "Main", null);
			}
			// FixedUpdate and the physics step run exactly once in each frame with a positive
			// deltaTime, whereas Unity runs them zero or more times per frame to keep a fixed
			// timestep.
			if (Time.deltaTime > 0)
			{
				Broadcast("FixedUpdate");
				Physics.Step();
			}
			Mouse();
			Broadcast("Update");
			RunRoutines(false);
			foreach (Component c in Live<Component>().ToArray())
				if (!(c is Behaviour b) || b.enabled) c.Tick(Time.deltaTime);
			Broadcast("LateUpdate");
			GUI.Frame();
			clickPending = false;
			typed = null;
			RunRoutines(true);
			foreach (Object o in destroyQueue.ToArray())
			{
				if (o is GameObject go) Kill(go);
				else if (o is Component c && !(c is Transform)) { c.destroyed = true; c.gameObject.components.Remove(c); }
			}
			destroyQueue.Clear();
			if (pendingLevel != null) { string level = pendingLevel; pendingLevel = null; DoLoadLevel(level); }
			keysDown.Clear();
			keysUp.Clear();
			foreach (string k in keysReleaseNext) keysUp.Add(k);
			keysReleaseNext.Clear();
		}

		// OnMouseOver / OnMouseExit for the collider under the mouse, OnMouseDown on a click that no
		// IMGUI control on the screen (drawn last frame) lies under.
		static void Mouse()
		{
			GameObject over = null;
			if (Camera.main != null)
			{
				Ray ray = Camera.main.ScreenPointToRay(new Vector3(mouse.x, Screen.height - mouse.y, 0));
				if (Physics.Raycast(ray, out RaycastHit hit, float.MaxValue, true)) over = hit.collider.gameObject;
			}
			if (hovered != null && hovered != over) SendQuiet(hovered, "OnMouseExit");
			hovered = over;
			if (over == null) return;
			// This stub sends only OnMouseOver, OnMouseExit and OnMouseDown, while Unity also
			// sends OnMouseEnter, OnMouseUp, OnMouseUpAsButton and OnMouseDrag.
			SendQuiet(over, "OnMouseOver");
			if (clickPending && !GUI.lastFrame.Any(d => (d.kind == "button" || d.kind == "textfield" || d.kind.StartsWith("toggle")) && d.rect.Contains(mouse))) SendQuiet(over, "OnMouseDown");
		}

		static void SendQuiet(GameObject go, string name)
		{
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour mb && mb.enabled && !mb.destroyed) Call(mb, name, null);
		}

		internal static void SendTrigger(GameObject go, string name, object arg)
		{
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour mb && mb.enabled && mb.started && !mb.destroyed) Call(mb, name, arg);
		}

		// Host input: a key goes down this frame and up the next; a click presses and releases at a point
		// (GUI coordinates, y down); typed text goes to the focused text field.
		public static void Key(string key) { keysDown.Add(key); keysReleaseNext.Add(key); }
		public static void MoveMouse(float x, float y) { mouse = new Vector2(x, y); }
		public static void Click(float x, float y) { MoveMouse(x, y); clickPending = true; }
		public static void Type(string text) { typed = text; }

		public static void Run(float seconds)
		{
			float end = Time.time + seconds;
			int guard = 0;
			while (Time.time < end - 1e-4f && !quit && guard++ < 1000000) { Frame(); if (Time.deltaTime == 0 && guard > seconds / Time.fixedDeltaTime) break; }
		}
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal bool done;
	}
}
