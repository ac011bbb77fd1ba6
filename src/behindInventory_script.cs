/*
 * An empty component that adds no behaviour of its own beyond existing on its object.
 */
using System;

[Serializable]
public class behindInventory_script : UnityEngine.MonoBehaviour
{
    public behindInventory_script()
    {
    }
    public virtual void Main()
    {
    }
}
