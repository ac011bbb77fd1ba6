/*
 * Plays combat music on a persistent object until mind.ALLDIE destroys it, except during the
 * hunting and map quests. haveIt records that combat music is running and haveIt2 that it is
 * ducked, so each transition fires only once. Music starts when combatMode turns on and is ducked
 * while music_isSilent holds. When combat ends it fades out and then stops.
 */
using System;
using UnityEngine;



[Serializable]
public class combatgamemusic : MonoBehaviour
{
	
	
	public virtual void Awake()
	{
		UnityEngine.Object.DontDestroyOnLoad(transform.gameObject);
	}
	
	
	public virtual void Start()
	{
		musicVolume = mind.music_volume;
	}
	
	
	public virtual void Update()
	{
		if (mind.change_audio)
		{
			musicVolume = mind.music_volume;
		}
		if (mind.ALLDIE)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		if (mind.playerActiveQuest != "Hunting1" && mind.playerActiveQuest != "Hunting2" && mind.playerActiveQuest != "Hunting3" && mind.playerActiveQuest != "Map")
		{
			if (!mind.combatMode && !haveIt)
			{
				audio.volume = 0;
			}
			if (mind.combatMode && !haveIt)
			{
				audio.Play();
				audio.volume = musicVolume;
				haveIt = !haveIt;
			}
			if (mind.music_isSilent && mind.combatMode && !haveIt2 && mind.playerActiveQuest != "Tutorial")
			{
				// For example, musicVolume 0.8 and musicSilentFactor 0.5 give 0.4.
				audio.volume = musicVolume * musicSilentFactor;
				haveIt2 = !haveIt2;
			}
			if (!mind.music_isSilent && haveIt2 && mind.playerActiveQuest != "Tutorial")
			{
				iTween.AudioTo(gameObject, iTween.Hash(new object[]
				{
					"volume",
					musicVolume,
					"time",
					0.5f
				}));
				haveIt2 = !haveIt2;
			}
			if (!mind.combatMode && haveIt)
			{
				// SoundOff runs when the 0.5 s fade reaches zero, so the clip stops only once it
				// is silent.
				iTween.AudioTo(gameObject, iTween.Hash(new object[]
				{
					"volume",
					0f,
					"time",
					0.5f,
					"oncomplete",
					"SoundOff"
				}));
				haveIt = !haveIt;
			}
		}
	}
	
	
	public virtual void SoundOff()
	{
		audio.Stop();
	}
	
	public bool haveIt;
	
	public bool haveIt2;
	
	public float musicVolume;
	
	public float musicSilentFactor;
	
	
	public virtual void Main ()
	{
	}
}
