// Stand-in for UnityEngine's services and built-in components: Time, Application, PlayerPrefs (one
// file on disk), Resources (src/Resources as copied to the output; missing art and sound are blank
// placeholders), Screen and QualitySettings (kept with the PlayerPrefs), Input (from the host),
// yield instructions, and the silent, invisible components (Animation with named clips and clip
// events, AudioSource, Renderer, Light, Rigidbody, TextMesh, Camera), which hold what is set on them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public sealed class Time
	{
		public static float fixedDeltaTime = 0.02f;
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float timeScale = 1f;
		internal static void Reset() { time = 0; deltaTime = 0; timeScale = 1f; }
		/// <summary>
		/// Each tick advances time by a fixed fixedDeltaTime times timeScale, unlike Unity, whose
		/// deltaTime is the measured length of the last frame.
		/// </summary>
		internal static void Advance() { deltaTime = fixedDeltaTime * timeScale; time += deltaTime; }
	}

	public sealed class Application
	{
		public static string loadedLevelName { get { return Engine.loadedLevelName; } }
		public static void LoadLevel(string name) { Engine.LoadLevel(name); }
		/// <summary>
		/// Only writes the address to Engine.Out, unlike Unity, which opens it in the browser.
		/// </summary>
		public static void OpenURL(string url) { Engine.Out.WriteLine("OpenURL " + url); }
		public static void Quit() { Engine.quit = true; }
	}

	public sealed class PlayerPrefs
	{
		// The file in the working folder that keeps them between runs.
		public static string path = "PlayerPrefs.prefs";
		static Dictionary<string, object> values;

		static Dictionary<string, object> All
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, object>();
				if (!File.Exists(path)) return values;
				foreach (string line in File.ReadAllLines(path))
				{
					string[] p = line.Split('\t');
					if (p.Length < 3) continue;
					string key = Uri.UnescapeDataString(p[1]), v = Uri.UnescapeDataString(p[2]);
					values[key] = p[0] == "i" ? int.Parse(v, CultureInfo.InvariantCulture) : p[0] == "f" ? (object)float.Parse(v, CultureInfo.InvariantCulture) : v;
				}
				return values;
			}
		}

		// Forgets what is in memory, so that the next read comes from the file.
		public static void Reload() { values = null; }

		public static int GetInt(string key) { return All.TryGetValue(key, out object v) && v is int i ? i : 0; }
		public static float GetFloat(string key) { return All.TryGetValue(key, out object v) && v is float f ? f : 0f; }
		public static string GetString(string key) { return All.TryGetValue(key, out object v) && v is string s ? s : ""; }
		public static void SetInt(string key, int value) { All[key] = value; }
		public static void SetFloat(string key, float value) { All[key] = value; }
		public static void SetString(string key, string value) { All[key] = value ?? ""; }

		public static void Save()
		{
			if (values == null) return;
			File.WriteAllLines(path, values.Select(p => (p.Value is int ? "i" : p.Value is float ? "f" : "s") + "\t" +
				Uri.EscapeDataString(p.Key) + "\t" + Uri.EscapeDataString(Convert.ToString(p.Value, CultureInfo.InvariantCulture))));
		}
	}

	public sealed class Resources
	{
		public static string root = Path.Combine(AppContext.BaseDirectory, "Resources");

		public static Object Load(string path) { return Load(path, null); }

		public static Object Load(string path, Type systemTypeInstance)
		{
			string dir = Path.GetDirectoryName(Path.Combine(root, path));
			string file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
			// Any texture or audio-clip path gives a new blank object, even with no file, unlike
			// Unity, which returns null for a missing asset.
			if (systemTypeInstance == typeof(Texture2D) || systemTypeInstance == typeof(Texture)) return new Texture2D { name = Path.GetFileName(path) };
			if (systemTypeInstance == typeof(AudioClip)) return new AudioClip { name = Path.GetFileName(path) };
			if (file == null) return null;
			if (file.EndsWith(".xml") || file.EndsWith(".txt")) return new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(file) };
			// Any file that is not .xml or .txt comes back as an AudioClip, unlike Unity, which
			// loads the asset as its real type.
			return new AudioClip { name = Path.GetFileName(path) };
		}
	}

	public class TextAsset : Object { public string text { get; internal set; } }
	public class Texture : Object { public int width = 64, height = 64; }
	public sealed class Texture2D : Texture { }
	public sealed class AudioClip : Object { public float length = 1f; }
	public class ScriptableObject : Object { }
	public sealed class GUISkin : ScriptableObject { }
	public sealed class Font : Object { public Material material = new Material(); }
	public class Material : Object
	{
		public Color color = Color.white;
		/// <summary>
		/// Does nothing in this stub, unlike Unity, which sets the named texture's offset.
		/// </summary>
		public void SetTextureOffset(string propertyName, Vector2 offset) { }
		public void SetTextureScale(string propertyName, Vector2 scale) { }
	}

	public class YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public struct Resolution { public int width { get; set; } public int height { get; set; } }

	// The player keeps the chosen resolution and quality level between runs, with the PlayerPrefs;
	// they are read at the first use after a start.
	public sealed class Screen
	{
		static int w, h;
		static bool full, loaded;
		public static int width { get { Load(); return w; } }
		public static int height { get { Load(); return h; } }
		public static bool fullScreen { get { Load(); return full; } }
		public static bool showCursor = true;
		/// <summary>
		/// Always the same three sizes, unlike Unity, which lists the monitor's supported
		/// resolutions.
		/// </summary>
		public static Resolution[] resolutions { get { return new[] { R(800, 600), R(1024, 768), R(1280, 800) }; } }
		public static Resolution currentResolution { get { return R(width, height); } }
		static Resolution R(int w, int h) { return new Resolution { width = w, height = h }; }
		internal static void Reset() { loaded = false; }
		static void Load()
		{
			if (loaded) return;
			loaded = true;
			w = PlayerPrefs.GetInt("Screen Width");
			h = PlayerPrefs.GetInt("Screen Height");
			full = PlayerPrefs.GetInt("Screen Fullscreen") == 1;
			if (w <= 0 || h <= 0) { w = 1024; h = 768; }
		}
		public static void SetResolution(int width, int height, bool fullscreen)
		{
			loaded = true;
			w = width; h = height; full = fullscreen;
			PlayerPrefs.SetInt("Screen Width", width);
			PlayerPrefs.SetInt("Screen Height", height);
			PlayerPrefs.SetInt("Screen Fullscreen", fullscreen ? 1 : 0);
		}
	}

	public sealed class QualitySettings : Object
	{
		// Kept as level + 1, so that a missing key (0) means the default level 3.
		public static int GetQualityLevel() { int kept = PlayerPrefs.GetInt("Quality Level"); return kept > 0 ? kept - 1 : 3; }
		public static void SetQualityLevel(int index, bool applyExpensiveChanges) { PlayerPrefs.SetInt("Quality Level", index + 1); }
	}

	public enum KeyCode { Escape = 27 }
	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }
	public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

	public sealed class Input
	{
		public static Vector3 mousePosition { get { return new Vector3(Engine.mouse.x, Screen.height - Engine.mouse.y, 0); } }
		public static bool GetKeyDown(KeyCode key) { return GetKeyDown(key.ToString().ToLowerInvariant()); }
		public static bool GetKeyDown(string name) { return Engine.keysDown.Contains(name); }
		public static bool GetKeyUp(string name) { return Engine.keysUp.Contains(name); }
		/// <summary>
		/// Only button 0 can ever be held here, unlike Unity, which also reports buttons 1 and 2.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && Engine.clickPending; }
	}

	public sealed class AnimationState
	{
		public string name;
		public float length = 1f, time;
		public int layer;
		internal readonly List<KeyValuePair<float, string>> events = new List<KeyValuePair<float, string>>();
		internal AnimationState Copy()
		{
			AnimationState c = new AnimationState { name = name, length = length, time = time, layer = layer };
			c.events.AddRange(events);
			return c;
		}
		public void AddMixingTransform(Transform mix) { }
		public void RemoveMixingTransform(Transform mix) { }
	}

	// Named clips; a clip may carry events (time, message) that are sent to the object as the clip passes them.
	public sealed class Animation : Behaviour, IEnumerable
	{
		public WrapMode wrapMode;
		// For the scene table: the first clip plays when the object first ticks.
		public bool playAutomatically;
		bool ticked;
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		AnimationState playing;

		public AnimationState this[string name] { get { return State(name); } }

		AnimationState State(string name)
		{
			if (!states.TryGetValue(name, out AnimationState s)) states[name] = s = new AnimationState { name = name };
			return s;
		}

		// For the scene table: a clip's length and the events it carries.
		public void AddClip(string name, float length, params (float time, string message)[] events)
		{
			AnimationState s = State(name);
			s.length = length;
			foreach (var e in events) s.events.Add(new KeyValuePair<float, string>(e.time, e.message));
		}

		public bool Play() { return playing != null || states.Count > 0 && Play(states.Keys.First()); }
		/// <summary>
		/// Returns true for any name, creating an empty clip if needed, unlike Unity, which returns
		/// false when the clip does not exist.
		/// </summary>
		public bool Play(string animation) { playing = State(animation); playing.time = 0; return true; }
		/// <summary>
		/// Switches at once with no blend, unlike Unity, which fades between the clips.
		/// </summary>
		public void CrossFade(string animation) { if (playing == null || playing.name != animation) Play(animation); }

		internal override void Tick(float dt)
		{
			if (!ticked && playAutomatically && playing == null) Play();
			ticked = true;
			if (playing == null || dt <= 0) return;
			AnimationState s = playing;
			float from = s.time;
			s.time += dt;
			foreach (var e in s.events.ToArray())
				if (e.Key > from && e.Key <= s.time || from == 0 && e.Key == 0) { Engine.SendMessage(gameObject, e.Value, null); if (playing != s || destroyed) return; }
			if (s.time < s.length) return;
			if (wrapMode == WrapMode.Loop || wrapMode == WrapMode.PingPong) s.time -= s.length;
			else if (wrapMode == WrapMode.ClampForever) s.time = s.length;
			else playing = null;
		}

		// A clone plays its own copies of the clips.
		internal override void Cloned()
		{
			states = states.ToDictionary(p => p.Key, p => p.Value.Copy());
			if (playing != null) playing = states[playing.name];
		}

		public IEnumerator GetEnumerator() { return states.Values.ToList().GetEnumerator(); }
	}

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop;
		float played = -1;
		public bool isPlaying { get { return played >= 0; } }
		public void Play() { played = clip != null ? 0 : -1; }
		public void Stop() { played = -1; }
		/// <summary>
		/// Plays nothing in this stub, unlike Unity, which creates a temporary object that plays
		/// the clip.
		/// </summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { }
		internal override void Tick(float dt)
		{
			if (played < 0) return;
			played += dt;
			if (played >= clip.length) played = loop ? 0 : -1;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
		public Material[] materials { get { return new[] { material }; } }
	}

	public sealed class Light : Behaviour { }
	public class ParticleEmitter : Component { public bool emit; }
	public class Rigidbody : Component { public bool useGravity = true; }
	public sealed class TextMesh : Component { public string text; public Font font = new Font(); }

	// One fixed top-down view: a screen pixel is `scale` world units, centred on the camera's x and z;
	// rays start at the camera's height (it must be above what it shows).
	public sealed class Camera : Behaviour
	{
		public float scale = 0.02f;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.objects.ToArray())
					if (!go.destroyed && !go.isPrefab && go.tag == "MainCamera" && go.activeInHierarchy)
					{
						Camera c = go.GetComponent<Camera>();
						if (c != null && c.enabled) return c;
					}
				return null;
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 p = transform.position;
			// Always a straight-down ray from the camera's height, unlike Unity, which follows the
			// camera's projection and facing.
			return new Ray(new Vector3(p.x + (position.x - Screen.width / 2f) * scale, p.y, p.z + (position.y - Screen.height / 2f) * scale), new Vector3(0, -1, 0));
		}

		// The GUI point (y down) whose click reaches a world position.
		public Vector2 WorldToGuiPoint(Vector3 world)
		{
			Vector3 p = transform.position;
			return new Vector2((world.x - p.x) / scale + Screen.width / 2f, Screen.height - ((world.z - p.z) / scale + Screen.height / 2f));
		}
	}
}
