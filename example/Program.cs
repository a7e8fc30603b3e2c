// The engine's part: registers the scenes and prefabs, runs each argument as a command, loads
// SceneLoading, then reads commands from stdin, one a line. Each command is one frame.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		// Registers every scene and prefab first, because the loading of SceneLoading and any
		// command below may need them.
		Host.Setup();
		// Arguments run as commands before any scene loads, so they can preset static state, e.g.
		// "set cCoinLab.idToOpen 3".
		foreach (string arg in args) Run(arg);
		// Loading the first scene takes a frame of its own, like each command.
		Runtime.Frame(() => Application.LoadLevel(Scenes.SceneLoading.ToString()));
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// Only a line that is exactly "quit" after trimming stops the loop. Application.Quit
			// runs in one last frame, and any input after it is never read.
			if (line.Trim() == "quit")
			{
				Runtime.Frame(Application.Quit);
				return;
			}
			Run(line);
		}
	}

	static void Run(string line)
	{
		// Runs of spaces split as one, so "click  A" gives two words, and a blank line does
		// nothing.
		string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		// A failing command is printed after "! " and the loop goes on. Reflection wraps an
		// exception thrown inside an invoked member in TargetInvocationException, so the inner
		// exception is printed instead.
		try { Runtime.Frame(() => Command(words)); }
		catch (Exception e) { Console.WriteLine("! " + (e is TargetInvocationException ? e.InnerException : e)); }
	}

	static void Command(string[] w)
	{
		switch (w[0])
		{
			case "click":
				// OnClick is sent only when Host.Touchable passes, i.e. the object has no collider
				// or an enabled one.
				if (Host.Touchable(Object(w[1]))) Object(w[1]).SendMessage("OnClick");
				else Console.WriteLine("! " + w[1] + ": its collider is off, so the touch reaches nothing");
				break;
			// An optional fourth word names an object that is passed to the message as a
			// Collision's gameObject; without it the argument is null.
			case "send": Object(w[1]).SendMessage(w[2], w.Length > 3 ? new Collision { gameObject = Object(w[3]) } : null); break;
			case "call": Call(w[1], w.Skip(2).ToArray()); break;
			// The rest is rejoined with single spaces, so a value may hold spaces, though runs of
			// them shrink to one.
			case "set": Set(w[1], string.Join(" ", w.Skip(2))); break;
			case "show": Show(w.Length > 1 ? w[1] : null); break;
			case "prefs":
				foreach (PropertyInfo p in typeof(cMasterPrefs).GetProperties()) Console.WriteLine(p.Name + " = " + p.GetValue(cMasterPrefs.Instance));
				break;
			default: Console.WriteLine("! commands: click, send, call, set, show, prefs, quit"); break;
		}
	}

	static GameObject Object(string path)
	{
		// Only active objects are found, so anything under a hidden dialog fails here until it is
		// shown.
		return GameObject.Find(path) ?? throw new ArgumentException("no active object " + path);
	}

	/// <summary>A type of the game or the stand-ins, by full name or by the name after its last dot.</summary>
	static Type FindType(string name)
	{
		// A full-name match in either assembly wins over a short-name match. Among short names,
		// the first type enumerated wins.
		var types = new[] { typeof(cUI).Assembly, typeof(GameObject).Assembly }.SelectMany(a => a.GetTypes());
		return types.FirstOrDefault(t => t.FullName == name) ?? types.FirstOrDefault(t => t.Name == name)
			?? throw new ArgumentException("no type " + name);
	}

	static (Type, string) Split(string target)
	{
		// "cCoinLab.SetTabToOpen" splits into type cCoinLab and member SetTabToOpen. A target with
		// no dot makes Substring throw, and Run prints it.
		int dot = target.LastIndexOf('.');
		return (FindType(target.Substring(0, dot)), target.Substring(dot + 1));
	}

	static void Call(string target, string[] args)
	{
		var (type, name) = Split(target);
		object instance = null;
		MethodInfo method = Method(type, name, args.Length, BindingFlags.Static);
		if (method == null)
		{
			// Static methods are tried first; otherwise an instance method is sought on the object
			// held by a static Instance property or field.
			MemberInfo member = type.GetMember("Instance", BindingFlags.Public | BindingFlags.Static).FirstOrDefault();
			instance = member is PropertyInfo p ? p.GetValue(null) : (member as FieldInfo)?.GetValue(null);
			method = instance == null ? null : Method(type, name, args.Length, BindingFlags.Instance);
		}
		if (method == null) throw new ArgumentException("no method " + target + " with " + args.Length + " arguments");
		ParameterInfo[] ps = method.GetParameters();
		// Missing trailing arguments take the parameter's default. A method (int a, int b = 2)
		// called with "7" gets [7, 2].
		object[] values = ps.Select((p, i) => i < args.Length ? Parse(args[i], p.ParameterType) : p.DefaultValue).ToArray();
		object result = method.Invoke(instance, values);
		if (method.ReturnType != typeof(void)) Console.WriteLine("= " + Describe(result));
	}

	static MethodInfo Method(Type type, string name, int count, BindingFlags kind)
	{
		// A method fits when count lies between its required and its total parameters. The first
		// such overload is taken.
		return type.GetMethods(BindingFlags.Public | kind).FirstOrDefault(m => m.Name == name
			&& m.GetParameters().Count(p => !p.IsOptional) <= count && m.GetParameters().Length >= count);
	}

	static void Set(string target, string value)
	{
		var (type, name) = Split(target);
		MemberInfo member = type.GetMember(name, BindingFlags.Public | BindingFlags.Static).FirstOrDefault()
			?? throw new ArgumentException("no static member " + target);
		if (member is FieldInfo f) f.SetValue(null, Parse(value, f.FieldType));
		else ((PropertyInfo)member).SetValue(null, Parse(value, ((PropertyInfo)member).PropertyType));
	}

	static object Parse(string text, Type type)
	{
		// Enum values are parsed by member name. Other types go through Convert with the invariant
		// culture, so "1.5" reads the same on any machine.
		if (type.IsEnum) return Enum.Parse(type, text);
		if (type == typeof(string)) return text;
		return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
	}

	static string Describe(object value)
	{
		// Strings are excluded because they enumerate as characters. Other collections print their
		// items, each described in turn, joined by ", ".
		if (value is System.Collections.IEnumerable list && !(value is string))
			return string.Join(", ", list.Cast<object>().Select(Describe));
		if (value == null) return "null";
		var fields = value.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance);
		// Types in the global namespace that have public fields print those fields, e.g. an
		// MSIAPDetail as {productID=…, receipt=…, …}.
		if (value.GetType().Namespace == null && fields.Length > 0 && !value.GetType().IsPrimitive && !value.GetType().IsEnum)
			return "{" + string.Join(", ", fields.Select(f => f.Name + "=" + f.GetValue(value))) + "}";
		return value.ToString();
	}

	/// <summary>Every active object under path, or all, that shows a label, a sprite or a tween's place.</summary>
	static void Show(string path)
	{
		IEnumerable<GameObject> roots = path == null
			? Runtime.Roots()
			: new[] { Object(path) };
		foreach (GameObject root in roots) Show(root, PathOf(root));
	}

	static void Show(GameObject go, string path)
	{
		// An inactive object hides its whole subtree, since its children are inactive in the
		// hierarchy too.
		if (!go.activeInHierarchy) return;
		UILabel label = go.GetComponent<UILabel>();
		UISprite sprite = go.GetComponent<UISprite>();
		if (label != null || sprite != null)
			Console.WriteLine(path + (label != null ? " \"" + label.text + "\"" : "") + (sprite != null ? " sprite " + sprite.spriteName : "")
				+ " at " + go.transform.position);
		// Paths are built from names joined by "/", the form the click and send commands accept.
		foreach (Transform child in go.transform) Show(child.gameObject, path + "/" + child.gameObject.name);
	}

	static string PathOf(GameObject go)
	{
		return go.transform.parent == null ? go.name : PathOf(go.transform.parent.gameObject) + "/" + go.name;
	}
}
