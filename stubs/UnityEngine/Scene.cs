// Stand-in for the Unity engine, which is not on these machines: the scene of GameObjects and
// their components, and the player loop that drives them. Written from what the project's scripts,
// the example and the tests call; only those members are here.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {

		public string name;
		internal bool destroyed;

		/// <summary>
		/// False for null and for a destroyed object, as in the engine.
		/// </summary>
		public static implicit operator bool ( Object obj ) {
			return obj != null && !obj.destroyed;
		}

		/// <summary>
		/// Copies a GameObject with its own components (not its children) into the scene.
		/// </summary>
		public static Object Instantiate ( Object original ) {
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject (source.name + "(Clone)");
			copy.layer = source.layer;
			copy.tag = source.tag;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component component in source.components) {
				if (!(component is Transform)) copy.Attach ((Component)component.MemberwiseClone ());
			}
			return copy;
		}

		public static void Destroy ( Object obj ) {
			obj.Remove ();
		}

		/// <summary>
		/// The stand-in never loads another scene, so every object lasts already.
		/// </summary>
		public static void DontDestroyOnLoad ( Object obj ) { }

		internal virtual void Remove ( ) {
			destroyed = true;
		}
	}

	public sealed class GameObject : Object {

		internal static List<GameObject> all = new List<GameObject> ();
		internal List<Component> components = new List<Component> ();
		private bool active = true;

		public int layer;
		public string tag = "Untagged";

		public GameObject ( string name ) {
			this.name = name;
			Attach (new Transform ());
			all.Add (this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive ( bool value ) {
			active = value;
		}

		/// <summary>
		/// Attaches a new component; a MonoBehaviour gets its Awake at once.
		/// </summary>
		public T AddComponent<T> ( ) where T : Component {
			return (T)AddComponent (typeof(T));
		}

		public Component AddComponent ( Type type ) {
			Component component = (Component)Activator.CreateInstance (type);
			Attach (component);
			return component;
		}

		internal void Attach ( Component component ) {
			component.gameObject = this;
			components.Add (component);
			component.Added ();
		}

		/// <summary>
		/// The first component of the type or of a subtype.
		/// </summary>
		public T GetComponent<T> ( ) where T : Component {
			foreach (Component component in components) {
				if (component is T) return (T)component;
			}
			return null;
		}

		/// <summary>
		/// This object's components first, then each child's, depth first.
		/// </summary>
		public T[] GetComponentsInChildren<T> ( bool includeInactive ) where T : Component {
			List<T> found = new List<T> ();
			Collect (found, includeInactive);
			return found.ToArray ();
		}

		private void Collect<T> ( List<T> found, bool includeInactive ) where T : Component {
			if (!includeInactive && !activeInHierarchy) return;
			foreach (Component component in components) {
				if (component is T) found.Add ((T)component);
			}
			foreach (Transform child in transform.children) {
				child.gameObject.Collect (found, includeInactive);
			}
		}

		/// <summary>
		/// The first active object of that name.
		/// </summary>
		public static GameObject Find ( string name ) {
			return all.Find (go => go.name == name && go.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag ( string tag ) {
			return all.Find (go => go.tag == tag && go.activeInHierarchy);
		}

		internal override void Remove ( ) {
			if (destroyed) return;
			base.Remove ();
			all.Remove (this);
			if (transform.parent != null) transform.parent.children.Remove (transform);
			foreach (Transform child in transform.children.ToArray ()) {
				child.gameObject.Remove ();
			}
			foreach (Component component in components.ToArray ()) {
				component.Remove ();
			}
		}
	}

	public class Component : Object {

		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Camera camera { get { return GetComponent<Camera> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }

		public T GetComponent<T> ( ) where T : Component {
			return gameObject.GetComponent<T> ();
		}

		public T[] GetComponentsInChildren<T> ( bool includeInactive ) where T : Component {
			return gameObject.GetComponentsInChildren<T> (includeInactive);
		}

		internal virtual void Added ( ) { }

		internal override void Remove ( ) {
			base.Remove ();
			gameObject.components.Remove (this);
		}
	}

	public class Behaviour : Component {

		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {

		internal bool started;

		internal override void Added ( ) {
			PlayerLoop.behaviours.Add (this);
			Call ("Awake");
		}

		internal override void Remove ( ) {
			base.Remove ();
			PlayerLoop.behaviours.Remove (this);
		}

		/// <summary>
		/// Calls the script's own method of that name, private ones too, if it has one.
		/// </summary>
		internal void Call ( string message ) {
			for (Type type = GetType (); type != typeof(MonoBehaviour); type = type.BaseType) {
				MethodInfo method = type.GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (method != null) {
					method.Invoke (this, BindingFlags.DoNotWrapExceptions, null, null, null);
					return;
				}
			}
		}
	}

	/// <summary>
	/// Position and scale through the parent chain; nothing in the project rotates, so there is no
	/// rotation.
	/// </summary>
	public class Transform : Component {

		private Transform parentTransform;
		internal List<Transform> children = new List<Transform> ();

		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;

		/// <summary>
		/// Setting the parent keeps the world position and scale.
		/// </summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 worldPosition = position;
				Vector3 worldScale = lossyScale;
				if (parentTransform != null) parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null) value.children.Add (this);
				position = worldPosition;
				localScale = Divide (worldScale, ParentScale);
			}
		}

		private Vector3 ParentScale {
			get { return parentTransform == null ? Vector3.one : parentTransform.lossyScale; }
		}

		public Vector3 lossyScale {
			get { return Vector3.Scale (ParentScale, localScale); }
		}

		public Vector3 position {
			get {
				if (parentTransform == null) return localPosition;
				return parentTransform.position + Vector3.Scale (ParentScale, localPosition);
			}
			set {
				localPosition = parentTransform == null ? value : Divide (value - parentTransform.position, ParentScale);
			}
		}

		public Vector3 up { get { return new Vector3 (0, 1, 0); } }
		public Vector3 right { get { return new Vector3 (1, 0, 0); } }
		public int childCount { get { return children.Count; } }

		public Transform GetChild ( int index ) {
			return children[index];
		}

		public Transform FindChild ( string name ) {
			return children.Find (child => child.gameObject.name == name);
		}

		private static Vector3 Divide ( Vector3 a, Vector3 b ) {
			return new Vector3 (a.x / b.x, a.y / b.y, a.z / b.z);
		}
	}

	/// <summary>
	/// Stand-in only: the engine's player loop and editor passes, for the example and the tests.
	/// </summary>
	public static class PlayerLoop {

		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();

		/// <summary>
		/// One frame: Start on each behaviour not started yet, then Update, then LateUpdate, on the
		/// enabled behaviours of active objects in the order they were added.
		/// </summary>
		public static void RunFrame ( float deltaTime ) {
			Time.deltaTime = deltaTime;
			foreach (MonoBehaviour behaviour in behaviours.ToArray ()) {
				if (!behaviour.started && Running (behaviour)) {
					behaviour.started = true;
					behaviour.Call ("Start");
				}
			}
			Send ("Update", true);
			Send ("LateUpdate", true);
			Input.EndFrame ();
		}

		/// <summary>
		/// The editor's scene view pass: OnDrawGizmos on every behaviour.
		/// </summary>
		public static void DrawGizmos ( ) {
			Send ("OnDrawGizmos", false);
		}

		/// <summary>
		/// Empties the scene and sets the pointer, time and display back, for tests.
		/// </summary>
		public static void ClearScene ( ) {
			foreach (GameObject go in GameObject.all.ToArray ()) {
				Object.Destroy (go);
			}
			behaviours.Clear ();
			Resources.quad = null;
			Time.deltaTime = 0;
			Input.SetPointer (Vector3.zero, false);
			Input.EndFrame ();
			Screen.SetResolution (1024, 768, false);
		}

		private static bool Running ( MonoBehaviour behaviour ) {
			return !behaviour.destroyed && behaviour.enabled && behaviour.gameObject.activeInHierarchy;
		}

		private static void Send ( string message, bool startedOnly ) {
			foreach (MonoBehaviour behaviour in behaviours.ToArray ()) {
				if ((behaviour.started || !startedOnly) && Running (behaviour)) behaviour.Call (message);
			}
		}
	}
}
