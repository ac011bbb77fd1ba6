// Stand-in for UnityEngine's immediate-mode GUI: every call records what it draws (kind, text and
// the rect on screen after GUI.matrix and groups); Button and Toggle react to a click inside their
// rect, TextField takes typed text, GUI.tooltip comes from the GUIContent under the mouse.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class GUIContent
	{
		public Texture image;
		public string tooltip;
		public GUIContent(Texture image, string tooltip) { this.image = image; this.tooltip = tooltip; }
	}

	public sealed class Event
	{
		public static Event current = new Event();
		// The mouse in the current GUI space (the inverse of GUI.matrix and the groups).
		public Vector2 mousePosition
		{
			get
			{
				Matrix4x4 m = GUI.matrix;
				Vector2 o = GUI.Offset;
				return new Vector2((Engine.mouse.x - m.m03) / (m.m00 == 0 ? 1 : m.m00) - o.x, (Engine.mouse.y - m.m13) / (m.m11 == 0 ? 1 : m.m11) - o.y);
			}
		}
	}

	public class GUI
	{
		// One drawn control: its kind, its text (or the texture's name) and its rect on screen.
		public class Drawn
		{
			public string kind, text, owner;
			public Rect rect;
			public override string ToString()
			{
				return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} \"{1}\" at {2:0},{3:0} {4:0}x{5:0}", kind, text, rect.x, rect.y, rect.width, rect.height);
			}
		}

		public static GUISkin skin;
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static int depth;
		public static string tooltip = "";
		public static List<Drawn> drawn = new List<Drawn>(), lastFrame = new List<Drawn>();
		internal static bool clickUsed;
		static readonly Stack<Rect> groups = new Stack<Rect>();
		static int fieldIndex, focusedField;
		static string owner;

		internal static Vector2 Offset { get { return new Vector2(groups.Sum(g => g.x), groups.Sum(g => g.y)); } }

		internal static void Reset() { drawn.Clear(); lastFrame.Clear(); focusedField = 0; matrix = Matrix4x4.identity; depth = 0; tooltip = ""; }

		// One OnGUI pass for every active script, lowest depth (front) first, so a click goes to the front control.
		internal static void Frame()
		{
			drawn = new List<Drawn>();
			clickUsed = false;
			fieldIndex = 0;
			var scripts = Engine.SceneObjects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>())
				.Where(mb => mb.enabled && mb.started && !mb.destroyed).ToArray();
			var order = scripts.Select(mb => new { mb, d = Depths.TryGetValue(mb, out int d) ? d : 0 }).OrderBy(x => x.d).Select(x => x.mb).ToArray();
			foreach (MonoBehaviour mb in order)
			{
				if (mb.destroyed) continue;
				matrix = Matrix4x4.identity; depth = 0; tooltip = ""; groups.Clear();
				owner = mb.GetType().Name;
				// OnGUI runs once per script per frame here, whereas Unity calls it several times
				// a frame, once for each event such as Layout, Repaint and mouse input.
				Engine.Call(mb, "OnGUI", null);
				Depths[mb] = depth;
			}
			lastFrame = drawn;
		}

		static readonly Dictionary<MonoBehaviour, int> Depths = new Dictionary<MonoBehaviour, int>();

		static Rect ToScreen(Rect r)
		{
			Vector2 o = Offset;
			Vector3 a = matrix.MultiplyPoint3x4(new Vector3(r.x + o.x, r.y + o.y, 0));
			Vector3 b = matrix.MultiplyPoint3x4(new Vector3(r.x + o.x + r.width, r.y + o.y + r.height, 0));
			return new Rect(a.x, a.y, b.x - a.x, b.y - a.y);
		}

		static Rect Record(string kind, Rect position, string text)
		{
			Rect s = ToScreen(position);
			drawn.Add(new Drawn { kind = kind, text = text ?? "", rect = s, owner = owner });
			return s;
		}

		static bool Clicked(Rect s)
		{
			if (!Engine.clickPending || clickUsed || !s.Contains(Engine.mouse)) return false;
			clickUsed = true;
			return true;
		}

		static string Name(Texture t) { return t == null ? "" : "[" + t.name + "]"; }

		public static bool Button(Rect position, GUIContent content)
		{
			Rect s = Record("button", position, Name(content.image) + (string.IsNullOrEmpty(content.tooltip) ? "" : " tip " + content.tooltip));
			if (s.Contains(Engine.mouse)) tooltip = content.tooltip;
			return Clicked(s);
		}
		public static bool Button(Rect position, Texture image) { return Clicked(Record("button", position, Name(image))); }
		public static bool Button(Rect position, string text) { return Clicked(Record("button", position, text)); }

		public static bool Toggle(Rect position, bool value, string text)
		{
			return Clicked(Record(value ? "toggle on" : "toggle off", position, text)) ? !value : value;
		}

		public static string TextField(Rect position, string text, int maxLength)
		{
			int index = fieldIndex++;
			Rect s = Record("textfield", position, text);
			if (Clicked(s)) focusedField = index;
			if (Engine.typed != null && index == focusedField)
			{
				// Typed text replaces the field's whole contents, cut to maxLength, whereas in
				// Unity keystrokes edit the text at the cursor.
				text = Engine.typed.Length > maxLength ? Engine.typed.Substring(0, maxLength) : Engine.typed;
				drawn[drawn.Count - 1].text = text;
				Engine.typed = null;
			}
			return text;
		}

		public static void BeginGroup(Rect position) { groups.Push(position); }
		public static void EndGroup() { if (groups.Count > 0) groups.Pop(); }
		public static void Box(Rect position, Texture image) { Record("box", position, Name(image)); }
		public static void Box(Rect position, string text) { Record("box", position, text); }
		public static void DrawTexture(Rect position, Texture image) { Record("texture", position, Name(image)); }
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) { Record("texture", position, Name(image)); }
		public static void Label(Rect position, Texture image) { Record("label", position, Name(image)); }
		public static void Label(Rect position, string text) { Record("label", position, text); }
	}
}
