// Stand-in for the Unity engine's object model (not Unity's code): objects, components, the
// messages that Unity sends them, Invoke and coroutines, and the host's side (Engine) that runs
// the frames. Only what the scripts call, with Unity's names, doing the plain thing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum HideFlags { None, HideAndDontSave = 61 }

	#pragma warning disable 660, 661
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }
		public HideFlags hideFlags { get; set; }

		internal Object MemberwiseCopy ()
		{
			return (Object)MemberwiseClone ();
		}

		public override string ToString ()
		{
			return name + " (" + GetType ().FullName + ")";
		}

		public static bool operator == (Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		/// <summary>
		/// This stub destroys at once, so the object reads as null right after the call; Unity
		/// defers destruction until after the current frame's update.
		/// </summary>
		public static void Destroy (Object obj)
		{
			if (obj is GameObject go) {
				go.DestroyTree ();
			} else if (obj is Component c) {
				c.gameObject.components.Remove (c);
			}
			obj.destroyed = true;
		}

		/// <summary>
		/// Only a GameObject can be cloned here, anything else throws an invalid cast; Unity also
		/// clones components and other objects.
		/// </summary>
		public static Object Instantiate (Object original)
		{
			GameObject go = (GameObject)original;
			return Instantiate (go, go.transform.position, go.transform.rotation);
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = ((GameObject)original).Clone ();
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.Wake ();
			return copy;
		}

		/// <summary>
		/// Does nothing here, unlike Unity, which keeps the target alive when a new scene loads.
		/// </summary>
		public static void DontDestroyOnLoad (Object target)
		{
		}

		public static Object FindObjectOfType (Type type)
		{
			foreach (Component c in Engine.LiveComponents ()) {
				if (type.IsInstanceOfType (c)) {
					return c;
				}
			}
			return null;
		}
	}
	#pragma warning restore 660, 661

	public class Component : Object
	{
		internal bool awoken, started;

		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}

		public bool CompareTag (string tag)
		{
			return gameObject.CompareTag (tag);
		}

		public void SendMessage (string methodName, object value = null)
		{
			gameObject.SendMessage (methodName, value);
		}
	}

	public class MonoBehaviour : Component
	{
		public void Invoke (string methodName, float time)
		{
			InvokeRepeating (methodName, time, -1f);
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add (new Engine.Invocation { owner = this, method = methodName, due = Time.time + time, rate = repeatRate });
		}

		public void CancelInvoke (string methodName)
		{
			Engine.invokes.RemoveAll (i => i.owner == this && i.method == methodName);
		}

		public void StartCoroutine (IEnumerator routine)
		{
			// Unlike Unity, the yielded value is ignored: a routine moves on once per frame
			// whatever it yields, so a wait of seconds lasts one frame.
			if (routine.MoveNext ()) {
				Engine.routines.Add (new Engine.Routine { owner = this, routine = routine, frame = Engine.frameCount });
			}
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject () : this ("New Game Object")
		{
		}

		public GameObject (string name)
		{
			this.name = name;
			components.Add (new Transform { gameObject = this });
			Engine.objects.Add (this);
		}

		public string tag { get; set; } = "Untagged";
		public Transform transform { get { return (Transform)components [0]; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		/// <summary>
		/// Unity also sends OnEnable and OnDisable here; this stub only wakes components that have
		/// not yet had Awake.
		/// </summary>
		public void SetActive (bool value)
		{
			active = value;
			Wake ();
		}

		public bool CompareTag (string tag)
		{
			return this.tag == tag;
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof(T));
		}

		public Component AddComponent (Type componentType)
		{
			Component c = (Component)Activator.CreateInstance (componentType);
			c.gameObject = this;
			components.Add (c);
			Wake ();
			return c;
		}

		public T GetComponent<T> ()
		{
			foreach (Component c in components) {
				if (c is T found) {
					return found;
				}
			}
			return default(T);
		}

		public T[] GetComponents<T> ()
		{
			return components.FindAll (c => c is T).ConvertAll (c => (T)(object)c).ToArray ();
		}

		/// <summary>
		/// Unlike Unity, a message that no component takes is dropped without an error, and it
		/// reaches inactive objects too.
		/// </summary>
		public void SendMessage (string methodName, object value = null)
		{
			foreach (Component c in components.ToArray ()) {
				Engine.Send (c, methodName, value);
			}
		}

		public static GameObject Find (string name)
		{
			return Engine.objects.Find (go => go.activeInHierarchy && go.name == name);
		}

		/// <summary>
		/// A tag that is not defined gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindWithTag (string tag)
		{
			return Engine.objects.Find (go => go.activeInHierarchy && go.tag == tag);
		}

		// Awake for each component that is active in the hierarchy and has not had it yet.
		internal void Wake ()
		{
			if (!activeInHierarchy) {
				return;
			}
			foreach (Component c in components.ToArray ()) {
				if (!c.awoken && !c.destroyed && !destroyed) {
					c.awoken = true;
					Engine.Send (c, "Awake");
				}
			}
			foreach (Transform child in transform.children.ToArray ()) {
				child.gameObject.Wake ();
			}
		}

		internal GameObject Clone ()
		{
			GameObject copy = new GameObject (name) { tag = tag, active = active };
			copy.transform.position = transform.position;
			copy.transform.rotation = transform.rotation;
			copy.transform.localScale = transform.localScale;
			foreach (Component c in components.GetRange (1, components.Count - 1)) {
				// A shallow copy: unlike Unity's Instantiate, fields that point at the original's
				// objects or arrays still point at them in the clone.
				Component part = (Component)c.MemberwiseCopy ();
				part.gameObject = copy;
				part.awoken = part.started = false;
				copy.components.Add (part);
			}
			foreach (Transform child in transform.children) {
				child.gameObject.Clone ().transform.parent = copy.transform;
			}
			return copy;
		}

		internal void DestroyTree ()
		{
			foreach (Transform child in transform.children.ToArray ()) {
				child.gameObject.DestroyTree ();
			}
			transform.parent = null;
			foreach (Component c in components) {
				c.destroyed = true;
			}
			destroyed = true;
			Engine.objects.Remove (this);
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform> ();
		Transform parentTransform;

		/// <summary>
		/// Stored as given: unlike Unity, a child's position does not follow its parent's.
		/// </summary>
		public Vector3 position { get; set; }
		public Quaternion rotation { get; set; }
		public Vector3 localScale { get; set; } = new Vector3 (1, 1, 1);
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = new Quaternion { eulerAngles = value }; } }

		public Transform parent {
			get { return parentTransform; }
			set {
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild (int index)
		{
			return children [index];
		}

		/// <summary>
		/// Only direct children are matched by name; Unity's Find also takes a path with slashes.
		/// </summary>
		public Transform Find (string name)
		{
			return children.Find (t => t.name == name);
		}

		public Transform FindChild (string name)
		{
			return Find (name);
		}
	}

	public class WaitForEndOfFrame
	{
	}

	public class AsyncOperation
	{
	}

	/// <summary>
	/// The host's side: what Unity does between frames. The example and the tests drive it.
	/// </summary>
	public static class Engine
	{
		internal class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public float due, rate;
		}

		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator routine;
			public int frame;
		}

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Invocation> invokes = new List<Invocation> ();
		internal static readonly List<Routine> routines = new List<Routine> ();
		internal static int frameCount;
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();

		/// <summary>Every object of the scene, active or not, in the order they were made.</summary>
		public static List<GameObject> Objects { get { return new List<GameObject> (objects); } }

		/// <summary>The instance method of that name with at most one parameter, public or not.</summary>
		public static MethodInfo FindMethod (Type type, string name)
		{
			if (!methods.TryGetValue ((type, name), out MethodInfo found)) {
				for (Type t = type; t != null && found == null; t = t.BaseType) {
					foreach (MethodInfo m in t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						if (m.Name == name && m.GetParameters ().Length <= 1) {
							found = m;
							break;
						}
					}
				}
				methods [(type, name)] = found;
			}
			return found;
		}

		internal static object Send (Component c, string methodName, object value = null)
		{
			MethodInfo m = FindMethod (c.GetType (), methodName);
			object[] args = m == null || m.GetParameters ().Length == 0 ? null : new[] { value };
			return m?.Invoke (c, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		internal static List<Component> LiveComponents ()
		{
			List<Component> live = new List<Component> ();
			foreach (GameObject go in objects) {
				if (go.activeInHierarchy) {
					live.AddRange (go.components);
				}
			}
			return live;
		}

		static bool Live (Component c)
		{
			return !c.destroyed && c.gameObject.activeInHierarchy;
		}

		/// <summary>The asset that Resources.Load(path) returns; a GameObject asset leaves the scene.</summary>
		public static void AddAsset (string path, Object asset)
		{
			objects.Remove (asset as GameObject);
			Resources.assets [path] = asset;
		}

		public static void PressKey (string key)
		{
			Input.key = key;
		}

		public static void Click (float x, float y)
		{
			Input.mouse = true;
			Input.mousePosition = new Vector3 (x, y, 0);
		}

		/// <summary>One frame: Start, Update, Invoke, coroutines, LateUpdate.</summary>
		public static void Step (float seconds)
		{
			frameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			List<Component> live = LiveComponents ();
			foreach (Component c in live) {
				if (!c.started && Live (c)) {
					c.started = true;
					if (Send (c, "Start") is IEnumerator routine) {
						((MonoBehaviour)c).StartCoroutine (routine);
					}
				}
			}
			foreach (Component c in live) {
				if (c.started && Live (c)) {
					Send (c, "Update");
				}
			}
			foreach (Invocation i in invokes.ToArray ()) {
				if (i.owner.destroyed) {
					invokes.Remove (i);
				} else if (i.due <= Time.time && invokes.Contains (i)) {
					if (i.rate < 0) {
						invokes.Remove (i);
					}
					i.due += i.rate;
					Send (i.owner, i.method);
				}
			}
			foreach (Routine r in routines.ToArray ()) {
				if (r.owner.destroyed) {
					routines.Remove (r);
				} else if (r.frame != frameCount) {
					r.frame = frameCount;
					if (!r.routine.MoveNext ()) {
						routines.Remove (r);
					}
				}
			}
			foreach (Component c in live) {
				if (c.started && Live (c)) {
					Send (c, "LateUpdate");
				}
			}
			Input.key = null;
			Input.mouse = false;
		}

		/// <summary>Frames of 1/60 s for that many seconds.</summary>
		public static void Run (float seconds)
		{
			for (int i = (int)Math.Round (seconds * 60); i > 0; i--) {
				Step (1f / 60);
			}
		}

		/// <summary>Destroys every object and resets time, input, prefs, assets and the random seed.</summary>
		public static void Clear ()
		{
			foreach (GameObject go in objects.ToArray ()) {
				go.DestroyTree ();
			}
			invokes.Clear ();
			routines.Clear ();
			Resources.assets.Clear ();
			PlayerPrefs.values.Clear ();
			Time.time = Time.deltaTime = 0;
			Time.timeScale = 1;
			Input.key = null;
			Input.mouse = false;
			Random.InitState (0);
		}
	}
}
