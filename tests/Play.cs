// Test helper: starts the game afresh the way the host does, and plays commands as frames.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
	static readonly string dataDir = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId);

	/// <summary>No server of the game's is reachable: every one of its addresses is a closed port here.</summary>
	public const string NoServers = "https://settings.example=http://127.0.0.1:9,http://dozer.game-server.example=http://127.0.0.1:9,http://msmq.error-queue.example:8888=http://127.0.0.1:9";

	/// <summary>Forgets every saved value and all static state of the game and the stand-ins.</summary>
	public static void Reset()
	{
		Runtime.Reset();
		foreach (Type type in new[] { typeof(cUI).Assembly, typeof(GameObject).Assembly }.SelectMany(a => a.GetTypes()))
		{
			if (type.IsGenericTypeDefinition || type.Name.Contains('<') || type.IsDefined(typeof(CompilerGeneratedAttribute))) continue;
			foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!f.IsLiteral && !f.IsInitOnly && !f.IsDefined(typeof(CompilerGeneratedAttribute))) f.SetValue(null, null);
			if (type.TypeInitializer != null && !type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Any(f => f.IsInitOnly))
				RunAgain(type.TypeInitializer);
		}
		Directory.CreateDirectory(dataDir);
		Environment.SetEnvironmentVariable("GAME_DATA_DIR", dataDir);
		Environment.SetEnvironmentVariable("WWW_REDIRECT", NoServers);
		File.Delete(Path.Combine(dataDir, "playerprefs.json"));
		Runtime.Reset();
		Host.Setup();
	}

	/// <summary>
	/// Runs a type initializer again (reflection's Invoke runs one only the first time); not for a
	/// type with readonly statics, whose values compiled code may hold.
	/// </summary>
	static void RunAgain(ConstructorInfo initializer)
	{
		DynamicMethod method = new DynamicMethod("cctor", null, null, initializer.Module, true);
		ILGenerator il = method.GetILGenerator();
		il.Emit(OpCodes.Call, initializer);
		il.Emit(OpCodes.Ret);
		method.Invoke(null, null);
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

	public static void Click(string path) { Send(path, "OnClick"); }

	public static void Send(string path, string message, object value = null)
	{
		GameObject go = Find(path);
		Runtime.Frame(() => go.SendMessage(message, value));
	}

	public static void Open(cUI.UI screen) { Runtime.Frame(() => cUI.SetUI(screen)); }

	public static T Get<T>(string path) { return Find(path).GetComponent<T>(); }
}
