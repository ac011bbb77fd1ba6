/*
 * Keeps the shared mind.exit flag true while an object tagged Player is inside this trigger, and
 * false once it leaves.
 */
using UnityEngine;

[System.Serializable]
public class Exit_script : MonoBehaviour
{
	
	// Update is called once per frame
	public void Update() 
	{
	
	}
	
void OnTriggerEnter (Collider other) {
if (other.tag == "Player") 
	{
	mind.exit = true;
	
	}
}
		
void OnTriggerExit (Collider other) {
if (other.tag == "Player") 
	{
	mind.exit = false;
	
	}
}

	public void Main ()
	{
	
	}
}
