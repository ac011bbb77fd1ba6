/*
 * Start removes any leftover "camera prefab" object, enables the map camera and tells it to fade
 * in. When mind.changeCameras is set, Update raises the scene-change flags and loads the
 * "initialize" scene half a second later.
 */
using System;
using UnityEngine;


[Serializable]
public class camera_changer : MonoBehaviour
{
	
	
	public virtual void Start()
	{
		gameCamera = GameObject.Find("camera prefab");
		if (gameCamera != null)
		{
			gameCamera.active = false;
			UnityEngine.Object.Destroy(gameCamera);
		}
		mapCamera = GameObject.Find("MapCamera");
		mapCamera.active = true;
		mapCamera.SendMessage("fadeIn");
	}
	
	
	public virtual void Update()
	{
		if (mind.changeCameras)
		{
			mind.changeScene = true;
			mind.questStart = true;
			mind.gameLoaded = true;
			mind.ALLDIE = true;
			// Clearing the flag in the same frame means the load coroutine is started only once.
			mind.changeCameras = false;
			StartCoroutine_Auto(LoadInitialize());
		}
	}
	
	
	public virtual System.Collections.IEnumerator LoadInitialize()
	{
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("initialize");
	}
	
	public GameObject gameCamera;
	
	public GameObject mapCamera;
	
	
	public virtual void Main ()
	{
	}
}
