/*
 * Plays its audio at the shared music volume and follows changes to it until a scene change
 * begins. It then fades to silence over one second, once.
 */
using System;
using UnityEngine;


[Serializable]
public class menuMusicobjects : MonoBehaviour
{
	
	
	public virtual void Start()
	{
		audio.volume = mind.music_volume;
		audio.Play();
	}
	
	
	public virtual void Update()
	{
		if (!mind.changeScene)
		{
			audio.volume = mind.music_volume;
		}
		if (mind.changeScene && !haveIt)
		{
			iTween.AudioTo(gameObject, iTween.Hash(new object[]
			{
				"volume",
				0,
				"time",
				1f
			}));
			haveIt = !haveIt;
		}
	}
	
	public bool haveIt;
	
	
	public virtual void Main ()
	{
	}
}
