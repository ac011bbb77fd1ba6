/*
 * Drives the hero's legacy Animation component from the shared code mind.hero_animations and plays
 * sound clips at the hero's position. Each frame Update compares the code with the previous
 * frame's code and cross-fades to the matching clip when it changes. Codes 1–11, 12–21, 22–31,
 * 32–41 and 42–52 form separate clip sets (sw_, x/xbow, bow, 2ha, sta). Two timers report back
 * through mind.animationEnd: a 5-second combat fallback and a 3-second delay after magic clips.
 * The public parameterless methods play sounds using sampleVolume, which tracks mind.sfx_volume.
 */
using UnityEngine;
using System;

[System.Serializable]
public class heroanimations : MonoBehaviour
{	
	public AudioClip walk_sound1;
	public AudioClip walk_sound2;	
	public AudioClip attack1;
	public AudioClip attack2;
	public AudioClip attack3;
	public AudioClip attack4;
	public AudioClip attack5;
	public AudioClip die1;
	public AudioClip die2;
	public AudioClip gothit1;
	public AudioClip gothit2;
	public AudioClip gothit3;
	public AudioClip gothit4;
	public AudioClip gothit5;
	public AudioClip gothit6;
	public AudioClip gothit7;
	public AudioClip gothit8;
	public AudioClip gothit9;
	public AudioClip block;
	public AudioClip shot;
	public AudioClip shot2;
	public AudioClip staff;
	public AudioClip staff2;
	public AudioClip hammer;
	
	/// <summary>
	/// Holds the last random roll; each sound method overwrites it.
	/// </summary>
	public int rand;
	/// <summary>
	/// Volume for every clip, copied from mind.sfx_volume at Start and again whenever
	/// mind.change_audio is set.
	/// </summary>
	public float sampleVolume = 1;

	/// <summary>
	/// Code read from mind.hero_animations this frame; playingAnimType holds the previous frame's
	/// value.
	/// </summary>
	public int animType;
	public int playingAnimType;
	/// <summary>
	/// timeSet and timeSetTime form the 5-second combat timeout in Update.
	/// </summary>
	public bool timeSet;
	public float timeSetTime;
	/// <summary>
	/// Set by the magic cases; 3 seconds after nachMagieTime, Update calls AnimationEnd.
	/// </summary>
	public bool nachMagie;
	public float nachMagieTime;

	/// <summary>
	/// True while case 1 has chosen the combat idle, so leaving combat swaps it back to sw_idle
	/// even though the code is unchanged.
	/// </summary>
	private bool cIdle;
	
	public void Start(){ 
		animation.Play("sw_idle"); 
		animation.wrapMode = WrapMode.Loop;
		sampleVolume = mind.sfx_volume;
	}

	
	public void Update(){
		
		// While fighting with mind.animationIdle false, the first such frame stamps the time; more
		// than 5 seconds later FinalEnd raises mind.animationEnd and clears timeSet, so a new
		// 5-second window starts.
		if(mind.combatMode == true && mind.animationIdle == false){
			if(timeSet==false){
				timeSetTime = Time.time;
				timeSet = true;
			}
			if(timeSetTime + 5 < Time.time)FinalEnd();
		}else timeSet = false;
			
		
		// Example: a magic clip starts at t=10; on the first frame after t=13 the flag clears and
		// mind.animationEnd is raised once.
		if(nachMagie == true ){
			if(nachMagieTime + 3 < Time.time){
				nachMagie = false;
				AnimationEnd();
			}
		}
			
		
		if(mind.change_audio == true) sampleVolume = mind.sfx_volume;
		
		// Shift before reading so playingAnimType is last frame's code; a difference means a new
		// request.
		playingAnimType = animType;
		animType = mind.hero_animations;
		
		
		// && binds tighter than ||, so besides any change, code 1 is replayed when combat has
		// ended while the combat idle is still showing.
		if(playingAnimType != animType || mind.combatMode == false && cIdle == true && animType == 1){
			// Loop repeats, Once plays a single time, and ClampForever holds the last frame until
			// another clip replaces it.
			switch(animType){
				case 1:
				if(mind.combatMode == false){ 
					cIdle = false;
					animation.CrossFade("sw_idle");
					animation.wrapMode = WrapMode.Loop;
				}else{
					cIdle = true;
					animation.CrossFade("sw_combat_idle_v2");
					animation.wrapMode = WrapMode.Loop;
				}
				break;
				
				case 2:
				animation.CrossFade("sw_walk_fast_sound");
				animation.wrapMode = WrapMode.Loop;
				break;
				
				case 3:
				animation.CrossFade("sw_run_sound");
				animation.wrapMode = WrapMode.Loop;
				break;
				
				case 4:
				animation.CrossFade("sw_search_funct");
				animation.wrapMode = WrapMode.Loop;
				break;
				
				case 5:
				animation.CrossFade("sw_attack1_fast_sound");
				animation.wrapMode = WrapMode.ClampForever;
				break;
				
				case 6:
				animation.CrossFade("sw_attack2_fast_sound");
				animation.wrapMode = WrapMode.ClampForever;
				break;
				
				case 7:
				nachMagie = true;
				nachMagieTime = Time.time;
				animation.CrossFade("sw_magic_funct");
				animation.wrapMode = WrapMode.ClampForever;
				break;
				
				// Cases with no wrapMode line (block and hit clips) keep whatever wrap mode the
				// previous clip set.
				case 8:
				animation.CrossFade("sw_block_fast_sound");
				break;
				
				case 9:
				animation.CrossFade("sw_hit_fast_sound");
				break;
				
				case 10:
				animation.CrossFade("sw_die_sound");
				animation.wrapMode = WrapMode.Once;
				break;
				
				case 11:
				animation.CrossFade("sw_magic2");
				animation.wrapMode = WrapMode.Loop;
				break;
				
				
				// Unlike case 1, this idle does not set cIdle, so leaving combat replays it only
				// when the code changes.
				case 12:
				if(mind.combatMode == false){ 
					animation.CrossFade("x_idle");
					animation.wrapMode = WrapMode.Loop;
				}else{
					animation.CrossFade("xbow_combat_idle_v2");
					animation.wrapMode = WrapMode.Loop;
				}
				break;
				
				case 13:
				animation.CrossFade("x_walk_sound");
				animation.wrapMode = WrapMode.Loop;
				break;
				
				case 14:
				animation.CrossFade("xbow_run_sound");
				animation.wrapMode = WrapMode.Loop;
				break;
				
				case 15:
				animation.CrossFade("x_search_funct");
				animation.wrapMode = WrapMode.Loop;
				break;
				
				case 16:
				animation.CrossFade("x_shot_sound");
				animation.wrapMode = WrapMode.Loop;
				break;
				
				case 17:
				nachMagie = true;
				nachMagieTime = Time.time;
				animation.CrossFade("x_magic_funct");
				animation.wrapMode = WrapMode.Loop;
				break;
				
				case 18:
				animation.CrossFade("xbow_block_fast_sound");
				break;
				
				case 19:
				animation.CrossFade("x_die_sound");
				animation.wrapMode = WrapMode.Once;
				break;
				
				case 20:
				animation.CrossFade("x_magic2");
				animation.wrapMode = WrapMode.Loop;
				break;
				
				case 21:
				animation.CrossFade("xbow_hit_fast_sound");
				break;
				
				case 22:
				if(mind.combatMode == false){ 
					animation.CrossFade("bow_idle");
					animation.wrapMode = WrapMode.Loop;
				}else{
					animation.CrossFade("bow_combat_idle_v2");
					animation.wrapMode = WrapMode.Loop;
				}
				break;
				
				case 23:
				animation.CrossFade("bow_walk_sound");
				animation.wrapMode = WrapMode.Loop;
				break;
				
				case 24:
				animation.CrossFade("bow_run_sound");
				animation.wrapMode = WrapMode.Loop;
				break;
				
				case 25:
				animation.CrossFade("bow_search_funct");
				animation.wrapMode = WrapMode.Loop;
				break;
				
				case 26:
				animation.CrossFade("bow_shot_sound");
				animation.wrapMode = WrapMode.Loop;
				break;
				
				case 27:
				nachMagie = true;
				nachMagieTime = Time.time;
				animation.CrossFade("bow_magic_funct");
				animation.wrapMode = WrapMode.Loop;
				break;
				
				case 28:
				animation.CrossFade("bow_block_fast_sound");
				break;
				
				case 29:
				animation.CrossFade("bow_die_sound");
				animation.wrapMode = WrapMode.Once;
				break;
				
				case 30:
				animation.CrossFade("bow_magic2");
				animation.wrapMode = WrapMode.Loop;
				break;
				
				case 31:
				animation.CrossFade("bow_hit_fast_sound");
				break;
				
				
				// The 2ha and sta idles from here on have no combat variant.
				case 32:
				animation.CrossFade("2ha_idle");
				animation.wrapMode = WrapMode.Loop;
				break;
				
				case 33:
				animation.CrossFade("2ha_walk_sound");
				animation.wrapMode = WrapMode.Loop;
				break;
				
				case 34:
				animation.CrossFade("2ha_run");
				animation.wrapMode = WrapMode.Loop;
				break;
				
				case 35:
				animation.CrossFade("2ha_search_funct");
				animation.wrapMode = WrapMode.Loop;
				break;
				
				case 36:
				animation.CrossFade("2ha_attack_sound");
				animation.wrapMode = WrapMode.Loop;
				break;
				
				case 37:
				nachMagie = true;
				nachMagieTime = Time.time;
				animation.CrossFade("2ha_magic_funct");
				animation.wrapMode = WrapMode.Loop;
				break;
				
				case 38:
				animation.CrossFade("2ha_block_sound");
				break;
				
				case 39:
				animation.CrossFade("2ha_die_sound");
				animation.wrapMode = WrapMode.Once;
				break;
				
				case 40:
				animation.CrossFade("2ha_magic2");
				animation.wrapMode = WrapMode.Loop;
				break;
				
				case 41:
				animation.CrossFade("2ha_hit_sound");
				break;
				
				
				case 42:
				animation.CrossFade("sta_idle");
				animation.wrapMode = WrapMode.Loop;
				break;
				
				case 43:
				animation.CrossFade("sta_walk_sound");
				animation.wrapMode = WrapMode.Loop;
				break;
				
				case 44:
				animation.CrossFade("sta_run");
				animation.wrapMode = WrapMode.Loop;
				break;
				
				case 45:
				animation.CrossFade("sta_search_funct");
				animation.wrapMode = WrapMode.Loop;
				break;
				
				case 46:
				animation.CrossFade("sta_hit_sound");
				break;
				
				case 47:
				nachMagie = true;
				nachMagieTime = Time.time;
				animation.CrossFade("sta_magic_funct");
				animation.wrapMode = WrapMode.Loop;
				break;
				
				case 48:
				animation.CrossFade("sta_block_sound");
				break;
				
				case 49:
				animation.CrossFade("sta_die_sound");
				animation.wrapMode = WrapMode.Once;
				break;
				
				case 50:
				animation.CrossFade("sta_magic2");
				animation.wrapMode = WrapMode.Loop;
				break;
				
				case 51:
				animation.CrossFade("sta_attack1_sound");
				animation.wrapMode = WrapMode.Loop;
				break;
				
				case 52:
				animation.CrossFade("sta_attack2_sound");
				animation.wrapMode = WrapMode.Loop;
				break;
			}
		}
	}
	
	/// <summary>
	/// Footstep clips stay silent while the active quest is Town.
	/// </summary>
	public void WalkSound1(){
		if(mind.playerActiveQuest != "Town") AudioSource.PlayClipAtPoint(walk_sound1, transform.position, sampleVolume);
	}
	
	public void WalkSound2(){
		if(mind.playerActiveQuest != "Town") AudioSource.PlayClipAtPoint(walk_sound2, transform.position, sampleVolume);
	}
	
	/// <summary>
	/// Range with int bounds excludes the maximum, so rand is 1 or 2, picking attack1 or attack3.
	/// </summary>
	public void Attack1Sound(){
		rand = UnityEngine.Random.Range(1, 3);
		if(rand==1) AudioSource.PlayClipAtPoint(attack1, transform.position, sampleVolume);
		if(rand==2) AudioSource.PlayClipAtPoint(attack3, transform.position, sampleVolume);
	}
	
	/// <summary>
	/// Picks attack2 or attack5 with equal chance.
	/// </summary>
	public void Attack2Sound(){
		rand = UnityEngine.Random.Range(1, 3);
		if(rand==1) AudioSource.PlayClipAtPoint(attack2, transform.position, sampleVolume);
		if(rand==2) AudioSource.PlayClipAtPoint(attack5, transform.position, sampleVolume);
	}	
	
	/// <summary>
	/// Any roll other than 1 plays die2.
	/// </summary>
	public void DieSound(){
		rand = UnityEngine.Random.Range(1, 3);
		if(rand==1) AudioSource.PlayClipAtPoint(die1, transform.position, sampleVolume);
		else AudioSource.PlayClipAtPoint(die2, transform.position, sampleVolume);
	}
	
	public void BlockSound(){
		AudioSource.PlayClipAtPoint(block, transform.position, sampleVolume);
	}	
	
    /// <summary>
    /// rand is 1 to 10; rolls 1–9 pick the matching gothit clip and a roll of 10 plays nothing.
    /// </summary>
    public void GotHitSound(){
    	rand = UnityEngine.Random.Range(1, 11);
    	if(rand==1) AudioSource.PlayClipAtPoint(gothit1, transform.position, sampleVolume);
		if(rand==2) AudioSource.PlayClipAtPoint(gothit2, transform.position, sampleVolume);
		if(rand==3) AudioSource.PlayClipAtPoint(gothit3, transform.position, sampleVolume);
		if(rand==4) AudioSource.PlayClipAtPoint(gothit4, transform.position, sampleVolume);
		if(rand==5) AudioSource.PlayClipAtPoint(gothit5, transform.position, sampleVolume);
		if(rand==6) AudioSource.PlayClipAtPoint(gothit6, transform.position, sampleVolume);
		if(rand==7) AudioSource.PlayClipAtPoint(gothit7, transform.position, sampleVolume);
		if(rand==8) AudioSource.PlayClipAtPoint(gothit8, transform.position, sampleVolume);
		if(rand==9) AudioSource.PlayClipAtPoint(gothit9, transform.position, sampleVolume);
    }
    
	public void ShotSound(){
		AudioSource.PlayClipAtPoint(shot, transform.position, sampleVolume);
	}
	
	public void Shot2Sound(){
		AudioSource.PlayClipAtPoint(shot2, transform.position, sampleVolume);
	}
	
	public void StaffSound(){
		AudioSource.PlayClipAtPoint(staff, transform.position, sampleVolume);
	}
	
	public void Staff2Sound(){
		AudioSource.PlayClipAtPoint(staff2, transform.position, sampleVolume);
	}
	
	public void HammerSound(){
		AudioSource.PlayClipAtPoint(hammer, transform.position, sampleVolume);
	}
    

    /// <summary>
    /// Raises mind.animationEnd; also reached from Update 3 seconds after a magic clip.
    /// </summary>
    public void AnimationEnd(){
    	mind.animationEnd = true;
    }
    
    /// <summary>
    /// Sets mind.warriorToMonster; nothing here clears it.
    /// </summary>
    public void HitNow(){
    	mind.warriorToMonster = true;
    }
    
    /// <summary>
    /// Gives the same signal as AnimationEnd and also clears timeSet, so the combat timeout
    /// restarts from the next frame.
    /// </summary>
    public void FinalEnd(){
    	mind.animationEnd = true;
    	timeSet = false;
    }
}
