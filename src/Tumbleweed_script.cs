/*
 * Wraps a drifting object around: once its x exceeds 8.4 it is moved back to x = startX, and the
 * value of startY is written to its z.
 */
using UnityEngine;

public class Tumbleweed_script : MonoBehaviour
{
	public float startX = -8.45f;
	public float startY = 3.81f;


	void Update () 
	{
		if(transform.position.x >8.4f)
		{
		float newx = startX;
		transform.position = new Vector3(newx, transform.position.y, transform.position.z); 
		
		float newz = startY;
		transform.position = new Vector3(transform.position.x, transform.position.y, newz); 
		}		
	}

}
