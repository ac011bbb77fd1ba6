/*
 * Picks the first scene for the active quest: each LateUpdate compares mind.playerActiveQuest with
 * the known quest names and loads the matching scene, in most branches also setting questStart and
 * gameLoaded and destroying the loader. Start first marks a scene change and resets oldRoom.
 */
using UnityEngine;
using System.Collections;

public class LevelLoader_script : MonoBehaviour {

	/// <summary>
	/// Set by Waiting one second after it starts; gates the Town branch.
	/// </summary>
	public bool jetzt = false;

	void Start () {
		mind.changeScene = true;
		mind.oldRoom = 0;
	}
	void Update () {
	
	}
	
	void LateUpdate () {
		if (mind.playerActiveQuest == "Rat_Problem") {
			Application.LoadLevel("R_Room_001");
			mind.questStart = true;
			mind.gameLoaded = true;
			Destroy(gameObject);
		}
		
		if (mind.playerActiveQuest == "FamilyCrypt") {
			Application.LoadLevel("F_Room_001");
			mind.questStart = true;
			mind.gameLoaded = true;
			Destroy(gameObject);
		}
		
		if (mind.playerActiveQuest == "Goblins") {
			Application.LoadLevel("G_Room_001");
			mind.questStart = true;
			mind.gameLoaded = true;
			Destroy(gameObject);
		}
		
		if (mind.playerActiveQuest == "Mushrooms") {
			Application.LoadLevel("M_Room_001");
			mind.questStart = true;
			mind.gameLoaded = true;
			Destroy(gameObject);
		}
		
		if (mind.playerActiveQuest == "Hunting1") {
			Application.LoadLevel("Hunting_001");
			mind.questStart = true;
			mind.gameLoaded = true;
			Destroy(gameObject);
		}
		
		if (mind.playerActiveQuest == "Hunting2") {
			Application.LoadLevel("Hunting_002");
			mind.questStart = true;
			mind.gameLoaded = true;
			Destroy(gameObject);
		}
		
		if (mind.playerActiveQuest == "Hunting3") {
			Application.LoadLevel("Hunting_003");
			mind.questStart = true;
			mind.gameLoaded = true;
		}
		
		// Each frame starts another Waiting, so jetzt turns true one second after the first frame
		// with Town active; only then is Map loaded with playerToTown set.
		if (mind.playerActiveQuest == "Town") {
			StartCoroutine(Waiting());
			if (jetzt) {
				mind.playerToTown = true;
				Application.LoadLevel("Map");
				Destroy(gameObject);
			}
		}
		
		if (mind.playerActiveQuest == "Tutorial") {
			StartCoroutine(Waiting());
			Application.LoadLevel("Tutorial_Room_001");
			Destroy(gameObject);
		}
	}
	
	IEnumerator Waiting () {
		yield return new WaitForSeconds(1);
		jetzt = true;
	}
}
