// The engine's part: the scenes and prefabs of the game, built in code. Each scene is a class
// named after its Scenes member with a static Build(); a class may add prefabs in AddPrefabs().
// Fill makes a references component whose fields are each filled by a child object named after
// the field; art is a blank placeholder.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Host
{
	public static void Setup()
	{
		foreach (Type type in typeof(Host).Assembly.GetTypes())
		{
			MethodInfo build = type.GetMethod("Build", BindingFlags.Public | BindingFlags.Static);
			if (build != null && Enum.IsDefined(typeof(Scenes), type.Name))
				Runtime.AddScene(type.Name, () => build.Invoke(null, null));
			type.GetMethod("AddPrefabs", BindingFlags.Public | BindingFlags.Static)?.Invoke(null, null);
		}
		Runtime.AddJavaClass("alvezo.com.msandroidhelper.MSAndroidHelper", typeof(Device));
	}

	/// <summary>Whether a touch reaches go: like NGUI's UICamera, none reaches a collider that is off.</summary>
	public static bool Touchable(GameObject go)
	{
		Collider collider = go.GetComponent<Collider>();
		return collider == null || collider.enabled;
	}

	/// <summary>A new object under parent (or at the top of the scene) with the given components.</summary>
	public static GameObject Child(GameObject parent, string name, params Type[] components)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		foreach (Type type in components) go.AddComponent(type);
		return go;
	}

	/// <summary>
	/// A child named name holding a T whose fields are filled; arrays and lists get the length
	/// that lengths gives for their field (1 when not given), their items named by index.
	/// </summary>
	public static T Fill<T>(GameObject parent, string name, Dictionary<string, int> lengths = null) where T : Component
	{
		return (T)Fill(Child(parent, name, typeof(T)).GetComponent(typeof(T)), lengths ?? new Dictionary<string, int>());
	}

	public static Component Fill(Component component, Dictionary<string, int> lengths)
	{
		foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			Type type = field.FieldType;
			Type item = type.IsArray ? type.GetElementType() : type.IsGenericType ? type.GetGenericArguments()[0] : type;
			if (!typeof(UnityEngine.Object).IsAssignableFrom(item)) continue;
			GameObject holder = Child(component.gameObject, field.Name);
			if (type.IsArray || type.IsGenericType)
			{
				int count = lengths.TryGetValue(field.Name, out int n) ? n : 1;
				IList list = type.IsArray ? (IList)Array.CreateInstance(item, count) : (IList)Activator.CreateInstance(type);
				for (int i = 0; i < count; i++)
				{
					object value = Make(item, Child(holder, i.ToString()), lengths);
					if (type.IsArray) list[i] = value; else list.Add(value);
				}
				field.SetValue(component, list);
			}
			else
			{
				field.SetValue(component, Make(item, holder, lengths));
			}
		}
		return component;
	}

	static object Make(Type type, GameObject holder, Dictionary<string, int> lengths)
	{
		if (type == typeof(GameObject)) return holder;
		if (!typeof(Component).IsAssignableFrom(type)) return new AudioClip { name = holder.name };
		Component c = holder.AddComponent(type);
		return c is MonoBehaviour && type.Assembly == typeof(cUI).Assembly && type.Name.StartsWith("p") ? Fill(c, lengths) : c;
	}

	/// <summary>The device answering MSAndroidHelper: a phone on Android 7.0.</summary>
	public static class Device
	{
		public static int GetOSVersion() { return 24; }
	}
}
