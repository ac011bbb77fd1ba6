/*
 * Copies the shared sfx volume to its audio source every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class menuSoundobjects : MonoBehaviour
{
	
	
	public virtual void Update()
	{
		audio.volume = mind.sfx_volume;
	}
	
	
	public virtual void Main ()
	{
	}
}
