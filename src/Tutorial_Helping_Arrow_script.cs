/*
 * Places a tutorial helper arrow. Its vertical position and flip follow mind.actionButtonsTop,
 * applied in Start and again on frames where mind.resolutionChange is set. Every Update first puts
 * x at -500 and then moves it to a preset x for particular mind.tutorialGoal values.
 */
using UnityEngine;
	
[System.Serializable]
public class Tutorial_Helping_Arrow_script : MonoBehaviour {

public void Start () 
{

// With the buttons at the top, the arrow sits at y -27.68 with z set to 0. Otherwise it sits at
// +27.68 with z set to 180.
if (mind.actionButtonsTop==true) 
	{
	Vector3 NewLocalPos = transform.localPosition;
	NewLocalPos.y = -27.68f;
	transform.localPosition = NewLocalPos;

 	// z is the raw quaternion component, not an angle in degrees.
 	Quaternion NewLocalRote =  transform.localRotation;
	NewLocalRote.z=0;; // <--only works if you set the z value before you assign rotation back to transform.
	transform.localRotation = NewLocalRote;
	}
else 
	{
	Vector3 NewLocalPos2 = transform.localPosition;
	NewLocalPos2.y =  27.68f;
	transform.localPosition = NewLocalPos2;

 	Quaternion NewLocalRote2 =  transform.localRotation;
	NewLocalRote2.z=180;; // <--only works if you set the z value before you assign rotation back to transform.
	transform.localRotation = NewLocalRote2;	
	}

}





public void Update () 
{

// Repeats the Start placement on every frame the flag is set. The flag is not cleared here.
if (mind.resolutionChange==true) 
	{
	if (mind.actionButtonsTop==true) 
		{
		Vector3 NewLocalPos = transform.localPosition;
		NewLocalPos.y = -27.68f;
		transform.localPosition = NewLocalPos;
	
	 	Quaternion NewLocalRote =  transform.localRotation;
		NewLocalRote.z=0;; // <--only works if you set the z value before you assign rotation back to transform.
		transform.localRotation = NewLocalRote;
		}
	else 
		{
		Vector3 NewLocalPos2 = transform.localPosition;
		NewLocalPos2.y =  27.68f;
		transform.localPosition = NewLocalPos2;
	
	 	Quaternion NewLocalRote2 =  transform.localRotation;
		NewLocalRote2.z=180;; // <--only works if you set the z value before you assign rotation back to transform.
		transform.localRotation = NewLocalRote2;	
		}
	}




// Default x for goals without a preset. Both writes happen within one Update, so only the final x
// is rendered.
var NewX = -500;

Vector3 NewLocalPosx = transform.localPosition;
NewLocalPosx.x = NewX;
transform.localPosition = NewLocalPosx;

// Each goal block tests distinct values, so at most one overrides the default. For example, goal
// 12 ends at x 221.94 and goal 5 stays at -500.
if (mind.tutorialGoal == 3) {
var NewX2 = 47.645f;

Vector3 NewLocalPosx2 = transform.localPosition;
NewLocalPosx2.x = NewX2;
transform.localPosition = NewLocalPosx2;
}


if (mind.tutorialGoal == 11 ||
mind.tutorialGoal == 12||
mind.tutorialGoal == 31||
mind.tutorialGoal == 32) {
var NewX3 = 221.94f;

Vector3 NewLocalPosx3 = transform.localPosition;
NewLocalPosx3.x = NewX3;
transform.localPosition = NewLocalPosx3;
}

if (mind.tutorialGoal == 14||
mind.tutorialGoal == 17) {
var NewX4 = -113.19f;

Vector3 NewLocalPosx4 = transform.localPosition;
NewLocalPosx4.x = NewX4;
transform.localPosition = NewLocalPosx4;
}


if (mind.tutorialGoal == 20) {
var NewX5 = -144.541f;

Vector3 NewLocalPosx5 = transform.localPosition;
NewLocalPosx5.x = NewX5;
transform.localPosition = NewLocalPosx5;
}

if (mind.tutorialGoal == 21) {
var NewX6 = -16.35f;

Vector3 NewLocalPosx6 = transform.localPosition;
NewLocalPosx6.x = NewX6;
transform.localPosition = NewLocalPosx6;
}

if (mind.tutorialGoal == 29) {
var NewX7 = -47.8115f;

Vector3 NewLocalPosx7 = transform.localPosition;
NewLocalPosx7.x = NewX7;
transform.localPosition = NewLocalPosx7;
}

if (mind.tutorialGoal == 35) {
var NewX8 = 79.779f;

Vector3 NewLocalPosx8 = transform.localPosition;
NewLocalPosx8.x = NewX8;
transform.localPosition = NewLocalPosx8;
}

if (mind.tutorialGoal == 38)
{
var NewX9 = 112.034f;

Vector3 NewLocalPosx9 = transform.localPosition;
NewLocalPosx9.x = NewX9;
transform.localPosition = NewLocalPosx9;
}

if (mind.tutorialGoal == 42) 
{
var NewX10 = 143.892f;

Vector3 NewLocalPosx10 = transform.localPosition;
NewLocalPosx10.x = NewX10;
transform.localPosition = NewLocalPosx10;
}
}

public void Main () {
}
}
