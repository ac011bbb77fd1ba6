/*
 * Plays one goblin's animation clips and sounds, driven by shared static flags in mind. Update
 * keeps the AudioSource volume matched to mind.sfx_volume. It also plays the block sound, and once
 * per hit the hit pose with a random hit clip, but only while mind.enemyNumber equals myNumber.
 * CombatIdle re-arms that hit reaction. AnimationEnd and HitNow report back through
 * mind.monsteranimationEnd and mind.monsterToWarrior.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class goblin_animations : MonoBehaviour
{
	/// <summary>
	/// Compared with mind.enemyNumber each frame; only the goblin whose number matches reacts to
	/// the block and hit flags. SetNumber assigns it.
	/// </summary>
	public int myNumber;

	public int animType;

	public AudioClip attack1_sound;

	public AudioClip attack2_sound;

	public AudioClip block1_sound;

	public AudioClip block2_sound;

	public AudioClip hit1_sound;

	public AudioClip hit2_sound;

	public AudioClip hit3_sound;

	public AudioClip hit4_sound;

	public AudioClip hit5_sound;

	public AudioClip die1_sound;

	public AudioClip die2_sound;

	public AudioClip die3_sound;

	public AudioClip die_fall_sound;

	public AudioClip walk1_sound;

	public AudioClip idle1_sound;

	public AudioClip idle2_sound;

	public AudioClip idle3_sound;

	public AudioClip idle4_sound;

	public AudioClip idle5_sound;

	private AudioClip sound;

	public float sampleVolume;

	private AudioClip walk_sound;

	private AudioClip die_sound;

	private AudioClip block_sound;

	private AudioClip attack_sound;

	private float timer;

	private bool wait;

	/// <summary>
	/// Latch set when a hit sound starts. While it is set the hit branch is skipped, even though
	/// mind.monster_was_hit_sound is still true, so the hit sound does not restart every frame.
	/// </summary>
	private object playSound;

	private int rand;

	public goblin_animations()
	{
		sampleVolume = 1f;
	}

	public virtual void Start()
	{
		// The shared setting replaces the constructor's default volume of 1.
		sampleVolume = mind.sfx_volume;
		audio.volume = sampleVolume;
		animation.Play("goblin_idle");
		animation.wrapMode = WrapMode.Loop;
	}

	public virtual void Update()
	{
		// Read again whenever mind.change_audio is set; this class never clears that flag.
		if (mind.change_audio)
		{
			sampleVolume = mind.sfx_volume;
			audio.volume = sampleVolume;
		}
		if (mind.monster_has_blocked && !mind.monster_dies && mind.enemyNumber == myNumber && mind.warriorToMonster)
		{
			if (audio.isPlaying)
			{
				audio.Stop();
			}
			audio.clip = block1_sound;
			audio.Play();
		}
		// Runs once per hit, because playSound is set below and only CombatIdle or WaitALittleBit
		// clears it.
		if (mind.monster_was_hit_sound && !mind.monster_dies && mind.enemyNumber == myNumber && !RuntimeServices.ToBool(playSound))
		{
			Hit();
			playSound = true;
			// Integer Random.Range excludes its upper bound, so rand is 1, 2 or 3 and one of hit1
			// to hit3 is chosen.
			rand = UnityEngine.Random.Range(1, 4);
			if (rand == 1)
			{
				sound = hit1_sound;
			}
			if (rand == 2)
			{
				sound = hit2_sound;
			}
			if (rand == 3)
			{
				sound = hit3_sound;
			}
			if (rand == 4)
			{
				sound = hit4_sound;
			}
			if (rand == 5)
			{
				sound = hit5_sound;
			}
			// Stopping first lets the new clip replace whatever this AudioSource was playing.
			if (audio.isPlaying)
			{
				audio.Stop();
			}
			audio.clip = sound;
			audio.Play();
		}
	}

	/// <summary>
	/// Coroutine that reopens the hit-sound latch after half a second.
	/// </summary>
	public virtual System.Collections.IEnumerator WaitALittleBit()
	{
		yield return new WaitForSeconds(0.5f);
		playSound = false;
	}

	public virtual void Idle()
	{
		animation.CrossFade("goblin_idle");
		animation.wrapMode = WrapMode.Loop;
	}

	public virtual void CombatIdle()
	{
		// Clearing both the shared hit flag and the latch lets Update react to the next hit.
		mind.monster_was_hit_sound = false;
		playSound = false;
		animation.CrossFade("goblin_combat_idle");
		animation.wrapMode = WrapMode.Loop;
	}

	public virtual void Walk()
	{
		animation.CrossFade("goblin_walk");
		animation.wrapMode = WrapMode.Loop;
	}

	public virtual void Attack()
	{
		animation.Play("goblin_attack_fast");
		animation.wrapMode = WrapMode.Loop;
	}

	public virtual void Die()
	{
		animation.CrossFade("goblin_die");
		// ClampForever holds the last frame of the death clip instead of looping it.
		animation.wrapMode = WrapMode.ClampForever;
	}

	public virtual void Hit()
	{
		animation.CrossFade("goblin_hit");
		animation.wrapMode = WrapMode.Loop;
	}

	public virtual void IdleSound()
	{
		// Range(1, 6) yields 1 to 5, so any of the five idle clips can be chosen.
		rand = UnityEngine.Random.Range(1, 6);
		if (rand == 1)
		{
			sound = idle1_sound;
		}
		if (rand == 2)
		{
			sound = idle2_sound;
		}
		if (rand == 3)
		{
			sound = idle3_sound;
		}
		if (rand == 4)
		{
			sound = idle4_sound;
		}
		if (rand == 5)
		{
			sound = idle5_sound;
		}
		if (audio.isPlaying)
		{
			audio.Stop();
		}
		audio.clip = sound;
		audio.Play();
	}

	public virtual void AttackSound()
	{
		if (audio.isPlaying)
		{
			audio.Stop();
		}
		audio.clip = attack1_sound;
		audio.Play();
	}

	public virtual void WalkSound()
	{
		if (audio.isPlaying)
		{
			audio.Stop();
		}
		audio.clip = walk1_sound;
		audio.Play();
	}

	public virtual void dieSound()
	{
		// PlayClipAtPoint plays at the goblin's position, apart from its AudioSource, so a later
		// Stop on that source does not cut the death cry.
		rand = UnityEngine.Random.Range(1, 4);
		if (rand == 1)
		{
			AudioSource.PlayClipAtPoint(die1_sound, transform.position, sampleVolume);
		}
		if (rand == 2)
		{
			AudioSource.PlayClipAtPoint(die2_sound, transform.position, sampleVolume);
		}
		if (rand == 3)
		{
			AudioSource.PlayClipAtPoint(die3_sound, transform.position, sampleVolume);
		}
	}

	public virtual void dieFallSound()
	{
		AudioSource.PlayClipAtPoint(die_fall_sound, transform.position, sampleVolume);
	}

	public virtual void AnimationEnd()
	{
		mind.monsteranimationEnd = true;
		CombatIdle();
	}

	public virtual void HitNow()
	{
		mind.monsterToWarrior = true;
	}

	public virtual void SetNumber(int zahl)
	{
		myNumber = zahl;
	}
}
