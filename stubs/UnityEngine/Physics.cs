// Stand-in for UnityEngine's physics, plain: each collider is a sphere (or an axis-aligned box) at
// its transform; rays and sphere casts test those shapes; triggers and collisions are sent when
// shapes start, go on and stop overlapping. There is no simulation (no gravity, no forces).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Collider holds the shape data that Physics reads: Center adds the offset to the transform
	/// position, and Half is zero except for a box. Physics gathers enabled colliders on active
	/// scene objects and compares this step's touching pairs with the last step's.
	/// </summary>
	public class Collider : Component
	{
		public bool isTrigger;
		public bool enabled = true;
		public float radius = 0.5f;
		public Vector3 center;
		internal Vector3 Center { get { return transform.position + center; } }
		internal virtual Vector3 Half { get { return Vector3.zero; } }

		public bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			float d = Physics.Cast(this, ray.origin, ray.direction, 0);
			if (d < 0 || d > distance) return false;
			hitInfo = new RaycastHit { collider = this, distance = d, point = ray.GetPoint(d) };
			return true;
		}
	}

	public class SphereCollider : Collider { }

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		internal override Vector3 Half
		{
			get { Vector3 s = transform.lossyScale; return new Vector3(size.x * s.x / 2, size.y * s.y / 2, size.z * s.z / 2); }
		}
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Vector3 point { get; internal set; }
		public float distance { get; internal set; }
	}

	public class Collision
	{
		public GameObject gameObject { get; internal set; }
	}

	public class ControllerColliderHit { }

	public class Physics
	{
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		static IEnumerable<Collider> All()
		{
			return Engine.SceneObjects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Collider>()).Where(c => c.enabled && !c.destroyed).ToArray();
		}

		// Distance along the ray at which a sphere of the given radius first touches the collider; -1 for none.
		internal static float Cast(Collider c, Vector3 origin, Vector3 dir, float radius)
		{
			dir = dir.normalized;
			Vector3 h = c.Half;
			if (c is BoxCollider)
			{
				Vector3 lo = c.Center - h - new Vector3(radius, radius, radius), hi = c.Center + h + new Vector3(radius, radius, radius);
				float tmin = 0, tmax = float.MaxValue;
				float[] o = { origin.x, origin.y, origin.z }, d = { dir.x, dir.y, dir.z }, l = { lo.x, lo.y, lo.z }, u = { hi.x, hi.y, hi.z };
				for (int i = 0; i < 3; i++)
				{
					if (Math.Abs(d[i]) < 1e-8f) { if (o[i] < l[i] || o[i] > u[i]) return -1; continue; }
					float t1 = (l[i] - o[i]) / d[i], t2 = (u[i] - o[i]) / d[i];
					tmin = Math.Max(tmin, Math.Min(t1, t2)); tmax = Math.Min(tmax, Math.Max(t1, t2));
				}
				return tmin <= tmax ? tmin : -1;
			}
			// The sphere scales by the larger of the x and z scales only, while Unity takes the
			// largest of all three axes.
			float r = c.radius * Math.Max(c.transform.lossyScale.x, c.transform.lossyScale.z) + radius;
			Vector3 m = origin - c.Center;
			float b = Vector3.Dot(m, dir), cc = Vector3.Dot(m, m) - r * r;
			if (cc <= 0) return 0;
			if (b > 0) return -1;
			float disc = b * b - cc;
			return disc < 0 ? -1 : -b - (float)Math.Sqrt(disc);
		}

		static RaycastHit[] Hits(Vector3 origin, float radius, Vector3 direction, float distance, bool triggers)
		{
			var hits = new List<RaycastHit>();
			Ray ray = new Ray(origin, direction);
			foreach (Collider c in All())
			{
				if (c.isTrigger && !triggers || c.gameObject.layer == 2) continue;
				// A cast that starts inside a collider does not see it (d is 0 then).
				float d = Cast(c, origin, direction, radius);
				if (d > 0 && d <= distance) hits.Add(new RaycastHit { collider = c, distance = d, point = ray.GetPoint(d) });
			}
			return hits.OrderBy(h => h.distance).ToArray();
		}

		/// <summary>
		/// Triggers are skipped here, unlike Unity, whose default query hits them.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) { return Raycast(new Ray(origin, direction), out hitInfo, float.MaxValue, false); }

		internal static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, bool triggers)
		{
			RaycastHit[] hits = Hits(ray.origin, 0, ray.direction, distance, triggers);
			hitInfo = hits.FirstOrDefault();
			return hits.Length > 0;
		}

		public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			RaycastHit[] hits = Hits(origin, radius, direction, distance, true);
			hitInfo = hits.FirstOrDefault();
			return hits.Length > 0;
		}

		public static RaycastHit[] SphereCastAll(Vector3 origin, float radius, Vector3 direction, float distance) { return Hits(origin, radius, direction, distance, true); }

		static bool Overlap(Collider a, Collider b)
		{
			if (a is BoxCollider || b is BoxCollider)
			{
				Collider box = a is BoxCollider ? a : b, other = box == a ? b : a;
				Vector3 h = box.Half, oh = other.Half, d = other.Center - box.Center;
				float r = other is BoxCollider ? 0 : other.radius * Math.Max(other.transform.lossyScale.x, other.transform.lossyScale.z);
				return Math.Abs(d.x) <= h.x + oh.x + r && Math.Abs(d.y) <= h.y + oh.y + r && Math.Abs(d.z) <= h.z + oh.z + r;
			}
			float ra = a.radius * Math.Max(a.transform.lossyScale.x, a.transform.lossyScale.z), rb = b.radius * Math.Max(b.transform.lossyScale.x, b.transform.lossyScale.z);
			return Vector3.Distance(a.Center, b.Center) <= ra + rb;
		}

		// One physics step: OnTriggerEnter/Stay/Exit between overlapping colliders when one is a trigger,
		// OnCollisionEnter when two solid ones meet and one has a Rigidbody.
		internal static void Step()
		{
			Collider[] all = All().ToArray();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < all.Length; i++)
				for (int j = i + 1; j < all.Length; j++)
				{
					Collider a = all[i], b = all[j];
					if (a.gameObject == b.gameObject || !Overlap(a, b)) continue;
					now.Add((a, b));
					bool trigger = a.isTrigger || b.isTrigger;
					bool was = touching.Contains((a, b));
					// No Rigidbody is needed for trigger messages here, whereas Unity sends them
					// only when one side has one.
					if (trigger)
					{
						string m = was ? "OnTriggerStay" : "OnTriggerEnter";
						Engine.SendTrigger(a.gameObject, m, b);
						Engine.SendTrigger(b.gameObject, m, a);
					}
					else if (!was && (a.rigidbody != null || b.rigidbody != null))
					{
						// Only Enter is sent for solid contacts, while Unity also sends
						// OnCollisionStay and OnCollisionExit.
						Engine.SendTrigger(a.gameObject, "OnCollisionEnter", new Collision { gameObject = b.gameObject });
						Engine.SendTrigger(b.gameObject, "OnCollisionEnter", new Collision { gameObject = a.gameObject });
					}
				}
			foreach (var pair in touching)
			{
				if (now.Contains(pair)) continue;
				Collider a = pair.Item1, b = pair.Item2;
				if (!(a.isTrigger || b.isTrigger)) continue;
				if (!a.destroyed) Engine.SendTrigger(a.gameObject, "OnTriggerExit", b);
				if (!b.destroyed) Engine.SendTrigger(b.gameObject, "OnTriggerExit", a);
			}
			touching.Clear();
			touching.UnionWith(now);
		}
	}
}
