/*
 * Hides the renderer at start, then ANAUS shows it after an seconds and hides it again aus seconds
 * later (one second each by default), a single timed flash.
 */
using System;
using UnityEngine;



[Serializable]
public class RendererOnOff : MonoBehaviour
{
	
	
	public virtual void Start()
	{
		renderer.enabled = false;
		StartCoroutine_Auto(ANAUS());
	}
	
	
	public virtual void Update()
	{
		
	}
	
	
	public virtual System.Collections.IEnumerator ANAUS()
	{
		yield return new WaitForSeconds(an);
		renderer.enabled = true;
		yield return new WaitForSeconds(aus);
		renderer.enabled = false;
	}
	
	public float an;
	
	public float aus;
	
	public RendererOnOff()
	{
		an = 1f;
		aus = 1f;
	}
	
	
	public virtual void Main ()
	{
	}
}
