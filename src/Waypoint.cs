using System;
using UnityEngine;

/// <summary>
/// One node of a room's waypoint graph: the hero detours through these when the straight path is
/// blocked. The linked waypoints are set in the scene.
/// </summary>
[Serializable]
public class Waypoint : MonoBehaviour
{
	public Waypoint[] links = new Waypoint[0];

	/// <summary>
	/// While the hero detours, the waypoint nearest the point he set out from becomes the path's
	/// start and the one nearest his target its end; Player_script.WaypointRay resets both
	/// distances to 100 on each new click.
	/// </summary>
	public virtual void Update()
	{
		if (!mind.atPlayerWaypoint)
		{
			return;
		}
		float start = Vector3.Distance(transform.position, mind.waypointstart);
		if (start < mind.startwaypointDistance)
		{
			mind.startwaypointDistance = start;
			Player_script.startWaypoint = this;
		}
		float target = Vector3.Distance(transform.position, mind.targetcircle);
		if (target < mind.targetwaypointDistance)
		{
			mind.targetwaypointDistance = target;
			Player_script.targetWaypoint = this;
		}
	}
}
