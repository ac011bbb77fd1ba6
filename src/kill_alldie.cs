/*
 * Clears mind.ALLDIE when this object wakes, so objects checking that flag stop destroying
 * themselves.
 */
using System;
using UnityEngine;



[Serializable]
public class kill_alldie : MonoBehaviour
{
	
	
	public virtual void Awake()
	{
		mind.ALLDIE = false;
	}
	
	
	public virtual void Main ()
	{
	}
}
