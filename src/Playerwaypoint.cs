/*
 * Registers this waypoint in mind's shared playerway arrays at index myNumber, storing its
 * position and the indices of its neighbouring waypoints.
 */
using System;

[Serializable]
public class Playerwaypoint : UnityEngine.MonoBehaviour
{
    public int myNumber;
    public int nextNumber;
    public int beforeNumber;

    public virtual void Start()
    {
        // myNumber must be between 0 and 11, the length of each playerway array, or this line
        // throws.
        mind.playerwayInScene[myNumber] = true;
        mind.playerwayPosition[myNumber] = transform.position;
        mind.playerwayNext[myNumber] = nextNumber;
        mind.playerwayBefore[myNumber] = beforeNumber;
    }

    public virtual void Update()
    {
    }
}
