/*
 * Waits until the item, mana and mana-level load flags are all clear, then fades the main camera
 * in and removes itself, so this happens once.
 */
using System;
using UnityEngine;


[Serializable]
public class fadeIN_controller_script : MonoBehaviour
{
	
	
	public virtual void Start()
	{
		
	}
	
	
	public virtual void LateUpdate()
	{
		if (!mind.playerItemLoad && !mind.playerManaLoad && !mind.manalevelLoaded)
		{
			Camera.main.SendMessage("fadeIn");
			UnityEngine.Object.Destroy(gameObject);
		}
	}
	
	
	public virtual void Main ()
	{
	}
}
