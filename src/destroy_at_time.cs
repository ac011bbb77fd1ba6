/*
 * Main waits killTime seconds (5 by default) and then destroys this game object; Update does
 * nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class destroy_at_time : MonoBehaviour
{
	
	
	public virtual void Update()
	{
		
	}
	
	public virtual System.Collections.IEnumerator Main()
	{
		yield return new WaitForSeconds(killTime);
		UnityEngine.Object.Destroy(gameObject);
	}
	public float killTime;
	
	public destroy_at_time()
	{
		killTime = 5f;
	}
}
