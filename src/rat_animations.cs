/*
 * Drives one rat's animation clips and sound effects from flags shared on mind. Start begins the
 * looping idle clip and applies the global effects volume. Update then reacts each frame to volume
 * changes, and to a block or hit aimed at this rat, which it detects by matching myNumber against
 * mind.enemyNumber. A hit plays the Hit clip and one random hit sound, and playSound then blocks
 * repeats until CombatIdle clears it. The other public methods switch clips, play sounds or set
 * mind flags; inside this class only AnimationEnd calls one of them, CombatIdle.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class rat_animations : MonoBehaviour
{
    /// <summary>
    /// Tells this rat apart from other enemies: only the rat whose number equals mind.enemyNumber
    /// reacts to blocks and hits. SetNumber sets it.
    /// </summary>
    public int myNumber = 0;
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
    public AudioClip die4_sound;
    public AudioClip walk1_sound;
    public AudioClip idle_sound;
    public AudioClip walk3_sound;
    public AudioClip walk4_sound;
    AudioClip sound;
    public float sampleVolume = 1f;
    AudioClip walk_sound;
    AudioClip die_sound;
    AudioClip block_sound;
    AudioClip attack_sound;
    float timer;
    bool wait;
    /// <summary>
    /// Boxed flag read through Convert.ToBoolean; its initial null reads as false, so the first hit
    /// can play.
    /// </summary>
    object playSound;
    int rand;
    bool nachHit;
    float nachHitTime;

	// Use this for initialization
	public virtual void Start () {
        animation.Play("idle_w_sound");	
        animation.wrapMode = WrapMode.Loop;
	    sampleVolume = mind.sfx_volume;
        audio.volume = sampleVolume;
	}
	
    public virtual void Update ()
    {
        // The volume is re-read every frame while mind.change_audio is set, because this class
        // never clears that flag.
        if (mind.change_audio)
        {
            sampleVolume = mind.sfx_volume;
            audio.volume = sampleVolume;
        }
        // The block sound restarts on every frame while all four conditions hold.
        if (mind.monster_has_blocked && !mind.monster_dies && mind.enemyNumber == myNumber && mind.warriorToMonster)
        {
            if (audio.isPlaying)
                audio.Stop();

            audio.clip = block1_sound;
            audio.Play();
        }
        // playSound blocks this branch after the first hit until CombatIdle or WaitALittleBit sets
        // it back to false.
        if (mind.monster_was_hit_sound && !mind.monster_dies && mind.enemyNumber == myNumber && !System.Convert.ToBoolean(playSound))
        {
            Hit();
            playSound = true;
            
            // The integer overload excludes the upper bound, giving 1 to 5; for example, 3 selects
            // hit3_sound.
            rand = Random.Range(1, 6);
            if (rand == 1)
                sound = hit1_sound;
            if (rand == 2)
                sound = hit2_sound;
            if (rand == 3)
                sound = hit3_sound;
            if (rand == 4)
                sound = hit4_sound;
            if (rand == 5)
                sound = hit5_sound;

            if (audio.isPlaying)
                audio.Stop();

            audio.clip = sound;
            audio.Play();


            // Clearing the shared flag marks the hit event as handled.
            mind.monster_was_hit_sound = false;
        }
    }

    /// <summary>
    /// Clears the hit latch after half a second; nothing in this class starts it as a coroutine.
    /// </summary>
    public virtual IEnumerator WaitALittleBit()
    {
        yield return new WaitForSeconds(0.5f);
        playSound = false;
    }

    public virtual void Idle()
    {
        animation.CrossFade("idle_w_sound");
        animation.wrapMode = WrapMode.Loop;
    }

    public virtual void CombatIdle()
    {
        // Resets the shared hit flag and the local latch, so the next hit plays its clip and sound
        // again.
        mind.monster_was_hit_sound = false;
        playSound = false;
        animation.CrossFade("combat_idle_w_sound");
        animation.wrapMode = WrapMode.Loop;
    }

    public virtual void Walk()
    {
        animation.CrossFade("walk_w_sound");
        animation.wrapMode = WrapMode.Loop;
    }

    public virtual void Attack()
    {
        // Play switches immediately without blending, unlike the CrossFade calls elsewhere.
        animation.Play("attack_fast_w_sound");
        animation.wrapMode = WrapMode.Loop;
    }

    public virtual void Die()
    {
        animation.CrossFade("die_w_sound");
        // ClampForever holds the final death frame instead of looping.
        animation.wrapMode = WrapMode.ClampForever;
    }

    public virtual void Hit()
    {
        animation.CrossFade("hit_w_sound");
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
        // Yields 1 or 2, an even chance for each attack clip.
        rand = Random.Range(1, 3);

        if (rand == 1)
            sound = attack1_sound;
        else
            sound = attack2_sound;

        if (audio.isPlaying)
            audio.Stop();

        audio.clip = sound;
        audio.Play();

    }

    public virtual void WalkSound()
    {
        // Yields 1 to 3, which map to walk1, walk3 and walk4.
        rand = Random.Range(1, 4);
        if (rand == 1)
            sound = walk1_sound;
        if (rand == 2)
            sound = walk3_sound;
        if (rand == 3)
            sound = walk4_sound;

        if (audio.isPlaying)
            audio.Stop();

        audio.clip = sound;
        audio.Play();
    }

    public virtual void dieSound()
    {
        // Yields 1 to 4, one value per death clip.
        rand = Random.Range(1, 5);
        if (rand == 1)
            sound = die1_sound;
        if (rand == 2)
            sound = die2_sound;
        if (rand == 3)
            sound = die3_sound;
        if (rand == 4)
            sound = die4_sound;
        if (audio.isPlaying)
            audio.Stop();

        audio.clip = sound;
        audio.Play();
    }

    public virtual void AnimationEnd()
    {
        // Raises mind.monsteranimationEnd, then returns to combat idle, which also re-arms hit
        // reactions.
        mind.monsteranimationEnd = true;
		CombatIdle();
    }

    public virtual void HitNow()
    {
        // Only raises mind.monsterToWarrior; it plays no sound or clip.
        mind.monsterToWarrior = true;
    }

    public virtual void SetNumber(int zahl)
    {
        myNumber = zahl;
    }
}
