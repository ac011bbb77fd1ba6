/*
 * Each frame, turns this object to face the position of the object tagged MainCamera.
 */
using System;
using UnityEngine;

[Serializable]
public class monsterindicator_lookAt_script : MonoBehaviour
{
	public monsterindicator_lookAt_script()
	{
	}

	public virtual void Awake()
	{
	}

	public virtual void Update()
	{
		GameObject gameObject = GameObject.FindWithTag("MainCamera");
		transform.LookAt(gameObject.transform.position);
	}
}
