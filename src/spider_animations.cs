/*
 * Controls a spider's animation clips and sounds from state shared on mind. Start loops widow_idle
 * and applies the global effects volume. Update follows volume changes and plays the block or hit
 * reaction only when mind.enemyNumber equals myNumber and the monster is not dying. A hit triggers
 * the hit clip and one of five hit sounds, then playSound suppresses repeats until CombatIdle
 * resets it. Walk and death each have a single fixed sound, while attacks choose between two
 * clips.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class spider_animations : MonoBehaviour
{
    /// <summary>
    /// This spider reacts only when its number matches mind.enemyNumber; SetNumber sets it.
    /// </summary>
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
    /// Read through Convert.ToBoolean, so the initial null counts as false and the first hit is
    /// allowed.
    /// </summary>
    object playSound;
    int rand;
	// Use this for initialization
	public virtual void Start () {
        animation.Play("widow_idle");	
        animation.wrapMode = WrapMode.Loop;
        sampleVolume = mind.sfx_volume;
        audio.volume = sampleVolume;
	}
	
	// Update is called once per frame
	public virtual void Update () {
        // Volume is refreshed every frame while the shared flag remains true.
        if (mind.change_audio)
        {
            sampleVolume = mind.sfx_volume;
            audio.volume = sampleVolume;
        }
        // While these conditions persist, the block clip restarts on every frame.
        if (mind.monster_has_blocked && !mind.monster_dies && mind.enemyNumber == myNumber && mind.warriorToMonster)
        {
            if (audio.isPlaying)
                audio.Stop();

            audio.clip = block1_sound;
            audio.Play();
        }
        // The latch makes the reaction fire once per hit until CombatIdle or WaitALittleBit clears
        // it.
        if (mind.monster_was_hit_sound && !mind.monster_dies && mind.enemyNumber == myNumber && !System.Convert.ToBoolean(playSound))
        {
            Hit();
            playSound = true;
			
            // Exclusive upper bound gives 1 to 5, each mapped to one hit clip; for example, 2
            // selects hit2_sound.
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
            // mind.monster_was_hit_sound stays set here; CombatIdle clears it later.
            audio.Play();
        }
    }

    /// <summary>
    /// Sets the latch back to false after half a second, if something runs it as a coroutine.
    /// </summary>
    public virtual IEnumerator WaitALittleBit()
    {
        yield return new WaitForSeconds(0.5f);
        playSound = false;
    }

    public virtual void Idle()
    {
        animation.CrossFade("widow_idle");
        animation.wrapMode = WrapMode.Loop;
    }

    /// <summary>
    /// Clears the shared and local hit flags so another hit can react, then blends to widow_idle.
    /// </summary>
    public virtual void CombatIdle()
    {
        mind.monster_was_hit_sound = false;
        playSound = false;
        animation.CrossFade("widow_idle");
        animation.wrapMode = WrapMode.Loop;
    }

    public virtual void Walk()
    {
        animation.CrossFade("widow_walk");
        animation.wrapMode = WrapMode.Loop;
    }

    public virtual void Attack()
    {
        // Play cuts straight to the attack clip rather than blending.
        animation.Play("widow_attack_fast");
        animation.wrapMode = WrapMode.Loop;
    }

    public virtual void Die()
    {
        animation.CrossFade("widow_die");
        // ClampForever freezes the spider on the last death frame.
        animation.wrapMode = WrapMode.ClampForever;
    }

    public virtual void Hit()
    {
        animation.CrossFade("widow_hit");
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
        // Returns 1 or 2, so each attack clip has an even chance.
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
        if (audio.isPlaying)
            audio.Stop();

        // Always walk1_sound; there is no random choice for walking.
        audio.clip = walk1_sound;
        audio.Play();
    }

    public virtual void dieSound()
    {
        if (audio.isPlaying)
            audio.Stop();

        audio.clip = die1_sound;
        // Only die1_sound is played.
        audio.Play();
    }

    public virtual void AnimationEnd()
    {
        // Reports the end of the animation through mind, then re-enters combat idle, resetting the
        // hit flags.
        mind.monsteranimationEnd = true;
		CombatIdle();
    }

    public virtual void HitNow()
    {
        // Raises mind.monsterToWarrior only.
        mind.monsterToWarrior = true;
    }

    public virtual void SetNumber(int zahl)
    {
        myNumber = zahl;
    }
}
