/*
 * Empty component: its constructor and per-frame Update do nothing.
 */
using UnityEngine;

[System.Serializable]
public class NearestWaypiontHero: MonoBehaviour
{
    public NearestWaypiontHero()
    {

    }
    
    public virtual void Update()
    {
    }
}
