/*
 * Plays one mummy's animation clips and sounds from static flags in mind. It reacts to block and
 * hit flags only while mind.enemyNumber equals myNumber. Hit, attack, walk and death sounds are
 * each chosen at random from two to four clips. Every sound, the death sound included, plays
 * through the mummy's own AudioSource, which is stopped before each new clip. CombatIdle re-arms
 * the once-per-hit reaction guarded by playSound.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class mummy_animations : MonoBehaviour
{
	public int myNumber;

	public int animType;

	public AudioClip attack1_sound;

	public AudioClip attack2_sound;

	public AudioClip attack3_sound;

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

	public AudioClip walk2_sound;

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
	/// Hit-sound latch; cleared by CombatIdle or WaitALittleBit.
	/// </summary>
	private object playSound;

	private int rand;

	public mummy_animations()
	{
		sampleVolume = 1f;
	}

	public virtual void Start()
	{
		animation.Play("mummy_idle");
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
		// Plays on every frame where all four conditions hold.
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
			// Range(1, 3) yields 1 or 2, so only hit1 or hit2 is chosen.
			rand = UnityEngine.Random.Range(1, 3);
			if (rand == 1)
			{
				sound = hit1_sound;
			}
			if (rand == 2)
			{
				sound = hit2_sound;
			}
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
		animation.CrossFade("mummy_idle");
		animation.wrapMode = WrapMode.Loop;
	}

	public virtual void CombatIdle()
	{
		// Clearing the shared hit flag and the latch lets the next hit play again.
		mind.monster_was_hit_sound = false;
		playSound = false;
		animation.CrossFade("mummy_combat_idle");
		animation.wrapMode = WrapMode.Loop;
	}

	public virtual void Walk()
	{
		animation.CrossFade("mummy_walk");
		animation.wrapMode = WrapMode.Loop;
	}

	public virtual void Attack()
	{
		animation.Play("mummy_attack");
		animation.wrapMode = WrapMode.Loop;
	}

	public virtual void Die()
	{
		animation.CrossFade("mummy_die");
		animation.wrapMode = WrapMode.ClampForever;
	}

	public virtual void Hit()
	{
		animation.CrossFade("mummy_hit");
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
		// Range(1, 4) yields 1 to 3, covering all three attack clips.
		rand = UnityEngine.Random.Range(1, 4);
		if (rand == 1)
		{
			sound = attack1_sound;
		}
		if (rand == 2)
		{
			sound = attack2_sound;
		}
		if (rand == 3)
		{
			sound = attack3_sound;
		}
		if (audio.isPlaying)
		{
			audio.Stop();
		}
		audio.clip = sound;
		audio.Play();
	}

	public virtual void WalkSound()
	{
		// Chooses between the two walk clips, 1 or 2.
		rand = UnityEngine.Random.Range(1, 3);
		if (rand == 1)
		{
			sound = walk1_sound;
		}
		if (rand == 2)
		{
			sound = walk2_sound;
		}
		if (audio.isPlaying)
		{
			audio.Stop();
		}
		audio.clip = sound;
		audio.Play();
	}

	public virtual void dieSound()
	{
		// Range(1, 5) yields 1 to 4, covering all four death clips. Because it plays on the
		// AudioSource, a later clip on that source stops it.
		rand = UnityEngine.Random.Range(1, 5);
		if (rand == 1)
		{
			sound = die1_sound;
		}
		if (rand == 2)
		{
			sound = die2_sound;
		}
		if (rand == 3)
		{
			sound = die3_sound;
		}
		if (rand == 4)
		{
			sound = die4_sound;
		}
		if (audio.isPlaying)
		{
			audio.Stop();
		}
		audio.clip = sound;
		audio.Play();
	}

	public virtual void AnimationEnd()
	{
		// Sets the shared end flag before CombatIdle re-arms the hit reaction.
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
