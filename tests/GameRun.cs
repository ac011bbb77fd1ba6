// Starts the program as Host does, on a fresh PlayerPrefs file and fresh game state, for one test.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class GameRun
{
	public static StringWriter Log;

	public static void Fresh(string prefs = null)
	{
		Engine.Reset();
		Log = new StringWriter();
		Engine.Out = Log;
		PlayerPrefs.path = prefs ?? Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".prefs");
		PlayerPrefs.Reload();
		ResetStatics();
		UnityEngine.Random.InitState(1);
	}

	// A type initializer runs once per process (invoking it again does nothing), so the first call
	// keeps the starting values of the game's static fields (mind, Room_mind, the scripts' counters)
	// and every call puts copies of them back.
	static Dictionary<FieldInfo, object> initial;

	static void ResetStatics()
	{
		if (initial == null)
			initial = typeof(mind).Assembly.GetTypes().Where(t => !t.IsGenericTypeDefinition).SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				.Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => Copy(f.GetValue(null)));
		foreach (var p in initial) p.Key.SetValue(null, Copy(p.Value));
	}

	static object Copy(object v) { return v is Array a ? a.Clone() : v; }

	public static void Start(string prefs = null)
	{
		Fresh(prefs);
		SceneTable.Start();
	}

	public static string Show()
	{
		var o = new StringWriter();
		Program.Show(o);
		return o.ToString();
	}

	// A command at the screen point of a world position: "click" or "move".
	public static void Press(Vector3 world, string command = "click")
	{
		Vector2 at = Camera.main.WorldToGuiPoint(world);
		Program.Command(command + " " + (int)at.x + " " + (int)at.y);
	}

	// A double click (run) on the floor at a world point, then time to get there.
	public static void RunTo(float x, float z, float seconds)
	{
		Press(new Vector3(x, 0, z));
		Press(new Vector3(x, 0, z));
		Engine.Run(seconds);
	}
}
