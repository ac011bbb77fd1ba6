/*
 * Places one initiative button in a column under the "platz1" marker, using mind.hitText ("1" to
 * "10") as its slot. During combat the button turns ACTIVE while its slot equals
 * mind.initiativeMarker and NORMAL otherwise. Once combatModeStart or combatMode is off, it shows
 * OVER and destroys itself 0.2 s later. Every control-state change is also stored in state, which
 * Wait reapplies at the end of the frame.
 */
using System;
using UnityEngine;



[Serializable]
public class initiative_placement : MonoBehaviour
{
	
	
	public virtual void Awake()
	{
		// state mirrors each SetControlState call as an int (0 with NORMAL, 1 with OVER, 2 with
		// ACTIVE) because Wait casts it back to the enum.
		state = 0;
		location = GameObject.Find("platz1");
		// A hitText outside "1" to "10" matches no branch, leaving position and myNumber as they
		// were.
		if (mind.hitText == "1")
		{
			transform.position = location.transform.position;
			myNumber = 0;
			meSelf.SetControlState(UIButton.CONTROL_STATE.ACTIVE);
			state = 2;
		}
		// Slot n sits 32*(n-1) units below the marker with myNumber n-1; for example "4" gives -96
		// and myNumber 3.
		if (mind.hitText == "2")
		{
			transform.position = location.transform.position;
			Vector3 position = transform.position;
			position.y = position.y - 32f;
			transform.position = position;
			myNumber = 1;
			meSelf.SetControlState(UIButton.CONTROL_STATE.NORMAL);
		}
		if (mind.hitText == "3")
		{
			transform.position = location.transform.position;
			Vector3 position = transform.position;
			position.y = position.y - 64f;
			transform.position = position;
			myNumber = 2;
			meSelf.SetControlState(UIButton.CONTROL_STATE.NORMAL);
		}
		// Slots 4 to 10 set no state here; state stays 0, which the first Wait applies as NORMAL.
		if (mind.hitText == "4")
		{
			transform.position = location.transform.position;
			Vector3 position = transform.position;
			position.y = position.y - 96f;
			transform.position = position;
			myNumber = 3;
		}
		if (mind.hitText == "5")
		{
			transform.position = location.transform.position;
			Vector3 position = transform.position;
			position.y = position.y - 128f;
			transform.position = position;
			myNumber = 4;
		}
		if (mind.hitText == "6")
		{
			transform.position = location.transform.position;
			Vector3 position = transform.position;
			position.y = position.y - 160f;
			transform.position = position;
			myNumber = 5;
		}
		if (mind.hitText == "7")
		{
			transform.position = location.transform.position;
			Vector3 position = transform.position;
			position.y = position.y - 192f;
			transform.position = position;
			myNumber = 6;
		}
		if (mind.hitText == "8")
		{
			transform.position = location.transform.position;
			Vector3 position = transform.position;
			position.y = position.y - 224f;
			transform.position = position;
			myNumber = 7;
		}
		if (mind.hitText == "9")
		{
			transform.position = location.transform.position;
			Vector3 position = transform.position;
			position.y = position.y - 256f;
			transform.position = position;
			myNumber = 8;
		}
		if (mind.hitText == "10")
		{
			transform.position = location.transform.position;
			Vector3 position = transform.position;
			position.y = position.y - 288f;
			transform.position = position;
			myNumber = 9;
		}
	}
	
	
	public virtual void Start()
	{
		// big stays false for 0.4 s, delaying initiative highlighting after spawn.
		pause = Time.time + 0.4f;
	}
	
	
	public virtual void Update()
	{
		// Only x follows the marker after a resolution change, so the slot's y offset is kept.
		if (mind.resolutionChange)
		{
			Vector3 position = transform.position;
			position.x = location.transform.position.x;
			transform.position = position;
		}
		if (!big && !(pause >= Time.time))
		{
			big = true;
		}
		if (!mind.combatModeStart || !mind.combatMode)
		{
			// done makes the exit run once; the 0.2 s pause lets the OVER state show before
			// destruction.
			if (!done)
			{
				meSelf.SetControlState(UIButton.CONTROL_STATE.OVER);
				done = true;
				pause = Time.time + 0.2f;
				state = 1;
			}
		}
		if (done && !(pause >= Time.time))
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		if (mind.combatModeStart && big)
		{
			// For example, with initiativeMarker 2 the button from hitText "3" turns ACTIVE and
			// all others NORMAL.
			if (myNumber == mind.initiativeMarker)
			{
				meSelf.SetControlState(UIButton.CONTROL_STATE.ACTIVE);
				state = 2;
			}
			else
			{
				meSelf.SetControlState(UIButton.CONTROL_STATE.NORMAL);
				state = 0;
			}
		}
		// A new Wait starts every frame, so the stored state is applied again at the end of each
		// frame.
		StartCoroutine_Auto(Wait());
	}
	
	
	public virtual void LateUpdate()
	{
	}
	
	public virtual System.Collections.IEnumerator Wait()
	{
		yield return new WaitForEndOfFrame();
		meSelf.SetControlState((UIButton.CONTROL_STATE)state);
	}
	
	public GameObject location;
	
	public int myNumber;
	
	public UIButton meSelf;
	
	public bool done;
	
	public bool big;
	
	private int state;
	
	public float pause;
	
	
	public virtual void Main ()
	{
	}
}
