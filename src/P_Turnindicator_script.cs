/*
 * Shows a bobbing turn indicator while mind.playerturn is true and hides it when the turn ends.
 * OnOff limits the show and hide steps to changes of the flag.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using Attribute = System.Attribute;

[Serializable]
public class P_Turnindicator_script : MonoBehaviour
{
	public bool OnOff = false;

	public float AnimationTime = 2;

	public float AnimationTime2 = 1;

	public Material turnindicatorMaterial;

	public bool updown = false;

	public virtual void Awake ()
	{
		DontDestroyOnLoad( transform.gameObject );
		renderer.enabled = false;
	}
	
	public virtual void Update ()
	{
		if ( ( mind.playerturn ) && ( !OnOff ) ) {
			OnOff = true;
			renderer.material = turnindicatorMaterial;
			renderer.enabled = true;

			// Moves the object 0.03 units down over 0.2 seconds, and pingPong loops that move back
			// and forth so the marker bobs for as long as the tween lives.
			iTween.MoveAdd( gameObject, iTween.Hash( new object[]{"y", -0.03f, "time", 0.2f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong} ) );
		}
		if ( ( !mind.playerturn ) && ( OnOff ) ) {
			OnOff = false;
			// Only the renderer is hidden here.
			turnOff(  );
		}
	}
	
	public virtual void turnOff (  )
	{
		renderer.enabled = false;
	}
	
	public virtual void MoveMe (  )
	{
		updown = !updown;
	}
}
