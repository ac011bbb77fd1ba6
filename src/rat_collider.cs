/*
 * Empty component whose Update and mouse-click handler do nothing.
 */
using UnityEngine;

[System.Serializable]
public class rat_collider : MonoBehaviour
{
    public virtual void Update()
    {
    }

    public virtual void OnMouseDown()
    {
    }
}
