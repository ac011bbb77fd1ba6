/*
 * Runs a zombie's animation clips and sound effects from flags shared on mind. Start loops
 * zombie_idle and applies the global effects volume. Update follows volume changes, and reacts to
 * a block or hit only when mind.enemyNumber equals myNumber. A hit plays the hit clip and one of
 * two hit sounds, then playSound suppresses repeats until CombatIdle resets it. Idle, attack and
 * death sounds are chosen at random from two, three and two clips respectively, while the two walk
 * sounds are exposed as separate methods.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class zombie_animations : MonoBehaviour
{
    /// <summary>
    /// Compared with mind.enemyNumber so that only the targeted zombie responds; SetNumber assigns
    /// it.
    /// </summary>
    public int myNumber = 0;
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
    public AudioClip idle2_sound;
    AudioClip sound;
    public float sampleVolume = 1f;
    AudioClip walk_sound;
    AudioClip die_sound;
    AudioClip block_sound;
    AudioClip attack_sound;
    float timer;
    bool wait;
    /// <summary>
    /// Boxed latch; Convert.ToBoolean treats its initial null as false.
    /// </summary>
    object playSound;
    int rand;


	// Use this for initialization
	public virtual void Start () {
        animation.Play("zombie_idle");	
        animation.wrapMode = WrapMode.Loop;
        sampleVolume = mind.sfx_volume;
        audio.volume = sampleVolume;		
	}
	
	public virtual void Update () {
        // Volume is refreshed every frame for as long as the shared flag stays set.
        if (mind.change_audio)
        {
            sampleVolume = mind.sfx_volume;
            audio.volume = sampleVolume;
        }
        // The block clip stops and restarts on each frame while these conditions hold.
        if (mind.monster_has_blocked && !mind.monster_dies && mind.enemyNumber == myNumber && mind.warriorToMonster)
        {
            if (audio.isPlaying)
                audio.Stop();

            audio.clip = block1_sound;
            audio.Play();
        }
        // The latch limits this reaction to once per hit until CombatIdle or WaitALittleBit clears
        // it.
        if (mind.monster_was_hit_sound && !mind.monster_dies && mind.enemyNumber == myNumber && !System.Convert.ToBoolean(playSound))
        {
            Hit();
            playSound = true;
			
            // Yields 1 or 2, so only hit1_sound and hit2_sound are used and hit3 to hit5 are never
            // chosen.
            rand = Random.Range(1,3);
            if (rand == 1)
                sound = hit1_sound;
            if (rand == 2)
                sound = hit2_sound;
            if (audio.isPlaying)
                audio.Stop();

            audio.clip = sound;
            audio.Play();
        }
    }

    /// <summary>
    /// Clears the latch after 0.5 seconds when it runs as a coroutine.
    /// </summary>
    public virtual IEnumerator WaitALittleBit()
    {
        yield return new WaitForSeconds(0.5f);
        playSound = false;
    }

    public virtual void Idle()
    {
        animation.CrossFade("zombie_idle");
        animation.wrapMode = WrapMode.Loop;
    }

    /// <summary>
    /// Resets the shared hit flag and the latch, then blends to the combat idle clip, which differs
    /// from the plain idle.
    /// </summary>
    public virtual void CombatIdle()
    {
        mind.monster_was_hit_sound = false;
        playSound = false;
        animation.CrossFade("zombie_combat_idle");
        animation.wrapMode = WrapMode.Loop;
    }

    public virtual void Walk()
    {
        animation.CrossFade("zombie_walk_fast");
        animation.wrapMode = WrapMode.Loop;
    }

    public virtual void Attack()
    {
        // Play jumps straight to the fast attack clip without blending.
        animation.Play("zombie_attack_fast");
        animation.wrapMode = WrapMode.Loop;
    }

    public virtual void Die()
    {
        animation.CrossFade("zombie_die");
        // ClampForever leaves the zombie on its final death frame.
        animation.wrapMode = WrapMode.ClampForever;
    }

    public virtual void Hit()
    {
        animation.CrossFade("zombie_hit");
        animation.wrapMode = WrapMode.Loop;
    }

    public virtual void IdleSound()
    {
        // Yields 1 or 2, selecting idle_sound or idle2_sound.
        rand = Random.Range(1,3);
        
        if (rand == 1)
            sound = idle_sound;
        if (rand == 2)
            sound = idle2_sound;

        if (audio.isPlaying)
            audio.Stop();

        audio.clip = sound;
        audio.Play();
    }

    public virtual void AttackSound()
    {
        // Exclusive upper bound gives 1 to 3; for example, 3 selects attack3_sound.
        rand = Random.Range(1, 4);

        if (rand == 1)
            sound = attack1_sound;
        if (rand == 2)
            sound = attack2_sound;
        if (rand == 3)
            sound = attack3_sound;

        if (audio.isPlaying)
            audio.Stop();

        audio.clip = sound;
        audio.Play();
    }

    /// <summary>
    /// Each walk sound has its own method, so the caller picks the clip instead of a random draw.
    /// </summary>
    public virtual void WalkSound1()
    {
        if (audio.isPlaying)
            audio.Stop();

        audio.clip = walk1_sound;
        audio.Play();
    }

    public virtual void WalkSound2()
    {
        if (audio.isPlaying)
            audio.Stop();

        audio.clip = walk2_sound;
        audio.Play();
    }


    public virtual void dieSound()
    {
        // Yields 1 or 2, so only die1_sound and die2_sound can play.
        rand = Random.Range(1, 3);
        if (rand == 1)
            sound = die1_sound;
        if (rand == 2)
            sound = die2_sound;
        
        if (audio.isPlaying)
            audio.Stop();

        audio.clip = sound;
        audio.Play();
    }

    public virtual void AnimationEnd()
    {
        // Marks the animation as finished on mind, then returns to combat idle, which also re-arms
        // hit reactions.
        mind.monsteranimationEnd = true;
		CombatIdle();
    }

    public virtual void HitNow()
    {
        // Only sets mind.monsterToWarrior.
        mind.monsterToWarrior = true;
    }

    public virtual void SetNumber(int zahl)
    {
        myNumber = zahl;
    }
}
