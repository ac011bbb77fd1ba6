/*
 * Declares every listed MonoBehaviour message (lifecycle, physics, mouse, rendering, application
 * and network callbacks) as an empty virtual method. A subclass can override only the ones it
 * needs. Nothing here has any behavior of its own.
 */
using System;
using UnityEngine;



[Serializable]
public class allfunctions : MonoBehaviour
{
	/// <summary>
	/// Unity calls Awake first, then OnEnable if the object is active, then Start before the first
	/// Update.
	/// </summary>
	public virtual void Awake ()
	{
	}
	public virtual void Start ()
	{
	}
	public virtual void Update ()
	{
	}
	public virtual void LateUpdate ()
	{
	}
	public virtual void FixedUpdate ()
	{
	}
	public virtual void OnGUI ()
	{
	}
	public virtual void OnEnable ()
	{
	}
	public virtual void OnDisable ()
	{
	}
	public virtual void OnDestroy ()
	{
	}
	public virtual void Reset ()
	{
	}
	/// <summary>
	/// Trigger messages need a collider marked as trigger and a Rigidbody on one of the two
	/// objects.
	/// </summary>
	public virtual void OnTriggerEnter (Collider other)
	{
	}
	public virtual void OnTriggerExit (Collider other)
	{
	}
	public virtual void OnTriggerStay (Collider other)
	{
	}
	public virtual void OnCollisionEnter (Collision collision)
	{
	}
	public virtual void OnCollisionExit (Collision collisionInfo)
	{
	}
	public virtual void OnCollisionStay (Collision collisionInfo)
	{
	}
	public virtual void OnControllerColliderHit (ControllerColliderHit hit)
	{
	}
	public virtual void OnJointBreak (float breakForce)
	{
	}
	/// <summary>
	/// Mouse messages are only sent when this object has a collider.
	/// </summary>
	public virtual void OnMouseEnter ()
	{
	}
	public virtual void OnMouseOver ()
	{
	}
	public virtual void OnMouseExit ()
	{
	}
	public virtual void OnMouseDown ()
	{
	}
	public virtual void OnMouseUp ()
	{
	}
	public virtual void OnMouseUpAsButton ()
	{
	}
	public virtual void OnMouseDrag ()
	{
	}
	public virtual void OnLevelWasLoaded (int level)
	{
	}
	public virtual void OnApplicationFocus (bool focus)
	{
	}
	public virtual void OnApplicationPause (bool pause)
	{
	}
	public virtual void OnApplicationQuit ()
	{
	}
	public virtual void OnBecameVisible ()
	{
	}
	public virtual void OnBecameInvisible ()
	{
	}
	public virtual void OnPreCull ()
	{
	}
	public virtual void OnPreRender ()
	{
	}
	public virtual void OnPostRender ()
	{
	}
	public virtual void OnRenderObject ()
	{
	}
	public virtual void OnWillRenderObject ()
	{
	}
	/// <summary>
	/// Gizmo callbacks run only in the editor.
	/// </summary>
	public virtual void OnDrawGizmosSelected ()
	{
	}
	public virtual void OnDrawGizmos ()
	{
	}
	public virtual void OnServerInitialized ()
	{
	}
	public virtual void OnConnectedToServer ()
	{
	}
	public virtual void Main ()
	{
	}
}
