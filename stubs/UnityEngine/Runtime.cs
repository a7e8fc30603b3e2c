// Stand-in for the Unity engine's application loop, scenes, resources, saved prefs and logging.
// Runtime is the stand-in's own surface: the host registers scene builders and prefabs there and
// runs each command as one frame.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
	public static class Runtime
	{
		internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		internal static readonly Dictionary<string, Type> javaClasses = new Dictionary<string, Type>();
		static readonly List<Action> later = new List<Action>();
		static int depth;
		static string pendingLevel;

		public static void AddScene(string name, Action build) { scenes[name] = build; }

		/// <summary>The active objects at the top of the scene, persistent ones first.</summary>
		public static GameObject[] Roots()
		{
			return GameObject.scene.Where(g => g.transform.parent == null && g.activeInHierarchy).OrderBy(g => !g.persistent).ToArray();
		}

		/// <summary>Builds a prefab outside every scene: it wakes only when instantiated.</summary>
		public static void AddPrefab(string name, Func<GameObject> build)
		{
			GameObject.buildingAsset = true;
			try { prefabs[name] = build(); }
			finally { GameObject.buildingAsset = false; }
		}

		/// <summary>Answers AndroidJavaClass.CallStatic for className from the static methods of type.</summary>
		public static void AddJavaClass(string className, Type type) { javaClasses[className] = type; }

		/// <summary>Runs one frame: the action, then the Start of new components and any scene load asked for.</summary>
		public static void Frame(Action action)
		{
			depth++;
			try { action?.Invoke(); }
			finally { depth--; }
			if (depth > 0) return;
			depth++;
			try
			{
				while (true)
				{
					MonoBehaviour.RunStarts();
					if (later.Count > 0) { Action next = later[0]; later.RemoveAt(0); next(); continue; }
					if (pendingLevel == null) break;
					string level = pendingLevel;
					pendingLevel = null;
					Load(level);
				}
			}
			finally { depth--; }
		}

		/// <summary>Runs action once the current frame's action is done, as the engine's later updates would.</summary>
		internal static void Later(Action action)
		{
			later.Add(action);
			if (depth == 0) Frame(null);
		}

		internal static void RequestLevel(string name)
		{
			pendingLevel = name;
			if (depth == 0) Frame(null);
		}

		static void Load(string name)
		{
			foreach (GameObject root in GameObject.scene.Where(g => g.transform.parent == null && !g.persistent).ToList()) root.DestroyTree();
			Application.loadedLevelName = name;
			var before = new HashSet<GameObject>(GameObject.scene);
			Application.loading = true;
			try { scenes[name](); }
			finally { Application.loading = false; }
			foreach (GameObject root in GameObject.scene.Where(g => !before.Contains(g) && g.transform.parent == null).ToList()) root.Activate();
		}

		/// <summary>Destroys every object, persistent ones too, and reloads the saved prefs from disk.</summary>
		public static void Reset()
		{
			foreach (GameObject g in GameObject.scene.ToList()) g.DestroyTree();
			MonoBehaviour.ForgetStarts();
			later.Clear();
			pendingLevel = null;
			PlayerPrefs.Load();
		}
	}

	public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		internal static bool loading;
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static string loadedLevelName;

		public static void LoadLevel(string name) { Runtime.RequestLevel(name); }

		public static void Quit() { PlayerPrefs.Save(); }
	}

	public static class Resources
	{
		public static Object Load(string path)
		{
			GameObject prefab;
			return Runtime.prefabs.TryGetValue(path, out prefab) ? prefab : null;
		}

		public static void UnloadUnusedAssets() { }
	}

	/// <summary>Saved values, kept in playerprefs.json in the folder of env GAME_DATA_DIR (default: the working folder).</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, JsonElement> values;

		static string FilePath { get { return Path.Combine(Environment.GetEnvironmentVariable("GAME_DATA_DIR") ?? ".", "playerprefs.json"); } }

		static Dictionary<string, JsonElement> Values
		{
			get { if (values == null) Load(); return values; }
		}

		internal static void Load()
		{
			values = File.Exists(FilePath)
				? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath))
				: new Dictionary<string, JsonElement>();
		}

		static void Set(string key, object value) { Values[key] = JsonSerializer.SerializeToElement(value); }

		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static int GetInt(string key, int defaultValue = 0) { return HasKey(key) ? Values[key].GetInt32() : defaultValue; }
		public static string GetString(string key, string defaultValue = "") { return HasKey(key) ? Values[key].GetString() : defaultValue; }
		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value); }

		public static void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
			File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}

	public static class Input
	{
		public static bool multiTouchEnabled = true;
	}

	public static class Screen
	{
		public static int width = 1024;
		public static int height = 768;
	}

	public static class LayerMask
	{
		static readonly List<string> layers = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };

		/// <summary>A layer's number by name; a new name gets the next free number.</summary>
		public static int NameToLayer(string layerName)
		{
			if (!layers.Contains(layerName)) layers.Add(layerName);
			return layers.IndexOf(layerName);
		}
	}

	/// <summary>Answers CallStatic from the static method the host registered for the Java class.</summary>
	public class AndroidJavaClass : IDisposable
	{
		readonly Type type;

		public AndroidJavaClass(string className) { Runtime.javaClasses.TryGetValue(className, out type); }

		public T CallStatic<T>(string methodName, params object[] args)
		{
			if (type == null) return default(T);
			return (T)type.GetMethod(methodName).Invoke(null, args);
		}

		public void Dispose() { }
	}

	public static class Social
	{
		/// <summary>Every progress report asked for, as "id progress".</summary>
		public static readonly List<string> reported = new List<string>();

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			reported.Add(achievementID + " " + progress);
			Debug.Log("Social.ReportProgress " + achievementID + " " + progress);
			callback?.Invoke(true);
		}
	}
}
