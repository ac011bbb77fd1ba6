/*
 * Fades a level-up sign in when mind.levelUpSign becomes true and fades it out when the flag
 * clears. OnOff records the shown state, so each fade starts only on a change of the flag. The
 * script also clears the flag itself after signShowtime seconds, so the sign removes itself
 * without outside help.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using Attribute = System.Attribute;

[Serializable]
public class P_LevelUpSign_script : MonoBehaviour
{
	public bool OnOff = false;

	public float AnimationTime = 2;

	public Material turnindicatorMaterial;

	public float signTimer = 0;

	public float signShowtime = 10;

	public virtual void Awake ()
	{
		DontDestroyOnLoad( transform.gameObject );
		renderer.enabled = false;
	}
	
	public virtual void Update ()
	{
		if ( ( mind.levelUpSign ) && ( !OnOff ) ) {
			// Stamps the show time so the timeout check at the end of Update can measure from it.
			signTimer = Time.time;
			OnOff = true;
			renderer.material = turnindicatorMaterial;
			renderer.enabled = true;
			// Snaps the material colour to transparent black first, so the following ColorTo
			// always fades from zero up to opaque white over AnimationTime.
			iTween.ColorFrom( gameObject, iTween.Hash( new object[]{"r", 0, "g", 0, "b", 0, "a", 0, "namedcolorvalue", iTween.NamedValueColor._Color} ) );
			iTween.ColorTo( gameObject, iTween.Hash( new object[]{"r", 1, "g", 1, "b", 1, "a", 1f, "time", AnimationTime, "delay", 0, "namedcolorvalue", iTween.NamedValueColor._Color, "easetype", iTween.EaseType.linear} ) );
		}
		if ( ( !mind.levelUpSign ) && ( OnOff ) ) {
			OnOff = false;
			// Fades back to transparent over AnimationTime, and the oncomplete callback then calls
			// turnOff to hide the renderer once the fade has finished.
			iTween.ColorTo( gameObject, iTween.Hash( new object[]{"r", 0, "g", 0, "b", 0, "a", 0, "time", AnimationTime, "delay", 0, "namedcolorvalue", iTween.NamedValueColor._Color, "easetype", iTween.EaseType.linear, "oncomplete", "turnOff"} ) );
		}
		// For example, shown at Time.time 50 with signShowtime 10, the flag is cleared just after
		// 60, and the fade-out branch above runs on the next frame.
		if ( ( signTimer + signShowtime < Time.time ) && ( OnOff ) )
			mind.levelUpSign = false;
	}
	
	public virtual void turnOff (  )
	{
		renderer.enabled = false;
	}
}
