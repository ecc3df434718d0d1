// Stand-in for the Unity engine's bridge to Android's Java side (AndroidJavaClass, AndroidJavaObject): the phone is a
// device, not rebuilt. It records every call it is told, in order, and answers as a phone with nothing set would:
// empty strings, zero and false.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		// Every call made to the Java side: "Class.method(arg, arg)".
		public static readonly List<string> calls = new List<string>();
		readonly string className;

		/// <summary>
		/// The arguments are dropped here; Unity's AndroidJavaObject passes them to the Java
		/// constructor.
		/// </summary>
		public AndroidJavaObject(string className, params object[] args) { this.className = className; }

		void Record(string method, object[] args)
		{
			calls.Add(className + "." + method + "(" + string.Join(", ", (args ?? new object[0]).Select(a => a == null ? "null" : a.ToString())) + ")");
		}

		static T Answer<T>(string name)
		{
			if (typeof(T) == typeof(string)) return (T)(object)"";
			if (typeof(AndroidJavaObject).IsAssignableFrom(typeof(T))) return (T)(object)new AndroidJavaObject(name);
			return default(T);
		}

		public void Call(string methodName, params object[] args) { Record(methodName, args); }

		public T Call<T>(string methodName, params object[] args)
		{
			Record(methodName, args);
			return Answer<T>(methodName);
		}

		public T GetStatic<T>(string fieldName) { return Answer<T>(fieldName); }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
