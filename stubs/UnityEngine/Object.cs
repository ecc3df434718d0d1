// Stand-in for the Unity engine (UnityEngine.Object): not the engine, only the members the game's scripts call.
// A destroyed object compares equal to null, as in Unity; Destroy takes effect at the end of the frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name = "";
		internal bool destroyed;

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = IsNull(a), bNull = IsNull(b);
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object o) { return !IsNull(o); }

		public override bool Equals(object other) { return other is Object o ? this == o : other == null && IsNull(this); }

		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>
		/// Gives the bare name; Unity's ToString adds the type in brackets, as "name
		/// (UnityEngine.GameObject)".
		/// </summary>
		public override string ToString() { return name; }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }

		public static void Destroy(Object obj, float t)
		{
			if (!IsNull(obj)) PlayerLoop.ScheduleDestroy(obj, t);
		}

		public static void DestroyObject(Object obj) { Destroy(obj); }

		public static void DestroyImmediate(Object obj)
		{
			if (!IsNull(obj)) obj.DestroyNow();
		}

		internal virtual void DestroyNow() { destroyed = true; }

		public static Object Instantiate(Object original)
		{
			if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			if (original is GameObject go) return go.Clone(null);
			if (original is Component c) return c.gameObject.Clone(null).GetComponent(c.GetType());
			return original.CloneAsset();
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = Instantiate(original);
			Transform t = copy is GameObject go ? go.transform : ((Component)copy).transform;
			t.position = position;
			t.rotation = rotation;
			return copy;
		}

		public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }

		internal virtual Object CloneAsset()
		{
			// MemberwiseClone copies field references, so a copy shares any list or dictionary
			// with its original, such as a Material's colours; in Unity a copied asset is
			// independent of its original.
			Object copy = (Object)MemberwiseClone();
			copy.name = name + "(Clone)";
			return copy;
		}

		internal Object ShallowCopy() { return (Object)MemberwiseClone(); }

		// The active objects of the type: GameObjects, or components on active GameObjects.
		public static Object[] FindObjectsOfType(Type type)
		{
			var found = new List<Object>();
			foreach (GameObject go in GameObject.Live())
			{
				if (!go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) found.Add(go);
				else found.AddRange(go.components.Where(c => type.IsInstanceOfType(c)));
			}
			return found.ToArray();
		}

		// This stand-in loads no scenes (LoadLevel only records the name), so every object already outlives a load.
		public static void DontDestroyOnLoad(Object target) { }
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type m_Type0;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}

	// Calls the engine's messages (Awake, Start, Update...) by name, public or private, as Unity does.
	internal static class Messages
	{
		static readonly Dictionary<(Type, string), MethodInfo> cache = new Dictionary<(Type, string), MethodInfo>();

		internal static MethodInfo Find(Type type, string method, int argCount)
		{
			var key = (type, method + "/" + argCount);
			if (cache.TryGetValue(key, out MethodInfo found)) return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name == method && m.GetParameters().Length == argCount && !m.IsGenericMethodDefinition) { found = m; break; }
				}
				if (found != null) break;
			}
			cache[key] = found;
			return found;
		}

		internal static bool Call(Component target, string method, object arg, bool withArg)
		{
			MethodInfo m = Find(target.GetType(), method, withArg ? 1 : 0) ?? (withArg ? null : Find(target.GetType(), method, 1));
			if (m == null && withArg) m = Find(target.GetType(), method, 0);
			if (m == null) return false;
			object[] args = m.GetParameters().Length == 0 ? null : new object[] { withArg ? arg : null };
			object result;
			try { result = m.Invoke(target, args); }
			catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
			if (result is IEnumerator routine && target is MonoBehaviour mb) mb.StartCoroutine(routine);
			return true;
		}
	}
}
