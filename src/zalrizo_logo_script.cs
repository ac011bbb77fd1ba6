/*
 * Waits 2*timer seconds, asks the main camera to fade out, then loads "2_3d_attack_logo" after
 * another timer seconds. With the default timer of 1, that is 2 s and 3 s.
 */
using System;
using UnityEngine;


[Serializable]
public class zalrizo_logo_script : MonoBehaviour
{
	
	
	public virtual void Start()
	{
		waitigTime = Time.time;
	}
	
	
	public virtual void Update()
	{
		if (waitigTime + (timer * 2) < Time.time && !ready)
		{
			ready = !ready;
			Camera.main.SendMessage("fadeOut");
			waitigTime = Time.time;
		}
		if (waitigTime + timer < Time.time && ready)
		{
			Application.LoadLevel("2_3d_attack_logo");
		}
	}
	
	public float waitigTime;
	
	public float timer;
	
	public bool ready;
	
	public zalrizo_logo_script()
	{
		timer = 1f;
	}
	
	
	public virtual void Main ()
	{
	}
}
