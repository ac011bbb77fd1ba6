/*
 * Keeps only the spawn point named after mind.oldRoom and hands its position and rotation to mind
 * as the player start. It destroys itself after half a second. Every other spawn point destroys
 * itself at once.
 */
using System.Collections;
using System.Xml.Serialization;
using System;
using UnityEngine;

[System.Serializable]
public class Player_spawn_script : MonoBehaviour {
	public string roomcount;
	public int oldRoom = 0;
	
	public virtual void Awake (){
		mind.new_room = true;
		// schauen dass nurnoch spawnpoint auf boden ist :)
		// im trigger nach unten
			RaycastHit hit;
			float objdistance = 0;
		if (name == "PlayerSpawn" + mind.oldRoom){
			// Measures the distance to the ground and subtracts 0.05. A hit 1.05 below gives 1.0,
			// which puts targetcircle 0.05 above the ground. With no hit, targetcircle stays at
			// spawn height.
			if(Physics.Raycast(transform.position, -Vector3.up, out hit)){
				objdistance = hit.distance - 0.05f;
			}			
			mind.player_start_position = transform.position;
			mind.player_start_rotation = transform.rotation;
			mind.targetcircle = transform.position;
			mind.targetcircle.y = transform.position.y-objdistance;
			StartCoroutine( Waiting() );
		} else {
			// destroy for optimization
			Destroy(gameObject);
		}
	}
	
	public virtual void Update () {

	}	
	
	
	// move start aslong we waiting 
	public virtual System.Collections.IEnumerator Waiting(){
		yield return new WaitForSeconds(0.5f);
		mind.changeScene = false;
		Destroy(gameObject);
	}
}
