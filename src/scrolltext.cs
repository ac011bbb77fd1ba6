/*
 * Scrolls a credits object upward in a loop: an iTween tween takes a value from 26 to -55 over 60
 * seconds, CreditsMove stores it, and Update copies it into the y position each frame, restarting
 * when done.
 */
using UnityEngine;
using System.Xml.Serialization;

[System.Serializable]
public class scrolltext : MonoBehaviour{
	
	float tween_cred_y;
	
	bool	creditsUp = false;
	
	// Use this for initialization
	public scrolltext(){
		tween_cred_y = 26;
	}
	
	// Update is called once per frame
	public virtual void Update (){
		float tween_pos_cy;
		Vector3 local = gameObject.transform.position;
		local.y = ( tween_pos_cy = tween_cred_y);
		gameObject.transform.position = local;
	}
	
	public virtual void CreditsUp (){
		// The flag stops a second tween starting while one is running.
		if ( ! creditsUp )
		{
			iTween.ValueTo ( gameObject, iTween.Hash( "from", 26f, "to", -55f, "time", 60f, "onupdate", "CreditsMove", "easetype", "linear","oncomplete","StartAgain") );
			creditsUp = true;
		}
	}
	public virtual void CreditsMove ( float poscy ){
		tween_cred_y = poscy;
	}
	public virtual void StartAgain (){
		creditsUp = false;
		CreditsUp ();
	}
	public virtual void StartCredits () {
		// Clearing the flag first makes the call start a new tween even if one is already active.
		creditsUp = false;
		CreditsUp ();
	}
	public virtual void Main (){
	}
}
