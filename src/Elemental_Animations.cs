/*
 * Drives an elemental's walk and attack animations and its attack effect, with every choice keyed
 * on myNumber, which SetNumber assigns. Walk raises mind.elemental_walking and starts a looping
 * walk clip; Attack cross-fades into an attack clip; AttackSend spawns an effect prefab at
 * mind.combatEnemyPosition and swaps the walking flag for mind.elemental_attacking. Several effect
 * scripts in this document set elemental_attacking back to false when their timers end, so the
 * flag marks an attack from spawn to finish.
 */
using UnityEngine;

public class Elemental_Animations : MonoBehaviour {

	/// <summary>
	/// Selects every branch below; only 1200 to 1219 match, so with any other number, including the
	/// default 0, no clip plays and no effect spawns, though the mind flags are still set.
	/// </summary>
	public int myNumber;
	public AudioClip fire_moveSound;
	public AudioClip fire_attackSound;
	public AudioClip water_moveSound;
	public AudioClip water_attackSound;
	public AudioClip earth_moveSound;
	public AudioClip earth_attackSound;
	public AudioClip wind_moveSound;
	public AudioClip wind_attackSound;
	/// <summary>
	/// Start replaces this default with mind.sfx_volume.
	/// </summary>
	public float soundVolume = 1.0f;
	/// <summary>
	/// Effect prefabs for AttackSend; which one spawns depends on the group of five numbers
	/// myNumber falls in (1200–1204, 1205–1209, 1210–1214, 1215–1219).
	/// </summary>
	public Transform fireFX1;
	public Transform fireFX2;
	public Transform fireFX3;
	public Transform fireFX4;
	public Transform fireFX5;
	public Transform waterFX1;
	public Transform waterFX2;
	public Transform waterFX3;
	public Transform waterFX4;
	public Transform waterFX5;
	public Transform earthFX1;
	public Transform earthFX2;
	public Transform earthFX3;
	public Transform earthFX4;
	public Transform earthFX5;
	public Transform windFX1;
	public Transform windFX2;
	public Transform windFX3;
	public Transform windFX4;
	public Transform windFX5;

	void Start () {
		soundVolume = mind.sfx_volume;
	}
	
	void Update () {
	
	}
	
	/// <summary>
	/// Sets the walking flag first, for any number, then plays a walk clip chosen by myNumber and
	/// sets the wrap mode to Loop so the walk repeats.
	/// </summary>
	public void Walk () {
		mind.elemental_walking = true;
		if (myNumber == 1200) {
			animation.Play ("fire_walk1");
			animation.wrapMode = WrapMode.Loop;
		}
		else if (myNumber == 1201) {
			animation.Play ("fire_walk2");
			animation.wrapMode = WrapMode.Loop;
		}
		else if (myNumber == 1202) {
			animation.Play ("fire_walk3");
			animation.wrapMode = WrapMode.Loop;
		}
		else if (myNumber == 1203) {
			animation.Play ("fire_walk4");
			animation.wrapMode = WrapMode.Loop;
		}
		else if (myNumber == 1204) {
			animation.Play ("fire_walk5");
			animation.wrapMode = WrapMode.Loop;
		}
		else if (myNumber == 1207) {
			animation.Play ("fire_walk1");
			animation.wrapMode = WrapMode.Loop;
		}
		else if (myNumber == 1206) {
			animation.Play ("fire_walk2");
			animation.wrapMode = WrapMode.Loop;
		}
		else if (myNumber == 1205) {
			animation.Play ("fire_walk3");
			animation.wrapMode = WrapMode.Loop;
		}
		else if (myNumber == 1208) {
			animation.Play ("fire_walk4");
			animation.wrapMode = WrapMode.Loop;
		}
		else if (myNumber == 1209) {
			animation.Play ("fire_walk5");
			animation.wrapMode = WrapMode.Loop;
		}
		else if (myNumber == 1211) {
			animation.Play ("fire_walk1");
			animation.wrapMode = WrapMode.Loop;
		}
		else if (myNumber == 1210) {
			animation.Play ("fire_walk2");
			animation.wrapMode = WrapMode.Loop;
		}
		else if (myNumber == 1213) {
			animation.Play ("fire_walk3");
			animation.wrapMode = WrapMode.Loop;
		}
		else if (myNumber == 1214) {
			animation.Play ("fire_walk4");
			animation.wrapMode = WrapMode.Loop;
		}
		else if (myNumber == 1212) {
			animation.Play ("fire_walk5");
			animation.wrapMode = WrapMode.Loop;
		}
		else if (myNumber == 1219) {
			animation.Play ("fire_walk1");
			animation.wrapMode = WrapMode.Loop;
		}
		else if (myNumber == 1218) {
			animation.Play ("fire_walk2");
			animation.wrapMode = WrapMode.Loop;
		}
		else if (myNumber == 1217) {
			animation.Play ("fire_walk3");
			animation.wrapMode = WrapMode.Loop;
		}
		else if (myNumber == 1216) {
			animation.Play ("fire_walk4");
			animation.wrapMode = WrapMode.Loop;
		}
		else if (myNumber == 1215) {
			animation.Play ("fire_walk5");
			animation.wrapMode = WrapMode.Loop;
		}
	
	}
	
	/// <summary>
	/// CrossFade blends from the current clip into the attack clip instead of cutting to it; within
	/// each group the clip index follows the number in order, e.g. 1213 gives 1213 − 1210 + 1 = 4,
	/// so fire_attack4.
	/// </summary>
	public void Attack () {
		if (myNumber == 1200) {
			animation.CrossFade("fire_attack1");
			animation.wrapMode = WrapMode.Loop;
		}
		else if (myNumber == 1201) {
			animation.CrossFade("fire_attack2");		
			animation.wrapMode = WrapMode.Loop;
		}
		else if (myNumber == 1202) {
			animation.CrossFade("fire_attack3");	
			animation.wrapMode = WrapMode.Loop;
		}
		else if (myNumber == 1203) {
			animation.CrossFade("fire_attack4");
			animation.wrapMode = WrapMode.Loop;
		}
		else if (myNumber == 1204) {
			animation.CrossFade("fire_attack5");		
			animation.wrapMode = WrapMode.Loop;
		}
		else if (myNumber == 1205) {
			animation.CrossFade("fire_attack1");
			animation.wrapMode = WrapMode.Once;
		}
		else if (myNumber == 1206) {
			animation.CrossFade("fire_attack2");
			animation.wrapMode = WrapMode.Loop;
		}
		else if (myNumber == 1207) {
			animation.CrossFade("fire_attack3");
			animation.wrapMode = WrapMode.Loop;
		}
		else if (myNumber == 1208) {
			animation.CrossFade("fire_attack4");
			animation.wrapMode = WrapMode.Loop;
		}
		else if (myNumber == 1209) {
			animation.CrossFade("fire_attack5");
			animation.wrapMode = WrapMode.Loop;
		}
		else if (myNumber == 1210) {
			animation.CrossFade("fire_attack1");
			animation.wrapMode = WrapMode.Once;
		}
		else if (myNumber == 1211) {
			animation.CrossFade("fire_attack2");
			animation.wrapMode = WrapMode.Loop;
		}
		else if (myNumber == 1212) {
			animation.CrossFade("fire_attack3");
			animation.wrapMode = WrapMode.Loop;
		}
		else if (myNumber == 1213) {
			animation.CrossFade("fire_attack4");
			animation.wrapMode = WrapMode.Loop;
		}
		else if (myNumber == 1214) {
			animation.CrossFade("fire_attack5");
			animation.wrapMode = WrapMode.Loop;
		}
		else if (myNumber == 1215) {
			animation.CrossFade("fire_attack1");
			animation.wrapMode = WrapMode.Once;
		}
		else if (myNumber == 1216) {
			animation.CrossFade("fire_attack2");
			animation.wrapMode = WrapMode.Loop;
		}
		else if (myNumber == 1217) {
			animation.CrossFade("fire_attack3");
			animation.wrapMode = WrapMode.Loop;
		}
		else if (myNumber == 1218) {
			animation.CrossFade("fire_attack4");
			animation.wrapMode = WrapMode.Loop;
		}
		else if (myNumber == 1219) {
			animation.CrossFade("fire_attack5");
			animation.wrapMode = WrapMode.Loop;
		}
	}
	
	/// <summary>
	/// Spawns the attack effect for myNumber, then ends walking and starts attacking; the flag swap
	/// at the end runs for every number, matched or not.
	/// </summary>
	public void AttackSend () {
		// Audio wird im FX-Script gesendet...
		Vector3 fxspawn;
		fxspawn = new Vector3(0,0,0);
		// The first number of each group copies the enemy position into fxspawn and raises its y
		// before spawning, e.g. for 1210 with the enemy at (3, 0, 4) earthFX1 appears at (3, 0.5,
		// 4); the other numbers spawn right at the enemy position.
		if (myNumber == 1200) {
			fxspawn = mind.combatEnemyPosition;
			fxspawn.y = fxspawn.y + 0.5f;
			Instantiate(fireFX1, fxspawn, Quaternion.identity);
		}
		else if (myNumber == 1201) {
			Instantiate(fireFX2, mind.combatEnemyPosition, Quaternion.identity);
		}
		else if (myNumber == 1202) {
			Instantiate(fireFX3, mind.combatEnemyPosition, Quaternion.identity);
		}
		else if (myNumber == 1203) {
			Instantiate(fireFX3, mind.combatEnemyPosition, Quaternion.identity);
		}
		else if (myNumber == 1204) {
			Instantiate(fireFX3, mind.combatEnemyPosition, Quaternion.identity);
		}
		
		else if (myNumber == 1205) {
			// For 1205 the lift is 0, so waterFX1 spawns at the enemy's own height.
			fxspawn = mind.combatEnemyPosition;
			fxspawn.y = fxspawn.y + 0;
			Instantiate(waterFX1, fxspawn, Quaternion.identity);
		}
		else if (myNumber == 1206) {
			Instantiate(waterFX1, mind.combatEnemyPosition, Quaternion.identity);
		}
		else if (myNumber == 1207) {
			Instantiate(waterFX1, mind.combatEnemyPosition, Quaternion.identity);
		}
		else if (myNumber == 1208) {
			Instantiate(waterFX1, mind.combatEnemyPosition, Quaternion.identity);
		}
		else if (myNumber == 1209) {
			Instantiate(waterFX1, mind.combatEnemyPosition, Quaternion.identity);
		}
		
		else if (myNumber == 1210) {
			fxspawn = mind.combatEnemyPosition;
			fxspawn.y = fxspawn.y + 0.5f;
			Instantiate(earthFX1, fxspawn, Quaternion.identity);
		}
		else if (myNumber == 1211) {
			Instantiate(earthFX1, mind.combatEnemyPosition, Quaternion.identity);
		}
		else if (myNumber == 1212) {
			Instantiate(earthFX1, mind.combatEnemyPosition, Quaternion.identity);
		}
		else if (myNumber == 1213) {
			Instantiate(earthFX1, mind.combatEnemyPosition, Quaternion.identity);
		}
		else if (myNumber == 1214) {
			Instantiate(earthFX1, mind.combatEnemyPosition, Quaternion.identity);
		}
		
		else if (myNumber == 1215) {
			fxspawn = mind.combatEnemyPosition;
			fxspawn.y = fxspawn.y + 0.5f;
			Instantiate(windFX1, fxspawn, Quaternion.identity);
		}
		else if (myNumber == 1216) {
			Instantiate(windFX1, mind.combatEnemyPosition, Quaternion.identity);
		}
		else if (myNumber == 1217) {
			Instantiate(windFX1, mind.combatEnemyPosition, Quaternion.identity);
		}
		else if (myNumber == 1218) {
			Instantiate(windFX1, mind.combatEnemyPosition, Quaternion.identity);
		}
		else if (myNumber == 1219) {
			Instantiate(windFX1, mind.combatEnemyPosition, Quaternion.identity);
		}
		
		// The effect scripts reset elemental_attacking once their own delays run out.
		mind.elemental_walking = false;
		mind.elemental_attacking = true;
	}
	
	/// <summary>
	/// Must run before Walk, Attack or AttackSend for them to pick a clip or effect; the value is
	/// stored as given, with no range check.
	/// </summary>
	public void SetNumber (int zahl) {
		myNumber = zahl;
	}


}
