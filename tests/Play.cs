// Test helper: starts the game afresh the way the host does, and plays commands as frames.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using com.amazon.device.iap.cpt;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
	/// <summary>Each static field's value as its initializer gave it, taken at the first reset.</summary>
	static readonly Dictionary<FieldInfo, object> initial = new Dictionary<FieldInfo, object>();

	static readonly string dataDir = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId);

	/// <summary>No server of the game's is reachable: every one of its addresses is a closed port here.</summary>
	public const string NoServers = "https://settings.example=http://127.0.0.1:9,https://dozer.game-server.example=http://127.0.0.1:9,http://msmq.error-queue.example:8888=http://127.0.0.1:9";

	/// <summary>Forgets every saved value and all static state of the game and the stand-ins.</summary>
	public static void Reset()
	{
		Runtime.Reset();
		foreach (Type type in new[] { typeof(cUI).Assembly, typeof(GameObject).Assembly }.SelectMany(a => a.GetTypes()))
			if (!type.IsGenericTypeDefinition && !type.Name.Contains('<') && !type.IsDefined(typeof(CompilerGeneratedAttribute)))
				Restore(type);
		foreach (Store store in new[] { Store.GooglePlay, Store.AppStore, Store.WindowsPhone })
		{
			store.PayNextPurchases(false);
			store.purchasesEnabled = true;
			store.products.Clear();
		}
		AmazonIAPManager.products.Clear();
		Directory.CreateDirectory(dataDir);
		Environment.SetEnvironmentVariable("GAME_DATA_DIR", dataDir);
		Environment.SetEnvironmentVariable("WWW_REDIRECT", NoServers);
		File.Delete(Path.Combine(dataDir, "playerprefs.json"));
		// Once more, now that the prefs file is gone and PlayerPrefs' cache is restored to unread.
		Runtime.Reset();
		Host.Setup();
	}

	/// <summary>
	/// Gives a type's static fields back the values their initializers gave them (.NET runs an
	/// initializer once, and compiled code may keep a readonly static's value, so none is run
	/// again) and empties its readonly lists.
	/// </summary>
	public static void Restore(Type type)
	{
		foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		{
			if (f.IsLiteral || f.IsDefined(typeof(CompilerGeneratedAttribute))) continue;
			if (f.IsInitOnly)
			{
				if (f.GetValue(null) is IList list && !(list is Array)) list.Clear();
				continue;
			}
			if (!initial.ContainsKey(f)) initial[f] = f.GetValue(null);
			f.SetValue(null, initial[f] is Array array ? array.Clone() : initial[f]);
		}
	}

	/// <summary>Starts the game afresh: SceneLoading, then the main menu.</summary>
	public static void Start(Action before = null)
	{
		Reset();
		before?.Invoke();
		Runtime.Frame(() => Application.LoadLevel(Scenes.SceneLoading.ToString()));
	}

	public static void Frame(Action action) { Runtime.Frame(action); }

	public static GameObject Find(string path)
	{
		GameObject go = GameObject.Find(path);
		Assert.True(go != null, "no active object " + path);
		return go;
	}

	public static void Click(string path) { if (Host.Touchable(Find(path))) Send(path, "OnClick"); }

	public static void Send(string path, string message, object value = null)
	{
		GameObject go = Find(path);
		Runtime.Frame(() => go.SendMessage(message, value));
	}

	public static void Open(cUI.UI screen) { Runtime.Frame(() => cUI.SetUI(screen)); }

	public static T Get<T>(string path) { return Find(path).GetComponent<T>(); }
}
