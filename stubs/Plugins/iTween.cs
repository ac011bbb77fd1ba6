// Stand-in for the iTween plug-in: Hash and the tweens the scripts start, each run by an iTween component on game time (linear for every ease type), with onupdate and oncomplete called by name on the target's scripts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInOutSine, spring, easeOutElastic }
	public enum LoopType { none, loop, pingPong }
	public enum NamedValueColor { _Color, _Tint }

	static readonly List<iTween> live = new List<iTween>();

	Hashtable args;
	string kind;
	Func<iTween, Action<float>> begin;
	Action<float> apply;
	float time, delay, waited, elapsed;
	LoopType loop;
	bool reverse, dead;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable(StringComparer.OrdinalIgnoreCase);
		if (args.Length % 2 != 0) Engine.Out.WriteLine("Tween Error: Hash requires an even number of arguments!");
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	public static void ValueTo(GameObject target, Hashtable args)
	{
		Launch(target, args, "value", tw =>
		{
			float a = F(tw.args["from"]), b = F(tw.args["to"]);
			return p => tw.TweenCallback("onupdate", a + (b - a) * p);
		});
	}

	public static void AudioTo(GameObject target, Hashtable args)
	{
		Launch(target, args, "audio.to", tw =>
		{
			AudioSource s = tw.GetComponent<AudioSource>();
			if (s == null) { Engine.Out.WriteLine("iTween Error: AudioTo requires an AudioSource (" + tw.name + ")"); return null; }
			float a = s.volume, b = tw.args.ContainsKey("volume") ? F(tw.args["volume"]) : a;
			return p => s.volume = a + (b - a) * p;
		});
	}

	public static void ColorTo(GameObject target, Hashtable args) { Launch(target, args, "color.to", tw => ColorTween(tw, null)); }

	// Sets the given colour now and tweens back to the colour each renderer had.
	public static void ColorFrom(GameObject target, Hashtable args)
	{
		Hashtable copy = Clean(args);
		List<Renderer> renderers = Renderers(target.transform, new List<Renderer>());
		Color[] original = renderers.Select(r => r.material.color).ToArray();
		foreach (Renderer r in renderers) r.material.color = With(r.material.color, copy);
		copy["from"] = true;
		Launch(target, copy, "color.to", tw => ColorTween(tw, original));
	}

	static Action<float> ColorTween(iTween tw, Color[] targets)
	{
		Renderer[] renderers = Renderers(tw.transform, new List<Renderer>()).ToArray();
		Color[] a = renderers.Select(r => r.material.color).ToArray();
		Color[] b = targets != null && targets.Length == a.Length ? targets : a.Select(c => With(c, tw.args)).ToArray();
		return p =>
		{
			for (int i = 0; i < renderers.Length; i++)
				renderers[i].material.color = new Color(a[i].r + (b[i].r - a[i].r) * p, a[i].g + (b[i].g - a[i].g) * p, a[i].b + (b[i].b - a[i].b) * p, a[i].a + (b[i].a - a[i].a) * p);
		};
	}

	// The target's renderer, if it has one.
	static List<Renderer> Renderers(Transform t, List<Renderer> list)
	{
		Renderer r = t.GetComponent<Renderer>();
		if (r != null) list.Add(r);
		return list;
	}

	static Color With(Color c, Hashtable h)
	{
		return new Color(h.ContainsKey("r") ? F(h["r"]) : c.r, h.ContainsKey("g") ? F(h["g"]) : c.g, h.ContainsKey("b") ? F(h["b"]) : c.b, h.ContainsKey("a") ? F(h["a"]) : c.a);
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, args, "move.to", tw =>
		{
			Transform t = tw.transform;
			Vector3 a = t.position, b = Vec(tw.args, "position", a);
			return p => t.position = a + (b - a) * p;
		});
	}

	// Puts the object at the given position now and moves it back to where it was.
	public static void MoveFrom(GameObject target, Hashtable args)
	{
		Hashtable copy = Clean(args);
		Vector3 original = target.transform.position;
		target.transform.position = Vec(copy, "position", original);
		copy["position"] = original;
		MoveTo(target, copy);
	}

	// Moves by x, y, z in the object's own axes.
	public static void MoveAdd(GameObject target, Hashtable args)
	{
		Launch(target, args, "move.add", tw =>
		{
			Vector3 amount = Vec(tw.args, "amount", Vector3.zero), last = Vector3.zero;
			return p => { Vector3 v = amount * p; tw.transform.Translate(v - last); last = v; };
		});
	}

	// Turns to the world angles x, y, z (degrees) the short way round.
	public static void RotateTo(GameObject target, Hashtable args)
	{
		Launch(target, args, "rotate.to", tw =>
		{
			Transform t = tw.transform;
			Vector3 a = t.rotation.eulerAngles, b = Vec(tw.args, "rotation", a);
			b = new Vector3(a.x + Wrap(b.x - a.x), a.y + Wrap(b.y - a.y), a.z + Wrap(b.z - a.z));
			return p => { Vector3 v = a + (b - a) * p; t.rotation = Quaternion.Euler(v.x, v.y, v.z); };
		});
	}

	// Turns by x, y, z degrees about the object's own axes.
	public static void RotateAdd(GameObject target, Hashtable args) { Launch(target, args, "rotate.add", tw => Turn(tw, 1f)); }

	// Like RotateAdd, but x, y, z count full turns.
	public static void RotateBy(GameObject target, Hashtable args) { Launch(target, args, "rotate.by", tw => Turn(tw, 360f)); }

	static Action<float> Turn(iTween tw, float unit)
	{
		Vector3 amount = Vec(tw.args, "amount", Vector3.zero) * unit, last = Vector3.zero;
		return p =>
		{
			Vector3 v = amount * p, d = v - last;
			tw.transform.localRotation = tw.transform.localRotation * Quaternion.Euler(d.x, d.y, d.z);
			last = v;
		};
	}

	static float Wrap(float d)
	{
		d %= 360f;
		return d > 180f ? d - 360f : d < -180f ? d + 360f : d;
	}

	// Keys are compared ignoring case, as the plug-in does.
	static Hashtable Clean(Hashtable args) { return new Hashtable(args, StringComparer.OrdinalIgnoreCase); }

	static Vector3 Vec(Hashtable h, string key, Vector3 v)
	{
		if (h[key] is Vector3 whole) return whole;
		if (h.ContainsKey("x")) v.x = F(h["x"]);
		if (h.ContainsKey("y")) v.y = F(h["y"]);
		if (h.ContainsKey("z")) v.z = F(h["z"]);
		return v;
	}

	static float F(object o) { return Convert.ToSingle(o, CultureInfo.InvariantCulture); }

	// Adds the component that runs one tween; "time" (default 1 s), "delay", "looptype".
	static void Launch(GameObject target, Hashtable args, string kind, Func<iTween, Action<float>> begin)
	{
		if (target == null) return;
		live.RemoveAll(t => t == null || t.gameObject == null || t.dead);
		args = Clean(args);
		iTween tw = target.AddComponent<iTween>();
		tw.args = args;
		tw.kind = kind;
		tw.begin = begin;
		tw.time = args.ContainsKey("time") ? F(args["time"]) : 1f;
		tw.delay = args.ContainsKey("delay") ? F(args["delay"]) : 0f;
		object l = args["looptype"];
		tw.loop = l is LoopType lt ? lt : l is string s ? (LoopType)Enum.Parse(typeof(LoopType), s, true) : LoopType.none;
		live.Add(tw);
	}

	// Runs on game time, so a tween stands still while Time.timeScale is 0.
	void Update()
	{
		if (dead) return;
		float dt = Time.deltaTime;
		if (waited < delay)
		{
			waited += dt;
			if (waited < delay) return;
			dt = waited - delay;
		}
		if (apply == null && !TweenBegin()) return;
		elapsed += dt;
		float p = time > 0 ? Mathf.Clamp01(elapsed / time) : 1f;
		apply(reverse ? 1f - p : p);
		if (p < 1f || dead) return;
		if (loop == LoopType.none)
		{
			TweenStop();
			TweenCallback("oncomplete", args["oncompleteparams"]);
			return;
		}
		// A loop jumps back to the start, a ping-pong turns round; each round waits the delay again.
		elapsed = 0;
		waited = 0;
		if (loop == LoopType.loop) apply(0f);
		else reverse = !reverse;
	}

	// When a tween starts, an older running tween of the same kind on the object stops, unless the
	// two are the same call, in which case the new one is dropped (so a call repeated every frame
	// lets the first one finish). Value tweens never conflict.
	bool TweenBegin()
	{
		if (begin == null) { TweenStop(); return false; }
		if (kind != "value")
		{
			foreach (iTween other in live.ToArray())
			{
				if (other == this || other == null || other.dead || other.apply == null || other.kind != kind || other.gameObject != gameObject) continue;
				if (Same(other.args, args)) { TweenStop(); return false; }
				other.TweenStop();
			}
		}
		apply = begin(this);
		if (apply == null) { TweenStop(); return false; }
		return true;
	}

	static bool Same(Hashtable x, Hashtable y)
	{
		if (x.Count != y.Count) return false;
		foreach (DictionaryEntry e in x)
		{
			if (!y.ContainsKey(e.Key)) return false;
			object a = e.Value, b = y[e.Key];
			bool equal = a is IConvertible && b is IConvertible && !(a is string) && !(b is string) && !(a is Enum) && !(b is Enum) ? F(a) == F(b) : Equals(a, b);
			if (!equal) return false;
		}
		return true;
	}

	void TweenStop()
	{
		dead = true;
		enabled = false;
		live.Remove(this);
		Destroy(this);
	}

	// Sends the method named by args[key] to the target (or args[key + "target"]) with the value; no receiver is not an error.
	void TweenCallback(string key, object value)
	{
		string method = args[key] as string;
		GameObject target = args[key + "target"] as GameObject ?? gameObject;
		if (method != null && target != null) target.SendMessage(method, value, SendMessageOptions.DontRequireReceiver);
	}
}
