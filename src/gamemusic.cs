/*
 * Persistent background music that picks a clip from the active quest and sets its volume from the
 * shared silence and combat flags. Playback restarts whenever the clip changes or stops. haveIt
 * tracks the ducked state and haveIt2 tracks muting by combat, so each fade runs once per
 * transition. On a scene change to Town, or when the last quest is "nix", it fades out and MachAus
 * stops playback.
 */
using System;
using UnityEngine;



[Serializable]
public class gamemusic : MonoBehaviour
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
			audio.Stop();
			UnityEngine.Object.Destroy(gameObject);
		}
		// Fades to silence over 0.3 s; MachAus then stops the source and clears wechsel.
		if (mind.changeScene && (mind.playerActiveQuest == "Town" || mind.playerLastQuest == "nix"))
		{
			wechsel = true;
			iTween.AudioTo(gameObject, iTween.Hash(new object[]
			{
				"volume",
				0f,
				"time",
				0.3f,
				"oncomplete",
				"MachAus"
			}));
		}
		// A clip is chosen only while no scene change is pending, and unlisted quests keep the
		// previous clip.
		if (!mind.changeScene)
		{
			if (mind.playerActiveQuest == "Town")
			{
				sound = MapSound;
			}
			if (mind.playerActiveQuest == "Rat_Problem" || mind.playerActiveQuest == "Tutorial")
			{
				sound = RatSound;
			}
			if (mind.playerActiveQuest == "FamilyCrypt")
			{
				sound = FamilySound;
			}
			if (mind.playerActiveQuest == "Goblins")
			{
				sound = GoblinSound;
			}
			if (mind.playerActiveQuest == "Mushrooms")
			{
				sound = MushroomSound;
			}
		}
		if (!mind.music_isSilent && !haveIt)
		{
			audio.volume = musicVolume;
		}
		if (mind.music_isSilent && !haveIt)
		{
			// Tutorial keeps its volume when ducked, but haveIt still flips so the restore branch
			// below pairs with it.
			if (mind.playerActiveQuest != "Tutorial")
			{
				audio.volume = musicVolume * musicSilentFactor;
			}
			haveIt = !haveIt;
		}
		if (!mind.music_isSilent && haveIt)
		{
			if (mind.playerActiveQuest != "Tutorial")
			{
				iTween.AudioTo(gameObject, iTween.Hash(new object[]
				{
					"volume",
					musicVolume,
					"time",
					0.5f
				}));
			}
			haveIt = !haveIt;
		}
		// Combat mutes the track every frame; the first frame after combat fades back to
		// musicVolume over 0.5 s and clears music_isOff.
		if (mind.combatMode)
		{
			audio.volume = 0;
			haveIt2 = true;
		}
		if (!mind.combatMode && haveIt2)
		{
			iTween.AudioTo(gameObject, iTween.Hash(new object[]
			{
				"volume",
				musicVolume,
				"time",
				0.5f
			}));
			haveIt2 = !haveIt2;
			mind.music_isOff = false;
		}
		if (!audio.isPlaying || sound != oldSound)
		{
			// The hunting quests leave this track as it is, so no clip is assigned or restarted
			// there.
			if (mind.playerActiveQuest != "Hunting1" && mind.playerActiveQuest != "Hunting2" && mind.playerActiveQuest != "Hunting3")
			{
				audio.clip = sound;
				oldSound = sound;
				// isPlaying stays false until the delayed Play, so only one Momentchen is started
				// during that 0.3 s.
				if (!momentchenLaeuft)
				{
					momentchenLaeuft = true;
					StartCoroutine_Auto(Momentchen());
				}
			}
		}
	}
	
	
	public virtual void MachAus()
	{
		audio.Stop();
		wechsel = false;
	}
	
	
	/// <summary>
	/// Delays Play by 0.3 s, then clears momentchenLaeuft so the next restart can be scheduled.
	/// </summary>
	public virtual System.Collections.IEnumerator Momentchen()
	{
		yield return new WaitForSeconds(0.3f);
		audio.Play();
		momentchenLaeuft = false;
	}
	
	private AudioClip sound;
	
	public AudioClip RatSound;
	
	public AudioClip FamilySound;
	
	public AudioClip GoblinSound;
	
	public AudioClip MapSound;
	
	public AudioClip MushroomSound;
	
	public bool haveIt;
	
	public bool haveIt2;
	
	public float musicVolume;
	
	public float musicSilentFactor;
	
	public float musicOffFactor;
	
	public bool wechsel;
	
	private AudioClip oldSound;
	
	private bool momentchenLaeuft;
	
	
	public virtual void Main ()
	{
	}
}
