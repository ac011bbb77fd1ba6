/*
 * Plays one grunt's animation clips and sounds from static flags in mind, for the grunt whose
 * myNumber equals mind.enemyNumber. A hit shows the grunt_block pose with a random hit sound and
 * starts a 1.8 second timer. When the timer runs out, Update returns the grunt to CombatIdle by
 * itself. Attack cancels that timer, and Die clears the shared hit flag. Death sounds play at the
 * grunt's position, not on its AudioSource.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class grunt_animations : MonoBehaviour
{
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

	public AudioClip diefall_sound;

	public AudioClip die3_sound;

	public AudioClip die4_sound;

	public AudioClip walk1_sound;

	public AudioClip idle_sound;

	public AudioClip walk3_sound;

	public AudioClip walk4_sound;

	private AudioClip sound;

	public float sampleVolume;

	private AudioClip walk_sound;

	private AudioClip die_sound;

	private AudioClip block_sound;

	private AudioClip attack_sound;

	private float timer;

	private bool wait;

	/// <summary>
	/// Hit-sound latch: set when a hit sound starts, cleared by CombatIdle or WaitALittleBit.
	/// </summary>
	private object playSound;

	private int rand;

	/// <summary>
	/// Set by Hit and cleared by Attack or by the timeout in Update. While it is true, the grunt is
	/// waiting to leave the hit pose.
	/// </summary>
	private bool nachHit;

	/// <summary>
	/// Time.time at the last Hit, the start of the 1.8 second timeout.
	/// </summary>
	private float nachHitTime;

	public grunt_animations()
	{
		sampleVolume = 1f;
	}

	public virtual void Start()
	{
		animation.Play("grunt_idle");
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
		if (mind.monster_has_blocked && !mind.monster_dies && mind.enemyNumber == myNumber && mind.warriorToMonster)
		{
			if (audio.isPlaying)
			{
				audio.Stop();
			}
			audio.clip = block1_sound;
			audio.Play();
		}
		// Example: a hit at 10.0 s gives 11.8 >= 11.9 as false at 11.9 s, so CombatIdle runs. This
		// check comes before the hit branch, so in that same frame the cleared flag blocks a new
		// hit reaction.
		if (nachHit && !(nachHitTime + 1.8f >= Time.time))
		{
			nachHit = false;
			CombatIdle();
		}
		if (mind.monster_was_hit_sound && !mind.monster_dies && mind.enemyNumber == myNumber && !RuntimeServices.ToBool(playSound))
		{
			Hit();
			playSound = true;
			// Integer Range(1, 4) yields 1 to 3, choosing one of hit1 to hit3.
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
			if (audio.isPlaying)
			{
				audio.Stop();
			}
			audio.clip = sound;
			audio.Play();
		}
	}

	public virtual System.Collections.IEnumerator WaitALittleBit()
	{
		yield return new WaitForSeconds(0.5f);
		playSound = false;
	}

	public virtual void Idle()
	{
		animation.CrossFade("grunt_idle");
		animation.wrapMode = WrapMode.Loop;
	}

	public virtual void CombatIdle()
	{
		mind.monster_was_hit_sound = false;
		// Clearing the latch and the shared hit flag re-arms the hit reaction.
		playSound = false;
		animation.CrossFade("grunt_idle");
		animation.wrapMode = WrapMode.Loop;
	}

	public virtual void Walk()
	{
		animation.CrossFade("grunt_walk");
		animation.wrapMode = WrapMode.Loop;
	}

	/// <summary>
	/// An attack disarms a pending return from the hit pose, so that the attack runs to its end event.
	/// </summary>
	public virtual void Attack()
	{
		nachHit = false;
		animation.Play("grunt_attack");
		animation.wrapMode = WrapMode.Loop;
	}

	public virtual void Die()
	{
		// Clearing the shared hit flag here keeps Update from playing a hit reaction on the dying
		// grunt.
		mind.monster_was_hit_sound = false;
		animation.Play("grunt_die");
		animation.wrapMode = WrapMode.ClampForever;
	}

	public virtual void Hit()
	{
		nachHit = true;
		nachHitTime = Time.time;
		// The grunt's hit reaction uses the grunt_block clip. Calling Hit again restarts the 1.8
		// second timer.
		animation.CrossFade("grunt_block");
		animation.wrapMode = WrapMode.Loop;
	}

	/// <summary>
	/// Left empty, so requests for an idle sound make the grunt play nothing.
	/// </summary>
	public virtual void IdleSound()
	{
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
		// PlayClipAtPoint plays independently of the grunt's AudioSource, so Stop calls on that
		// source do not cut it.
		AudioSource.PlayClipAtPoint(die1_sound, transform.position, sampleVolume);
	}

	public virtual void dieFallSound()
	{
		AudioSource.PlayClipAtPoint(diefall_sound, transform.position, sampleVolume);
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
