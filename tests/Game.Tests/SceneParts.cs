using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

// The objects of a scene a test makes itself, as the game's prefabs (engine assets the stand-in has not) hold them.
public static class SceneParts
{
	public static GameObject Child(GameObject parent, string name)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go;
	}

	// Gives every empty public field of a scene script the object it points at, made as a child under it (as the prefab
	// holds it): four of them for an array or list, and a component with its own fields filled in turn, `depth` levels
	// down. What else a component needs on its object is made by `beside` before the component is added.
	public static T Fill<T>(T c, Action<GameObject, Type> beside = null, int depth = 3) where T : Component
	{
		foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			Type t = f.FieldType;
			// The element type of an array or List<>; null for any other field.
			Type e = t.IsArray ? t.GetElementType() : t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) ? t.GetGenericArguments()[0] : null;
			// Fields already set are left alone.
			if (null != f.GetValue(c) || !IsPart(e ?? t, depth)) continue;
			if (null == e)
			{
				f.SetValue(c, Part(c, t, f.Name, beside, depth));
				continue;
			}
			// Arrays are made four long; a list starts empty and is added to.
			IList list = t.IsArray ? Array.CreateInstance(e, 4) : (IList)Activator.CreateInstance(t);
			for (int i = 0; i < 4; i++)
			{
				if (t.IsArray) list[i] = Part(c, e, f.Name + i, beside, depth);
				else list.Add(Part(c, e, f.Name + i, beside, depth));
			}
			f.SetValue(c, list);
		}
		return c;
	}

	static bool IsPart(Type t, int depth)
	{
		// Abstract types cannot be added. Components stop when depth reaches zero, GameObject and
		// Transform never do: depth 3 fills three levels of components.
		return t == typeof(GameObject) || t == typeof(Transform) || depth > 0 && typeof(Component).IsAssignableFrom(t) && !t.IsAbstract;
	}

	static object Part(Component owner, Type t, string name, Action<GameObject, Type> beside, int depth)
	{
		GameObject go = Child(owner.gameObject, name);
		if (t == typeof(GameObject)) return go;
		if (t == typeof(Transform)) return go.transform;
		// Before AddComponent, so the component's Awake finds what beside made.
		if (null != beside) beside(go, t);
		return Fill(go.AddComponent(t), beside, depth - 1);
	}

	// The race a result is saved from: the manager and the player's car (inactive, only read), with the car's register.
	public static RaceRegister Race()
	{
		GameObject go = new GameObject("RaceManager");
		// Inactive, so neither the manager's nor the car's Awake runs.
		go.SetActive(false);
		RaceManager.instance = go.AddComponent<RaceManager>();
		RaceManager.instance.heroCar = Child(go, "Player").AddComponent<WMCar_4>();
		return RaceManager.instance.heroCar.raceRegister = new RaceRegister(new VehicleInfo(true, "hero", "", CarInfoData.RESULT[0][0], null), 0);
	}

	// A click on a widget, as NGUI hands it on.
	public static void Click(Component widget)
	{
		UIEventListener.Get(widget.gameObject).onClick(widget.gameObject);
	}
}
