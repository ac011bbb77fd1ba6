/*
 * An amulet object that does nothing per frame and is removed only when other code calls Killme.
 */
using UnityEngine;

public class amulett_script : MonoBehaviour
{

	void Update () 
	{
	}

	public void Killme()
	{
	Destroy(this.gameObject);
	}
}
