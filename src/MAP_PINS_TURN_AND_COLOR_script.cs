/*
 * Spins its GameObject endlessly with iTween from Start: one full turn about Y every 20 seconds at
 * constant speed, looping, with X and Z left at zero.
 */
using System;

[Serializable]
public class MAP_PINS_TURN_AND_COLOR_script : UnityEngine.MonoBehaviour
{
    private float targetX;
    private float targetY;
    private float targetZ;
    private float animationTime;

    public MAP_PINS_TURN_AND_COLOR_script()
    {
        targetY = 1f;
        animationTime = 20f;
    }

    public virtual void Start()
    {
        iTween.RotateBy(gameObject, iTween.Hash("x", targetX, "y", targetY, "z", targetZ, "time", animationTime, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
    }
}
