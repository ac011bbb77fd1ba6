/*
 * When a collider tagged Player enters this trigger, it marks a scene change and quest start,
 * zeroes oldRoom, clears the combat and turn flags in mind, sets the active quest to Town and
 * loads the Map scene.
 */
using System;

[Serializable]
public class HuntingExit_script : UnityEngine.MonoBehaviour
{
    public virtual void Update()
    {
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        if (other.tag == "Player")
        {
            mind.changeScene = true;
            mind.questStart = true;
            mind.oldRoom = 0;
            mind.combatMode = false;
            mind.combatModeStart = false;
            mind.playerturn = false;
            mind.monsterturn = false;
            mind.enemyAtTarget = false;
            mind.enemyLocked = false;
            mind.turnInProgress = false;
            mind.nextCreature = false;
            mind.combatClickDistance = false;
            mind.animationAttack = false;
            // Every shared flag is written before LoadLevel, and mind's fields are static, so
            // Map's scripts already see these values when they start.
            mind.playerActiveQuest = "Town";
            UnityEngine.Application.LoadLevel("Map");
        }
    }
}
