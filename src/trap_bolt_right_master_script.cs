/*
 * A crossbow-bolt trap projectile like the left-hand one but moving 20 units toward positive x
 * over 0.8 seconds. The first touch on the Player sets mind.activatedTrap. Trigger contact or an
 * Update starts a one-second countdown after which the bolt destroys itself.
 */
using UnityEngine;
using System.Collections;

public class trap_bolt_right_master_script : MonoBehaviour
{
	public AudioClip boltSound;
	public float soundVolume = 1.0f;
	public bool hitit;

	void Awake () 
	{

		soundVolume = mind.sfx_volume;
		AudioSource.PlayClipAtPoint(boltSound, this.gameObject.transform.position, soundVolume);
		iTween.MoveTo(this.gameObject, iTween.Hash("x", this.gameObject.transform.position.x + 20, "y", this.gameObject.transform.position.y, "z", this.gameObject.transform.position.z, "time", 0.8f, "easetype", iTween.EaseType.linear));
	
	}

	void Update ()
	{
		StartCoroutine(Killme());
	}

	void OnTriggerEnter (Collider other) 
	{
		if (other.gameObject.tag == "Player") 
		{		
			// hitit makes the trap report the hit only once per bolt.
			if(!hitit)
			{
			mind.activatedTrap = true;
			print("getroffen");
			hitit = true;
			}
		}
		StartCoroutine(Killme());	
	}

	
	IEnumerator Killme()
	{
		yield return new WaitForSeconds(1);
			Destroy(this.gameObject);
	}
}
