/*
 * Plays a scorpion's animation clips and sound effects in response to flags shared on mind. Start
 * begins the looping scorpion_idle clip and applies the global effects volume. Each frame, Update
 * follows volume changes and reacts to a block or hit only when mind.enemyNumber equals myNumber.
 * A hit plays the hit clip and a random hit sound once, and playSound holds it off until
 * CombatIdle resets the latch. The remaining methods switch clips, play one of the assigned
 * sounds, or set mind flags.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class scorpion_animations : MonoBehaviour
{
    /// <summary>
    /// Matched against mind.enemyNumber so that only the targeted scorpion responds; SetNumber
    /// assigns it.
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
    AudioClip sound;
    public float sampleVolume = 1f;
    AudioClip walk_sound;
    AudioClip die_sound;
    AudioClip block_sound;
    AudioClip attack_sound;
    float timer;
    bool wait;
    /// <summary>
    /// Boxed latch; Convert.ToBoolean reads its starting null as false.
    /// </summary>
    object playSound;
    int rand;


	// Use this for initialization
	public virtual void Start () {
        animation.Play("scorpion_idle");	
        animation.wrapMode = WrapMode.Loop;
        sampleVolume = mind.sfx_volume;
        audio.volume = sampleVolume;
	}
	
	// Update is called once per frame
	public virtual void Update () {
        // While this flag stays set, the volume is copied again every frame; this class does not
        // reset it.
        if (mind.change_audio)
        {
            sampleVolume = mind.sfx_volume;
            audio.volume = sampleVolume;
        }
        // While the block conditions hold, this branch stops and restarts the block clip on each
        // frame.
        if (mind.monster_has_blocked && !mind.monster_dies && mind.enemyNumber == myNumber && mind.warriorToMonster)
        {
            if (audio.isPlaying)
                audio.Stop();

            audio.clip = block1_sound;
            audio.Play();
        }
        // After the first hit, playSound stays true, so later frames skip this branch until
        // CombatIdle clears the latch.
        if (mind.monster_was_hit_sound && !mind.monster_dies && mind.enemyNumber == myNumber && !System.Convert.ToBoolean(playSound))
        {
            Hit();
            playSound = true;
			
            // Upper bound is exclusive: values 1 to 5, for example 4 picks hit4_sound.
            rand = Random.Range(1,6);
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
            // This branch leaves mind.monster_was_hit_sound set; CombatIdle is what clears it.
            audio.Play();
        }
        
    }

    /// <summary>
    /// After 0.5 seconds re-arms the hit latch; it is not started as a coroutine here.
    /// </summary>
    public virtual IEnumerator WaitALittleBit()
    {
        yield return new WaitForSeconds(0.5f);
        playSound = false;
    }

    public virtual void Idle()
    {
        animation.CrossFade("scorpion_idle");
        animation.wrapMode = WrapMode.Loop;
    }

    /// <summary>
    /// Re-arms hit handling by clearing both flags, then blends back to the same clip Idle uses.
    /// </summary>
    public virtual void CombatIdle()
    {
        mind.monster_was_hit_sound = false;
        playSound = false;
        animation.CrossFade("scorpion_idle");
        animation.wrapMode = WrapMode.Loop;
    }

    public virtual void Walk()
    {
        animation.CrossFade("scorpion_walk");
        animation.wrapMode = WrapMode.Loop;
    }

    public virtual void Attack()
    {
        // Play starts the attack immediately, with no cross-fade from the current clip.
        animation.Play("scorpion_attack");
        animation.wrapMode = WrapMode.Loop;
    }

    public virtual void Die()
    {
        animation.CrossFade("scorpion_die");
        // ClampForever keeps the body on the last death frame.
        animation.wrapMode = WrapMode.ClampForever;
    }

    public virtual void Hit()
    {
        animation.CrossFade("scorpion_hit");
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
        // Yields 1 or 2 only, so attack3_sound is never chosen here.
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
        // Yields 1 or 2, one per walk clip.
        rand = Random.Range(1, 3);
        if (rand == 1)
            sound = walk1_sound;
        if (rand == 2)
            sound = walk2_sound;

        if (audio.isPlaying)
            audio.Stop();

        audio.clip = sound;
        audio.Play();
    }

    public virtual void dieSound()
    {
        if (audio.isPlaying)
            audio.Stop();

        // Always plays die1_sound; the other death clips are not used here.
        audio.clip = die1_sound;
        audio.Play();
    }

    public virtual void AnimationEnd()
    {
        // Flags the finished animation on mind, then calls CombatIdle, which also resets the hit
        // latch.
        mind.monsteranimationEnd = true;
		CombatIdle();
    }

    public virtual void HitNow()
    {
        // Sets mind.monsterToWarrior and does nothing else.
        mind.monsterToWarrior = true;
    }

    public virtual void SetNumber(int zahl)
    {
        myNumber = zahl;
    }
}
