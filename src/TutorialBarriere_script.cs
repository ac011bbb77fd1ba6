/*
 * Moves a tutorial barrier out of the way once the tutorial has progressed far enough. Below the
 * threshold it sits at x 13.57, and at or above it the barrier goes to x 22.
 */
using UnityEngine;

public class TutorialBarriere_script : MonoBehaviour
{
	public int barriereNummer;

void Update () 
	{
		if(barriereNummer == 1)
		{
			// Barrier 1 opens at tutorialGoal 28 and barrier 2 at 34. Any other barriereNummer is
			// never moved.
			if(mind.tutorialGoal < 28)
			{
				float newx = 13.57f;
				transform.position = new Vector3(newx, transform.position.y, transform.position.z);
			}else{
				float newx = 22f;
				transform.position = new Vector3(newx, transform.position.y, transform.position.z);
			}
		}
	
		if(barriereNummer == 2)
		{
			if(mind.tutorialGoal < 34)
			{
				float newx = 13.57f;
				transform.position = new Vector3(newx, transform.position.y, transform.position.z);
			}else{
				float newx = 22f;
				transform.position = new Vector3(newx, transform.position.y, transform.position.z);
			}
		}
	}
}
