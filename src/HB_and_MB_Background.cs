/*
 * Shows this object's renderer only while mind.combatMode is true, rechecking every frame.
 */
using UnityEngine;

[System.Serializable]
public class HB_and_MB_Background: MonoBehaviour
{
    public HB_and_MB_Background()
    {

    }
    
    public virtual void Update()
    {
        if(mind.combatMode == false)
            renderer.enabled = false;
        else
            renderer.enabled = true;
    }
}
