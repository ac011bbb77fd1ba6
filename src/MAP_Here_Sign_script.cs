/*
 * Moves the "you are here" marker on a map to the spot for mind.playerLastQuest. It does this
 * every frame. First it resets the marker to x 10 and z 0, then it overwrites x and z when the
 * quest name matches one of four strings. For example, "Goblins" places it at (-2.51, y, 0.609).
 * Any other name leaves it at (10, y, 0). The y value is never changed.
 */
using UnityEngine;

public class MAP_Here_Sign_script : MonoBehaviour
{



	void Update () 
	{
		float newx = 10.0f;
	transform.position = new Vector3(newx, transform.position.y, transform.position.z); 

	int newz = 0;
	transform.position = new Vector3(transform.position.x, transform.position.y, newz); 

		if(mind.playerLastQuest == "Rat_Problem")
		{
			float newx1 = -0.023f;
			transform.position = new Vector3(newx1, transform.position.y, transform.position.z); 

			float newz1 = 1.195f;
			transform.position = new Vector3(transform.position.x, transform.position.y, newz1); 
		}
		
		if(mind.playerLastQuest == "FamilyCrypt")
		{
			float newx2 = 2.235f;
			transform.position = new Vector3(newx2, transform.position.y, transform.position.z); 

			float newz2 = -1.124f;
			transform.position = new Vector3(transform.position.x, transform.position.y, newz2); 
		}
		
		if(mind.playerLastQuest == "Goblins")
		{
			float newx3 = -2.51f;
			transform.position = new Vector3(newx3, transform.position.y, transform.position.z); 

			float newz3 = 0.609f;
			transform.position = new Vector3(transform.position.x, transform.position.y, newz3); 
		}
		
		if(mind.playerLastQuest == "Mushrooms")
		{ 
			float newx4 = 1.485f;
			transform.position = new Vector3(newx4, transform.position.y, transform.position.z); 

			float newz4 = 0.312f;
			transform.position = new Vector3(transform.position.x, transform.position.y, newz4); 
		}
	}
}
