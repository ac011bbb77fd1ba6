// Starts the program as Host does, on a fresh PlayerPrefs file and fresh game state, for one test.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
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
		Restore(typeof(mind));
		Restore(typeof(Room_mind));
	}

	// Each static field's first value (arrays copied), put back on every fresh start: invoking a
	// type initializer again does not re-run it on this runtime.
	static readonly Dictionary<FieldInfo, object> initial = new Dictionary<FieldInfo, object>();

	static void Restore(Type type)
	{
		RuntimeHelpers.RunClassConstructor(type.TypeHandle);
		foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		{
			if (f.IsLiteral || f.IsInitOnly) continue;
			if (!initial.TryGetValue(f, out object v)) initial[f] = v = (f.GetValue(null) as Array)?.Clone() ?? f.GetValue(null);
			f.SetValue(null, (v as Array)?.Clone() ?? v);
		}
	}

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
}
