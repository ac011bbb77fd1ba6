/*
 * Handles a spitter's animation clips and sounds, plus the projectile it fires, using flags shared
 * on mind. Start loops spitter_idle and applies the global effects volume. Update follows volume
 * changes and reacts to a block or hit only when mind.enemyNumber matches myNumber. A hit plays
 * the hit clip and hit1_sound once, then playSound holds further reactions until CombatIdle clears
 * it. HitNow both raises the shared flag and spawns the spit prefab at spit_point.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class spitter_animations : MonoBehaviour
{
    /// <summary>
    /// Prefab cloned by HitNow; spit_point provides its spawn position and rotation.
    /// </summary>
    public Transform spit;
    public Transform spit_point;
    public int myNumber = 0;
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
    AudioClip sound;
    public float sampleVolume = 1f;
    AudioClip walk_sound;
    AudioClip die_sound;
    AudioClip block_sound;
    AudioClip attack_sound;
    float timer;
    bool wait;
    /// <summary>
    /// The starting null converts to false, which allows the first hit reaction.
    /// </summary>
    object playSound;
    int rand;
	// Use this for initialization
	public virtual void Start () {
        animation.Play("spitter_idle");	
        animation.wrapMode = WrapMode.Loop;
        sampleVolume = mind.sfx_volume;
        audio.volume = sampleVolume;
		
	}

	public virtual void Update () {
        // The volume is copied on every frame while the shared flag is set.
        if (mind.change_audio)
        {
            sampleVolume = mind.sfx_volume;
            audio.volume = sampleVolume;
        }
        // While all conditions remain true, the block clip restarts each frame.
        if (mind.monster_has_blocked && !mind.monster_dies && mind.enemyNumber == myNumber && mind.warriorToMonster)
        {
            if (audio.isPlaying)
                audio.Stop();

            audio.clip = block1_sound;
            audio.Play();
        }
        // After one hit the latch blocks this branch until CombatIdle or WaitALittleBit clears it.
        if (mind.monster_was_hit_sound && !mind.monster_dies && mind.enemyNumber == myNumber && !System.Convert.ToBoolean(playSound))
        {
			Hit();
            playSound = true;
			
            if (audio.isPlaying)
                audio.Stop();

            audio.clip = hit1_sound;
            // Only hit1_sound is used; there is no random choice here.
            audio.Play();
        }
    }

    /// <summary>
    /// Clears the latch after half a second when run as a coroutine.
    /// </summary>
    public virtual IEnumerator WaitALittleBit()
    {
        yield return new WaitForSeconds(0.5f);
        playSound = false;
    }

    public virtual void Idle()
    {
        animation.CrossFade("spitter_idle");
        animation.wrapMode = WrapMode.Loop;
    }

    /// <summary>
    /// Re-arms hit handling by clearing both flags, then blends to spitter_idle.
    /// </summary>
    public virtual void CombatIdle()
    {
        mind.monster_was_hit_sound = false;
        playSound = false;
        animation.CrossFade("spitter_idle");
        animation.wrapMode = WrapMode.Loop;
    }

    public virtual void Walk()
    {
        animation.CrossFade("spitter_walk");
        animation.wrapMode = WrapMode.Loop;
    }

    public virtual void Attack()
    {
        // Play starts the attack at once, without cross-fading.
        animation.Play("spitter_attack");
        animation.wrapMode = WrapMode.Loop;
    }

    public virtual void Die()
    {
        animation.CrossFade("spitter_die");
        // ClampForever holds the last death frame.
        animation.wrapMode = WrapMode.ClampForever;
    }

    public virtual void Hit()
    {
        animation.CrossFade("spitter_hit");
        animation.wrapMode = WrapMode.Loop;
    }

    public virtual void IdleSound()
    {
        if (audio.isPlaying)
            audio.Stop();

        audio.clip = idle_sound;
        audio.Play();
    }

    public virtual void AttackSound()
    {
        if (audio.isPlaying)
            audio.Stop();

        audio.clip = attack1_sound;
        audio.Play();
    }
    public virtual void WalkSound()
    {
        if (audio.isPlaying)
            audio.Stop();

        audio.clip = walk1_sound;
        audio.Play();
    }

    public virtual void dieSound()
    {
        if (audio.isPlaying)
            audio.Stop();

        audio.clip = die1_sound;
        audio.Play();
    }

    public virtual void AnimationEnd()
    {
        print("endeeee");
        // Reports the finished animation on mind, then returns to combat idle, which resets the
        // hit latch.
        mind.monsteranimationEnd = true;
		CombatIdle();
    }

    public virtual void HitNow()
    {
        mind.monsterToWarrior = true;
        // Requires both spit and spit_point to be assigned; the spawned projectile then homes in
        // through spit_script.
        Instantiate(spit, spit_point.position,spit_point.rotation);
    }

    public virtual void SetNumber(int zahl)
    {
        myNumber = zahl;
    }
}
