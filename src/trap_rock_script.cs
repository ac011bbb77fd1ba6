/*
 * On any collision, sets mind.activatedTrap if the other object is tagged Player, and destroys
 * itself one second after the first collision.
 */
using UnityEngine;
using System.Collections;

public class trap_rock_script : MonoBehaviour {

	void Update () {
	
	}
	
	void OnCollisionEnter(Collision other) {
		if (other.gameObject.tag == "Player") {
			if (!mind.activatedTrap) {
				mind.activatedTrap = true;
			}
		}
		
		StartCoroutine(Killme());
	}
	
	IEnumerator Killme() {
		yield return new WaitForSeconds(1);
		Destroy(this.gameObject);
	}
}
