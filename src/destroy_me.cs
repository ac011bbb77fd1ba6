/*
 * Destroys this game object on the first frame mind.ALLDIE is set.
 */
using System;
using UnityEngine;


[Serializable]
public class destroy_me : MonoBehaviour
{
	
	
	public virtual void Update()
	{
		if (mind.ALLDIE)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}
	
	
	public virtual void Main ()
	{
	}
}
