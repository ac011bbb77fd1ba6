/*
 * Declares a serializable MonoBehaviour whose per-frame Update hook does nothing.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using Attribute = System.Attribute;

[Serializable]
public class NearestWaypointTarget : MonoBehaviour
{
	public virtual void Update ()
	{
	
	}
}
