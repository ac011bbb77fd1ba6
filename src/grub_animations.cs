/*
 * Plays one grub's animation clips and sounds, following static flags in mind. Update syncs volume
 * and plays the block sound. On a hit addressed to this grub's myNumber, it shows the hit pose and
 * plays hit1_sound once, guarded by the playSound latch. All sounds, the death sound included, go
 * through the grub's own AudioSource, so each new clip stops the previous one.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class grub_animations : MonoBehaviour
{
	/// <summary>
	/// Matched against mind.enemyNumber; SetNumber assigns it.
	/// </summary>
	public int myNumber;

	public int animType;

	public AudioClip attack1_sound;

	public AudioClip attack2_sound;

	public AudioClip block1_sound;

	public AudioClip hit1_sound;

	public AudioClip hit2_sound;

	public AudioClip hit3_sound;

	public AudioClip hit4_sound;

	public AudioClip hit5_sound;

	public AudioClip die1_sound;

	public AudioClip die2_sound;

	public AudioClip die3_sound;

	public AudioClip die4_sound;

	public AudioClip walk1_sound;

	public AudioClip idle_sound;

	private AudioClip sound;

	public float sampleVolume;

	private AudioClip walk_sound;

	private AudioClip die_sound;

	private AudioClip block_sound;

	private AudioClip attack_sound;

	private float timer;

	private bool wait;

	/// <summary>
	/// Set when the hit sound starts and cleared by CombatIdle or WaitALittleBit. This keeps the
	/// still-true hit flag from replaying the sound each frame.
	/// </summary>
	private object playSound;

	private int rand;

	public grub_animations()
	{
		sampleVolume = 1f;
	}

	public virtual void Start()
	{
		animation.Play("grub_idle");
		animation.wrapMode = WrapMode.Loop;
		sampleVolume = mind.sfx_volume;
		audio.volume = sampleVolume;
	}

	public virtual void Update()
	{
		if (mind.change_audio)
		{
			sampleVolume = mind.sfx_volume;
			audio.volume = sampleVolume;
		}
		// Plays on every frame where all four conditions hold, restarting block1_sound each time.
		if (mind.monster_has_blocked && !mind.monster_dies && mind.enemyNumber == myNumber && mind.warriorToMonster)
		{
			if (audio.isPlaying)
			{
				audio.Stop();
			}
			audio.clip = block1_sound;
			audio.Play();
		}
		if (mind.monster_was_hit_sound && !mind.monster_dies && mind.enemyNumber == myNumber && !RuntimeServices.ToBool(playSound))
		{
			Hit();
			playSound = true;
			// The grub has a single hit reaction clip, with no random choice.
			sound = hit1_sound;
			if (audio.isPlaying)
			{
				audio.Stop();
			}
			audio.clip = sound;
			audio.Play();
		}
	}

	/// <summary>
	/// Coroutine that clears the hit latch after half a second.
	/// </summary>
	public virtual System.Collections.IEnumerator WaitALittleBit()
	{
		yield return new WaitForSeconds(0.5f);
		playSound = false;
	}

	public virtual void Idle()
	{
		animation.CrossFade("grub_idle");
		animation.wrapMode = WrapMode.Loop;
	}

	public virtual void CombatIdle()
	{
		// Re-arms the hit reaction. The grub has no separate combat pose, so it fades back to
		// grub_idle.
		mind.monster_was_hit_sound = false;
		playSound = false;
		animation.CrossFade("grub_idle");
		animation.wrapMode = WrapMode.Loop;
	}

	public virtual void Walk()
	{
		animation.CrossFade("grub_walk");
		animation.wrapMode = WrapMode.Loop;
	}

	public virtual void Attack()
	{
		animation.Play("grub_attack_fast");
		animation.wrapMode = WrapMode.Loop;
	}

	public virtual void Die()
	{
		animation.CrossFade("grub_die");
		// ClampForever keeps the final death frame on screen.
		animation.wrapMode = WrapMode.ClampForever;
	}

	public virtual void Hit()
	{
		animation.CrossFade("grub_hit");
		animation.wrapMode = WrapMode.Loop;
	}

	public virtual void IdleSound()
	{
		if (audio.isPlaying)
		{
			audio.Stop();
		}
		audio.clip = idle_sound;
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

	/// <summary>
	/// Played on the AudioSource rather than at a point, so a clip started afterwards on this
	/// source stops the death sound.
	/// </summary>
	public virtual void dieSound()
	{
		if (audio.isPlaying)
		{
			audio.Stop();
		}
		audio.clip = die1_sound;
		audio.Play();
	}

	public virtual void AnimationEnd()
	{
		print("endeeee");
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
