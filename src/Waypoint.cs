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
}
