/*
 * Creates a numbered waypoint from shared flags in mind. Awake tags it "way" plus its number and
 * picks a turn: ±30°, ±60° when doubled, or 180° when wayback is set. When move_waypoint is set,
 * it rotates by that turn, moves waypoint_dist forward and clears the flags. Update destroys the
 * waypoint once mind flags it for destruction.
 */
using System;
using UnityEngine;

[Serializable]
public class monsterwaypoint_script : MonoBehaviour
{
	public int number;

	public float mydirection;

	public Type rotati;

	public monsterwaypoint_script()
	{
		rotati = typeof(float);
	}

	public virtual void Awake()
	{
		number = mind.waypointnumber;
		transform.tag = "way" + number;
		// Left turns are negative and right turns positive; waydouble doubles the angle.
		if (mind.wayleft)
		{
			mydirection = -30f;
			if (mind.waydouble)
			{
				mydirection = -60f;
			}
		}
		else
		{
			mydirection = 30f;
			if (mind.waydouble)
			{
				mydirection = 60f;
			}
		}
		// A back turn overrides left or right, and its flag is consumed here.
		if (mind.wayback)
		{
			mydirection = 180;
			mind.wayback = false;
		}
		if (!mind.move_waypoint || mind.waypointnumber != number)
		{
			return;
		}
		float val = transform.localEulerAngles.y + mydirection;
		Vector3 localEulerAngles = transform.localEulerAngles;
		localEulerAngles.y = val;
		transform.localEulerAngles = localEulerAngles;
		// Translate moves along the local z axis, which was just rotated, so the waypoint moves in
		// the new direction.
		transform.Translate(0, 0, mind.waypoint_dist);
		print(transform.position);
		mind.move_waypoint = false;
		mind.waypointset = false;
		mind.waydouble = false;
	}

	public virtual void Update()
	{
		if (mind.destroy_waypoint && mind.waypointnumber == number)
		{
			UnityEngine.Object.Destroy(gameObject);
			mind.move_waypoint = false;
			mind.destroy_waypoint = false;
			mind.waypointset = false;
			mind.waydouble = false;
		}
	}
}
