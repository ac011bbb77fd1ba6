/*
 * Turns clicks and hovers on the floor collider into movement targets. Outside combat, and outside
 * tutorial goals 11 to 17, a click sets mind.targetcircle just above the hit point, and it flags
 * doubleclick when two clicks land within 0.2 s. In combat, a walk click places the combat cross,
 * and hovering moves the cross until one is placed.
 */
using UnityEngine;

public class floor_script : MonoBehaviour {
    public bool klicked;
    public float doubleclick;

    public void OnMouseDown()
    {
        // Floor clicks are blocked in the tutorial only while tutorialGoal is between 11 and 17.
        if(mind.playerActiveQuest != "Tutorial" || (mind.playerActiveQuest == "Tutorial" && (mind.tutorialGoal < 11 || mind.tutorialGoal > 17))){
        mind.doubleclick = false;
        if((!mind.combatMode) && (!mind.looting_now) && (!mind.elemental_attacking) && (!mind.elemental_walking) && (!mind.combatClickDistance))
        {
            mind.combatClickDistance=false;
            mind.combatClickMagic=false;

            // Trace: a first click at t=1.0 sets klicked and stores 1.0. A second click at t=1.15
            // is before 1.2, so doubleclick becomes true and klicked resets, and the block below
            // restarts timing from 1.15.
            if(Time.time < (doubleclick + 0.2f) && klicked){
                mind.doubleclick = true;
                klicked = false;
            }
            else{
                klicked = false;
                mind.doubleclick = false;
            }

            if(!klicked)  {
                doubleclick = Time.time;
                klicked = true;
            }

            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // Collider.Raycast tests only this collider within 100 units, so other objects between
            // the camera and the floor do not block the hit.
            if(this.collider.Raycast(ray,out hit,100)){
                mind.targetcircle = hit.point;
                mind.targetcircle.y = mind.targetcircle.y + 0.02f;
                mind.new_click = true;
            }
        }
        if((mind.combatMode) && (mind.combatClickWalk)){
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if(this.collider.Raycast(ray,out hit,100)){
                mind.combatCrossPosition = hit.point;
                mind.combatCrossPosition.y = mind.combatCrossPosition.y + 0.01f;
                mind.new_click = true;
                mind.combatCross = true;
                mind.combatTargetNow = true;
            }
        }
     }
   }

    public void OnMouseOver()
    {
        // Hover tracking stops once a walk click sets combatCross, so the cross stays where it was
        // placed.
        if((mind.combatMode) && (!mind.combatCross)){
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if(this.collider.Raycast(ray,out hit,100)){
                mind.combatCrossPosition = hit.point;
                mind.combatCrossPosition.y = mind.combatCrossPosition.y + 0.01f;
                mind.new_click = true;
            }
        }
    }
}
