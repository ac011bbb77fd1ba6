/*
 * Exit prompt that appears at x 0 while mind.exit is set and neither deleteKey nor deleteMushroom
 * is, and hides at x -600 once exit clears. LeaveExit confirms the exit through exitClicked, while
 * StayExit cancels it by clearing exit.
 */
using UnityEngine;

public class ExitField_script : MonoBehaviour {

public void Start()
{
Vector3 pos = transform.position;
pos.x = -600f;
transform.position = pos;
}

public void Update ()
{
if(mind.exit && !mind.deleteKey && !mind.deleteMushroom)
{
Vector3 pos = transform.position;
pos.x = 0;
transform.position = pos;
}

if(!mind.exit)
{
Vector3 pos = transform.position;
pos.x = -600f;
transform.position = pos;
}


}

public void LeaveExit()
{
mind.exitClicked = true;
Vector3 pos = transform.position;
pos.x = -600f;
transform.position = pos;
}

public void StayExit()
{
mind.exit = false;
Vector3 pos = transform.position;
pos.x = -600f;
transform.position = pos;
}

}
