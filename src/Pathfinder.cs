using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Finds the shortest chain of linked waypoints (by distance) from start to target.
/// </summary>
public class Pathfinder
{
	/// <summary>
	/// The waypoints from start to target, both included; empty when there is no path.
	/// </summary>
	public static UnityScript.Lang.Array GetPath(Waypoint start, Waypoint target)
	{
		UnityScript.Lang.Array path = new UnityScript.Lang.Array();
		if (start == null || target == null)
		{
			return path;
		}
		Dictionary<Waypoint, float> cost = new Dictionary<Waypoint, float>();
		Dictionary<Waypoint, Waypoint> cameFrom = new Dictionary<Waypoint, Waypoint>();
		List<Waypoint> open = new List<Waypoint>();
		cost[start] = 0;
		open.Add(start);
		while (open.Count > 0)
		{
			Waypoint current = open[0];
			foreach (Waypoint w in open)
			{
				if (cost[w] < cost[current])
				{
					current = w;
				}
			}
			open.Remove(current);
			if (current == target)
			{
				break;
			}
			foreach (Waypoint next in current.links)
			{
				if (next == null)
				{
					continue;
				}
				float c = cost[current] + Vector3.Distance(current.transform.position, next.transform.position);
				if (!cost.ContainsKey(next) || c < cost[next])
				{
					cost[next] = c;
					cameFrom[next] = current;
					open.Add(next);
				}
			}
		}
		if (!cost.ContainsKey(target))
		{
			return path;
		}
		List<Waypoint> chain = new List<Waypoint>();
		for (Waypoint w = target; w != start; w = cameFrom[w])
		{
			chain.Insert(0, w);
		}
		chain.Insert(0, start);
		foreach (Waypoint w in chain)
		{
			path.Push(w);
		}
		return path;
	}
}
