/*
 * Spinning tutorial arrow that counts the player's entries into its trigger in mind.tutorialGoal
 * and moves each frame to a fixed spot picked from that count.
 */
using UnityEngine;

[System.Serializable]
public class tutorial_arrow_script : MonoBehaviour {

float targetX;
float targetY = 1.0F;
float targetZ;
float animationTime = 5;
bool playerInside;


void Start () {
    iTween.RotateBy(gameObject, iTween.Hash("x", targetX, "y", targetY, "z", targetZ, "time", animationTime, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
}

/// <summary>
/// Adds one to tutorialGoal once each time the player comes inside the trigger.
/// </summary>
void OnTriggerStay(Collider other) {	
    if (other.tag == "Player" && !playerInside) {
playerInside = true;
mind.tutorialGoal=mind.tutorialGoal+1;
print(mind.tutorialGoal);
    }
}

/// <summary>
/// Clearing the flag lets the next entry add one again.
/// </summary>
void OnTriggerExit(Collider other) {
    if (other.tag == "Player") {
        playerInside = false;
    }
}

void Update () {
// Default spot for counts without their own case: tutorialGoal 3 stays here, 0 or 1 moves to the
// first spot, 5 to the next.
transform.position = new Vector3(-4f,0.5f,12.132f);
	if (mind.tutorialGoal < 2){
    transform.position = new Vector3(0.689f,0.5f,12.132f);
    }
    
    if (mind.tutorialGoal == 5){
    transform.position = new Vector3(3.145f ,0.5f,7.419f);
    }
    
    if (mind.tutorialGoal == 7){
    transform.position = new Vector3(7.15f,0.5f,11.559f);
    }

    if (mind.tutorialGoal == 26){
    transform.position = new Vector3(13.45f,0.5f,9.466f);
    }

    if (mind.tutorialGoal == 33){
    transform.position = new Vector3(13.235f,0.5f,3.852f);
    }

    if (mind.tutorialGoal == 40){
    transform.position = new Vector3(13.477f,0.5f,-1.502f);
    }
}
}
