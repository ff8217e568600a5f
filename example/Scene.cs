// The host's part of loading a scene: makes a behaviour on a new object and, as Unity fills a script's
// fields from the scene, gives its still-empty public fields new objects of their declared types.
using System;
using System.Reflection;
using UnityEngine;

public static class Scene
{
	static readonly Assembly game = typeof (Global).Assembly;

	/// <summary>A new object named name with a T on it, its empty fields filled, then woken as a loaded scene wakes it.</summary>
	public static T Make<T> (string name, Action<T> setup = null) where T : Component
	{
		GameObject go = new GameObject (name);
		go.SetActive (false);
		T c = go.AddComponent<T> ();
		if (setup != null) setup (c);
		Fill (c);
		go.SetActive (true);
		return c;
	}

	/// <summary>Fills the empty public fields of engine, NGUI and plug-in types (not the game's own scripts).</summary>
	public static void Fill (Component c)
	{
		foreach (FieldInfo f in c.GetType ().GetFields (BindingFlags.Instance | BindingFlags.Public)) {
			if (f.FieldType.IsArray) {
				Array items = (Array)f.GetValue (c);
				if (items != null)
					for (int i = 0; i < items.Length; i++)
						if (items.GetValue (i) == null) items.SetValue (New (f.FieldType.GetElementType (), f.Name + i), i);
				continue;
			}
			object value = f.GetValue (c);
			if (value == null || value is UnityEngine.Object && !(UnityEngine.Object)value) {
				object made = New (f.FieldType, f.Name);
				if (made != null) f.SetValue (c, made);
			}
		}
	}

	static object New (Type type, string name)
	{
		if (type == typeof (GameObject)) return new GameObject (name);
		if (type == typeof (Material) || type == typeof (AudioClip)) return Activator.CreateInstance (type);
		if (!typeof (Component).IsAssignableFrom (type) || type.Assembly == game || type.IsAbstract) return null;
		GameObject go = new GameObject (name);
		if (type == typeof (Transform)) return go.transform;
		Component c = go.AddComponent (type);
		if (c is AudioSource) ((AudioSource)c).clip = new AudioClip ();
		return c;
	}
}
