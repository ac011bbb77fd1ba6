/*
 * Shows the tutorial key at (5.07, 0.1, 6.7) once tutorialGoal reaches 10, and otherwise keeps it
 * off at x 600.
 */
using UnityEngine;

public class TutorialKey_script : MonoBehaviour
{

void Update () 
	{
		if(mind.tutorialGoal >= 10)
			transform.position = new Vector3(5.07f, 0.1f, 6.7f);
		else
			transform.position = new Vector3(600.0f, 0.1f, 6.7f);

	}

}
