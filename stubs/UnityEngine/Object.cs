// Stand-in for UnityEngine's object model: Object, GameObject, Component, Behaviour, MonoBehaviour
// and Transform. Objects live in the Engine's scene list; messages go by name through reflection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Objects register in Engine.objects when they are built, and a destroyed one compares equal
	/// to null, while Destroy only queues it for the Engine. Instantiate clones the whole
	/// GameObject, places it, wakes its scripts and, for a component original, returns the clone's
	/// matching component. Messages and coroutines are handed to the Engine.
	/// </summary>
	public class Object
	{
		string objectName = "";
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public override string ToString() { return name; }

		static bool IsNull(Object o) { return (object)o == null || o.destroyed; }
		public static bool operator ==(Object x, Object y)
		{
			if (IsNull(x) || IsNull(y)) return IsNull(x) && IsNull(y);
			return ReferenceEquals(x, y);
		}
		public static bool operator !=(Object x, Object y) { return !(x == y); }
		public override bool Equals(object o) { return o is Object other ? this == other : false; }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original is Component c ? c.gameObject : (GameObject)original;
			GameObject clone = Engine.Clone(source);
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			Engine.Awaken(clone);
			if (original is Component) return clone.GetComponent(original.GetType());
			return clone;
		}

		public static void Destroy(Object obj)
		{
			if (IsNull(obj)) return;
			Engine.destroyQueue.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target is Component c ? c.gameObject : target as GameObject;
			if (!IsNull(go)) go.transform.root.gameObject.persistent = true;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		// Layer 2 is "Ignore Raycast": casts and mouse clicks pass through its colliders.
		public int layer;
		internal bool activeSelf = true;
		internal bool persistent;
		internal bool isPrefab;
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; private set; }

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Engine.objects.Add(this);
		}

		// Legacy active: the object's own flag; activating wakes its scripts.
		public bool active
		{
			get { return activeInHierarchy; }
			set { activeSelf = value; if (value) Engine.Awaken(this); }
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		internal void Attach(Component c)
		{
			c.go = this;
			if (string.IsNullOrEmpty(c.name)) { }
			components.Add(c);
		}

		// For the host's scene table: adds a component; its Awake runs now, or when the scene is built.
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			Attach(c);
			Engine.Awaken(this);
			return c;
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			Attach(c);
			Engine.Awaken(this);
			return c;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public T[] GetComponents<T>() where T : Component { return components.OfType<T>().Where(c => !c.destroyed).ToArray(); }

		public Component GetComponent(Type t)
		{
			foreach (Component c in components) if (t.IsInstanceOfType(c) && !c.destroyed) return c;
			return null;
		}

		public void SendMessage(string methodName) { Engine.SendMessage(this, methodName, null); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { Engine.SendMessage(this, methodName, value, options == SendMessageOptions.RequireReceiver); }

		public static GameObject Find(string name)
		{
			// Only the exact name is matched here, whereas Unity's Find also takes a hierarchy
			// path with slashes.
			foreach (GameObject go in Engine.objects.ToArray())
				if (!go.destroyed && !go.isPrefab && go.name == name && go.activeInHierarchy) return go;
			return null;
		}

		public static GameObject FindWithTag(string tag)
		{
			// A tag that is not defined just gives null in this stub, unlike Unity, which throws.
			foreach (GameObject go in Engine.objects.ToArray())
				if (!go.destroyed && !go.isPrefab && go.tag == tag && go.activeInHierarchy) return go;
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go != null ? go.name : base.name; } set { if (go != null) go.name = value; else base.name = value; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }

		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Light light { get { return GetComponent<Light>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public T GetComponent<T>() where T : Component { return go.GetComponent<T>(); }

		public Component GetComponentInChildren(Type t)
		{
			if (!go.activeInHierarchy) return null;
			Component c = go.GetComponent(t);
			if (c != null) return c;
			foreach (Transform child in transform)
			{
				c = child.GetComponentInChildren(t);
				if (c != null) return c;
			}
			return null;
		}

		public void SendMessage(string methodName) { Engine.SendMessage(go, methodName, null); }

		// Engine work done by built-in components each frame (animation, audio).
		internal virtual void Tick(float dt) { }

		// After Instantiate copied the fields: state a copy must not share with its original.
		internal virtual void Cloned() { }
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field here: changing it calls no OnEnable or OnDisable, as Unity's property
		/// does.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public static void print(object message) { Engine.Out.WriteLine(message); }

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }

		public Coroutine StartCoroutine_Auto(IEnumerator routine) { return StartCoroutine(routine); }
	}

	public class Transform : Component, IEnumerable
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		Vector3 Scale(Vector3 v) { Vector3 s = lossyScale; return new Vector3(v.x * s.x, v.y * s.y, v.z * s.z); }

		public Vector3 lossyScale
		{
			get
			{
				Vector3 p = parentTransform == null ? Vector3.one : parentTransform.lossyScale;
				return new Vector3(p.x * localScale.x, p.y * localScale.y, p.z * localScale.z);
			}
		}

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * parentTransform.Scale(localPosition); }
			set
			{
				if (parentTransform == null) { localPosition = value; return; }
				Vector3 v = Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
				Vector3 s = parentTransform.lossyScale;
				localPosition = new Vector3(s.x == 0 ? 0 : v.x / s.x, s.y == 0 ? 0 : v.y / s.y, s.z == 0 ? 0 : v.z / s.z);
			}
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		// Setting the parent keeps the world position and rotation, as Unity does.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				// Only position and rotation are kept; localScale stays as it was, whereas Unity
				// also keeps the world scale.
				Vector3 p = position; Quaternion r = rotation;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = p; rotation = r;
			}
		}

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
		public Vector3 TransformDirection(float x, float y, float z) { return TransformDirection(new Vector3(x, y, z)); }
		public void Translate(Vector3 translation) { position = position + rotation * translation; }
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }
		public void LookAt(Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position); }

		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
	}
}
