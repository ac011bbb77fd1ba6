// Starts the program as Host does, on a fresh PlayerPrefs file and fresh game state, for one test.
using System;
using System.IO;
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
		typeof(mind).TypeInitializer.Invoke(null, null);
		typeof(Room_mind).TypeInitializer?.Invoke(null, null);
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
