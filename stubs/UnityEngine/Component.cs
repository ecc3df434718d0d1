// Stand-in for the Unity engine (Component, Behaviour, MonoBehaviour): not the engine, only the members the game's scripts call.
// The messages Awake, OnEnable, Start, Update, LateUpdate, FixedUpdate, OnDisable and OnDestroy are called by name,
// public or private; Invoke, InvokeRepeating and coroutines run on PlayerLoop's frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Component : Object
	{
		GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }

		public Renderer renderer { get { return owner.renderer; } }
		public Collider collider { get { return owner.collider; } }
		public Rigidbody rigidbody { get { return owner.rigidbody; } }
		public AudioSource audio { get { return owner.audio; } }
		public Camera camera { get { return owner.camera; } }
		public ParticleSystem particleSystem { get { return owner.particleSystem; } }
		public Light light { get { return owner.GetComponent<Light>(); } }

		internal virtual void Attach(GameObject go) { owner = go; name = go.name; }

		public T GetComponent<T>() { return owner.GetComponent<T>(); }
		public Component GetComponent(Type type) { return owner.GetComponent(type); }
		public Component GetComponent(string type) { return owner.GetComponent(type); }
		public T[] GetComponents<T>() { return owner.GetComponents<T>(); }
		public T GetComponentInChildren<T>() { return owner.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>() { return owner.GetComponentsInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return owner.GetComponentsInChildren<T>(includeInactive); }
		public Component[] GetComponentsInChildren(Type type) { return owner.GetComponentsInChildren(type); }
		public bool CompareTag(string tag) { return owner.CompareTag(tag); }
		public void SendMessage(string methodName) { owner.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { owner.SendMessage(methodName, value); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { owner.SendMessage(methodName, value, options); }

		internal override void DestroyNow()
		{
			if (destroyed) return;
			// Destroying the Transform here destroys its whole GameObject, unlike Unity, which
			// refuses to destroy a Transform and logs an error.
			if (this is Transform) { owner.DestroyNow(); return; }
			if (this is Behaviour b && owner.activeInHierarchy && !owner.destroyed) b.Deactivated();
			if (this is MonoBehaviour mb) mb.Destroyed();
			owner.components.Remove(this);
			destroyed = true;
		}

		internal Component Copy(GameObject newOwner)
		{
			// Every instance field is copied as it stands, private and unserialized ones too, so a
			// List or other reference held in a field is shared by the original and the copy.
			// Unity's Instantiate copies only serialized fields, by value, and leaves the others
			// at their defaults.
			Component c = (Component)ShallowCopy();
			c.owner = newOwner;
			c.ResetEngineState();
			return c;
		}

		internal virtual void ResetEngineState() { }

		// After Instantiate, fields that pointed into the original hierarchy point at the copies.
		internal void Remap(Dictionary<Object, Object> map)
		{
			for (Type t = GetType(); t != typeof(Component); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(this);
					if (v is Object o && map.TryGetValue(o, out Object mapped)) f.SetValue(this, mapped);
					else if (v is Array a && typeof(Object).IsAssignableFrom(f.FieldType.GetElementType()))
					{
						// Only arrays of engine objects get a fresh array here. Arrays of any
						// other element type stay shared with the original, unlike Unity, which
						// copies serialized arrays.
						Array copy = (Array)a.Clone();
						for (int i = 0; i < copy.Length; i++)
							if (copy.GetValue(i) is Object e && map.TryGetValue(e, out Object me)) copy.SetValue(me, i);
						f.SetValue(this, copy);
					}
				}
			}
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool awoken, started;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				if (gameObject == null || !gameObject.activeInHierarchy || !awoken) return;
				if (value) OnEnabled(); else OnDisabled();
			}
		}

		public bool isActiveAndEnabled { get { return isEnabled && gameObject.activeInHierarchy; } }

		internal override void ResetEngineState() { awoken = false; started = false; }

		// The GameObject became active in the hierarchy (or the component was added to an active one).
		internal void Activated()
		{
			if (!awoken) { awoken = true; OnAwake(); }
			if (isEnabled && !destroyed && gameObject.activeInHierarchy) OnEnabled();
		}

		internal void Deactivated()
		{
			if (awoken && isEnabled) OnDisabled();
			OnDeactivated();
		}

		internal virtual void OnAwake() { }
		internal virtual void OnEnabled() { }
		internal virtual void OnDisabled() { }
		internal virtual void OnDeactivated() { }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine
	{
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal readonly MonoBehaviour owner;
		internal float resumeAt = -1f;
		internal bool done;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; stack.Push(routine); }

		// Runs the routine up to its next yield; true while it still runs.
		internal bool Step()
		{
			while (!done && stack.Count > 0)
			{
				if (resumeAt >= 0f && Time.time < resumeAt) return true;
				resumeAt = -1f;
				IEnumerator top = stack.Peek();
				if (!top.MoveNext()) { stack.Pop(); continue; }
				object y = top.Current;
				if (y is WaitForSeconds w) { resumeAt = Time.time + w.seconds; return true; }
				if (y is IEnumerator nested) { stack.Push(nested); continue; }
				if (y is Coroutine other) { stack.Push(WaitFor(other)); continue; }
				return true;
			}
			done = true;
			return false;
		}

		static IEnumerator WaitFor(Coroutine other)
		{
			while (!other.done) yield return null;
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal List<Coroutine> coroutines = new List<Coroutine>();
		internal List<InvokeEntry> invokes = new List<InvokeEntry>();

		internal class InvokeEntry
		{
			public string method;
			public float at;
			public float repeat = -1f;
		}

		internal override void ResetEngineState()
		{
			base.ResetEngineState();
			coroutines = new List<Coroutine>();
			invokes = new List<InvokeEntry>();
		}

		internal bool Call(string message) { return Messages.Call(this, message, null, false); }

		internal override void OnAwake() { Call("Awake"); }
		internal override void OnEnabled() { Call("OnEnable"); }
		internal override void OnDisabled() { Call("OnDisable"); }
		internal override void OnDeactivated() { StopAllCoroutines(); }

		internal void Destroyed()
		{
			StopAllCoroutines();
			invokes.Clear();
			if (awoken) Call("OnDestroy");
		}

		public void Invoke(string methodName, float time)
		{
			invokes.Add(new InvokeEntry { method = methodName, at = Time.time + time });
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			invokes.Add(new InvokeEntry { method = methodName, at = Time.time + time, repeat = repeatRate });
		}

		public void CancelInvoke() { invokes.Clear(); }

		public void CancelInvoke(string methodName) { invokes.RemoveAll(i => i.method == methodName); }

		public bool IsInvoking() { return invokes.Count > 0; }

		public bool IsInvoking(string methodName) { return invokes.Any(i => i.method == methodName); }

		// Runs the invokes that are due; called by PlayerLoop once a frame.
		internal void RunInvokes()
		{
			foreach (InvokeEntry e in invokes.ToList())
			{
				if (destroyed || !invokes.Contains(e) || e.at > Time.time) continue;
				if (e.repeat > 0f) e.at += e.repeat; else invokes.Remove(e);
				Call(e.method);
			}
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var c = new Coroutine(this, routine);
			if (c.Step()) coroutines.Add(c);
			return c;
		}

		public Coroutine StartCoroutine(string methodName)
		{
			MethodInfo m = Messages.Find(GetType(), methodName, 0);
			return StartCoroutine((IEnumerator)m.Invoke(this, null));
		}

		public void StopCoroutine(string methodName)
		{
			foreach (Coroutine c in coroutines.ToList())
			{
				IEnumerator bottom = c.stack.Last();
				// This stops every coroutine whose outermost routine's type name begins with the
				// method name in angle brackets, however it was started. Unity's
				// StopCoroutine(string) stops only coroutines started through
				// StartCoroutine(string).
				if (bottom.GetType().Name.StartsWith("<" + methodName + ">")) { c.done = true; coroutines.Remove(c); }
			}
		}

		public void StopCoroutine(Coroutine routine)
		{
			if (routine == null) return;
			routine.done = true;
			coroutines.Remove(routine);
		}

		public void StopAllCoroutines()
		{
			foreach (Coroutine c in coroutines) c.done = true;
			coroutines.Clear();
		}

		internal void RunCoroutines()
		{
			foreach (Coroutine c in coroutines.ToList())
				if (!c.Step()) coroutines.Remove(c);
		}
	}
}
