/*
 * A spike-ivy trap that rises 0.5 units and turns -180 degrees over 0.5 seconds when it appears.
 * It sets mind.activatedTrap once if the Player touches it. After one second it sinks back and
 * turns back over 0.5 seconds, then waits another second and destroys itself. It is removed at
 * once if the player dies.
 */
using UnityEngine;
using System.Collections;

public class trap_ivy_master_script : MonoBehaviour
{
	public AudioClip spikeSound;
	public float soundVolume = 1.0f;
	public bool hitit;
	private bool killStarted = false;

	void Awake () 
	{

		soundVolume = mind.sfx_volume;
		AudioSource.PlayClipAtPoint(spikeSound, this.gameObject.transform.position, soundVolume);
		iTween.MoveTo(this.gameObject, iTween.Hash("x", this.gameObject.transform.position.x, "y", this.gameObject.transform.position.y + 0.5f, "z", this.gameObject.transform.position.z, "time", 0.5f, "easetype", iTween.EaseType.linear));
		iTween.RotateAdd(this.gameObject, iTween.Hash("x", 0f, "y", -180f, "z", 0f, "time", 0.5f, "easetype", iTween.EaseType.linear));
	}

	void Update ()
	{
		if(mind.playerIsDead)Destroy (this.gameObject);
		// killStarted ensures only a single Killme coroutine runs, started on the first frame.
		if (!killStarted) {
			killStarted = true;
			StartCoroutine(Killme());
		}
	}

	void OnTriggerEnter (Collider other) 
	{
		// The hitit flag makes one trap instance count as at most one hit.
		if (other.gameObject.tag == "Player" && !hitit) 
		{
			mind.activatedTrap = true;
			print("getroffen");
			hitit = true;
		}
	}

	IEnumerator Killme()
	{
		yield return new WaitForSeconds(1);
		// Retracting mirrors the Awake motion: down 0.5 and +180 degrees, so the spike ends at its
		// start pose. The object is destroyed about two seconds after Killme starts.
		iTween.MoveTo(this.gameObject, iTween.Hash("x", this.gameObject.transform.position.x, "y", this.gameObject.transform.position.y - 0.5f, "z", this.gameObject.transform.position.z, "time", 0.5f, "easetype", iTween.EaseType.linear));
		iTween.RotateAdd(this.gameObject, iTween.Hash("x", 0f, "y", 180f, "z", 0f, "time", 0.5f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds(1);
		Destroy(this.gameObject);
	}
}
