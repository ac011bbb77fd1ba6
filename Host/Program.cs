// The start: plays the part of the Unity player. It builds each scene from the scene table, runs
// frames, reads one command a line from standard input and prints what the screen shows.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		SceneTable.Start();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			Command(line);
		}
		PlayerPrefs.Save();
		return 0;
	}

	// One command, then one frame (wait runs its own frames).
	public static void Command(string line)
	{
		string[] p = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
		if (p.Length == 0) return;
		string rest = p.Length > 1 ? p[1] : "";
		switch (p[0])
		{
			case "wait":
				Engine.Run(float.Parse(rest, CultureInfo.InvariantCulture));
				return;
			case "show":
				Show(Console.Out);
				return;
			case "click":
				string[] xy = rest.Split(' ');
				Engine.Click(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture));
				break;
			case "move":
				string[] m = rest.Split(' ');
				Engine.MoveMouse(float.Parse(m[0], CultureInfo.InvariantCulture), float.Parse(m[1], CultureInfo.InvariantCulture));
				break;
			case "key":
				Engine.Key(rest);
				break;
			case "type":
				Type(rest);
				break;
			case "send":
				// The message is the last word: object names may hold spaces ("camera prefab").
				string[] s = { rest.Substring(0, Math.Max(0, rest.LastIndexOf(' '))), rest.Substring(rest.LastIndexOf(' ') + 1) };
				GameObject target = GameObject.Find(s[0]);
				if (target == null) Console.WriteLine("no object " + s[0]);
				else target.SendMessage(s[1]);
				break;
			case "quit":
				Engine.quit = true;
				return;
			default:
				Console.WriteLine("commands: wait S, show, click X Y, move X Y, key K, type TEXT, send OBJECT MESSAGE, quit");
				return;
		}
		Engine.Frame();
	}

	// Typed text goes to the IMGUI text field drawn last frame, else to the first active EZ GUI text field.
	static void Type(string text)
	{
		if (GUI.lastFrame.Any(d => d.kind == "textfield")) { Engine.Type(text); return; }
		UITextField field = Engine.SceneObjects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<UITextField>()).FirstOrDefault(f => f != null);
		if (field != null) field.Commit(text);
		else Console.WriteLine("no text field");
	}

	public static void Show(TextWriter o)
	{
		o.WriteLine("scene " + Engine.loadedLevelName);
		// One line a control: a text's line breaks (a tooltip's) show as " / ".
		foreach (GUI.Drawn d in GUI.lastFrame) o.WriteLine("  " + d.ToString().Replace("\n", " / "));
		foreach (GameObject go in Engine.SceneObjects.Where(g => g.activeInHierarchy))
		{
			// EZ GUI panels are hidden by parking them at x = -600; one past -300 counts as hidden (cameras move a little).
			foreach (MonoBehaviour c in go.GetComponents<MonoBehaviour>())
			{
				string state = Ez(c);
				if (state != null && go.transform.position.x > -300) o.WriteLine("  " + go.name + ": " + state);
			}
			// World text (hit text) while it is not faded out.
			TextMesh mesh = go.GetComponent<TextMesh>();
			Renderer r = go.GetComponent<Renderer>();
			if (mesh != null && !string.IsNullOrEmpty(mesh.text) && (r == null || r.enabled && r.material.color.a > 0))
				o.WriteLine("  " + go.name + ": 3d text \"" + mesh.text + "\"");
			// Hidden objects (renderer off) are not listed; clicks pass through layer 2 (Ignore Raycast).
			if (Camera.main == null || go.GetComponent<Collider>() == null || r?.enabled == false) continue;
			Vector2 at = Camera.main.WorldToGuiPoint(go.transform.position);
			if (Answers(go, "OnMouseDown") && go.layer != 2)
				o.WriteLine(string.Format(CultureInfo.InvariantCulture, "  clickable {0} at {1:0} {2:0}", go.name, at.x, at.y));
			else if (go.GetComponent<Collider>().isTrigger && (Answers(go, "OnTriggerEnter") || Answers(go, "OnTriggerStay")))
				o.WriteLine(string.Format(CultureInfo.InvariantCulture, "  trigger {0} at {1:0} {2:0}", go.name, at.x, at.y));
		}
	}

	static bool Answers(GameObject go, string message)
	{
		return go.GetComponents<MonoBehaviour>().Any(c => c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) != null);
	}

	static string Ez(MonoBehaviour c)
	{
		switch (c)
		{
			case UIButton b: return "button \"" + b.Text + "\" " + b.controlState;
			case SpriteText t: return "text \"" + t.Text + "\"";
			case UIStateToggleBtn t: return "toggle " + t.StateName;
			case UIRadioBtn r: return "radio " + r.state;
			case UIProgressBar p: return "bar " + p.Value.ToString(CultureInfo.InvariantCulture);
			case UITextField f: return "textfield \"" + f.Content + "\"";
			default: return null;
		}
	}
}
