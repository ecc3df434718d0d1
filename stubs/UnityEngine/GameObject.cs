// Stand-in for the Unity engine (GameObject): not the engine, only the members the game's scripts call.
// Every live GameObject stands in one scene; tags, activation, components and messages work as in Unity.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		static readonly List<GameObject> scene = new List<GameObject>();

		internal readonly List<Component> components = new List<Component>();
		/// <summary>
		/// Any string can be assigned as a tag in this stub, unlike Unity, which throws for a tag
		/// not defined in the project.
		/// </summary>
		public string tag = "Untagged";
		public int layer;
		bool selfActive = true;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
			AddComponent<Transform>();
		}

		public GameObject(string name, params Type[] components) : this(name)
		{
			foreach (Type t in components) AddComponent(t);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return selfActive; } }
		public bool activeInHierarchy { get { return selfActive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

		internal static List<GameObject> Live() { return scene.Where(g => !g.destroyed).ToList(); }

		internal static void UnloadScene()
		{
			foreach (GameObject go in scene.ToList()) if (!go.destroyed) go.DestroyNow();
			scene.Clear();
		}

		public void SetActive(bool value)
		{
			if (selfActive == value) return;
			bool wasActive = activeInHierarchy;
			selfActive = value;
			if (wasActive != activeInHierarchy) transform.HierarchyActivated(activeInHierarchy);
		}

		/// <summary>
		/// A tag that is not defined just gives false here, unlike Unity, which also logs an error.
		/// </summary>
		public bool CompareTag(string tag) { return this.tag == tag; }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.Attach(this);
			components.Add(c);
			if (c is Behaviour b && activeInHierarchy) b.Activated();
			return c;
		}

		public Component AddComponent(string className)
		{
			Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className)).FirstOrDefault(t => t != null);
			return type == null ? null : AddComponent(type);
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

		public Component GetComponent(Type type) { return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed); }

		public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type && !c.destroyed); }

		public T[] GetComponents<T>() { return components.Where(c => c is T && !c.destroyed).Cast<T>().ToArray(); }

		public T GetComponentInChildren<T>() { return transform.GetComponentInChildren<T>(); }

		public T[] GetComponentsInChildren<T>() { return transform.GetComponentsInChildren<T>(false); }

		public T[] GetComponentsInChildren<T>(bool includeInactive) { return transform.GetComponentsInChildren<T>(includeInactive); }

		public Component[] GetComponentsInChildren(Type type) { return transform.GetComponentsInChildren<Component>(false).Where(type.IsInstanceOfType).ToArray(); }

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver, false); }

		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver, true); }

		public void SendMessage(string methodName, object value, SendMessageOptions options) { SendMessage(methodName, value, options, true); }

		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options, false); }

		void SendMessage(string methodName, object value, SendMessageOptions options, bool withArg)
		{
			bool received = false;
			foreach (Component c in components.ToList())
				if (c is MonoBehaviour && !c.destroyed) received |= Messages.Call(c, methodName, value, withArg);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name)
		{
			if (name.Contains("/"))
			{
				string[] parts = name.TrimStart('/').Split(new[] { '/' }, 2);
				GameObject root = Live().FirstOrDefault(g => g.activeInHierarchy && g.transform.parent == null && g.name == parts[0]);
				Transform t = root == null ? null : root.transform.Find(parts[1]);
				return t == null || !t.gameObject.activeInHierarchy ? null : t.gameObject;
			}
			return Live().FirstOrDefault(g => g.activeInHierarchy && g.name == name);
		}

		/// <summary>
		/// A tag that is not defined finds nothing here, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) { return Live().FirstOrDefault(g => g.activeInHierarchy && g.tag == tag); }

		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }

		public static GameObject[] FindGameObjectsWithTag(string tag) { return Live().Where(g => g.activeInHierarchy && g.tag == tag).ToArray(); }

		internal override void DestroyNow()
		{
			if (destroyed) return;
			foreach (Transform child in transform.Children().ToList()) child.gameObject.DestroyNow();
			if (activeInHierarchy) foreach (Behaviour b in components.OfType<Behaviour>().ToList()) b.Deactivated();
			// Marked first, so that its components (the Transform among them) do not destroy it again.
			destroyed = true;
			foreach (Component c in components.Skip(1).ToList()) c.DestroyNow();
			if (transform.parent != null) transform.parent.RemoveChild(transform);
			transform.destroyed = true;
		}

		// Instantiate: the hierarchy and its components are copied, references inside it pointing at the copies.
		internal GameObject Clone(Transform parent)
		{
			var map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(map, parent);
			foreach (Object o in map.Values)
				if (o is Component c && !(c is Transform)) c.Remap(map);
			if (copy.activeInHierarchy) copy.transform.HierarchyActivated(true);
			return copy;
		}

		GameObject CopyTree(Dictionary<Object, Object> map, Transform parent)
		{
			// When a parent is passed, the root copy keeps the plain name. Unity's Instantiate
			// adds "(Clone)" to the root copy whether or not a parent is given.
			var copy = new GameObject(parent == null ? name + "(Clone)" : name) { tag = tag, layer = layer, selfActive = false };
			map[this] = copy;
			map[transform] = copy.transform;
			copy.transform.CopyLocal(transform);
			if (parent != null) copy.transform.SetParentRaw(parent);
			foreach (Component c in components.Skip(1))
			{
				Component cc = c.Copy(copy);
				copy.components.Add(cc);
				map[c] = cc;
			}
			foreach (Transform child in transform.Children()) child.gameObject.CopyTree(map, copy.transform);
			copy.selfActive = selfActive;
			return copy;
		}
	}
}
