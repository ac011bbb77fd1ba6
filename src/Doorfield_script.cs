/*
 * Shows a locked-door panel at x 0 while mind.xml_door is set, the door is locked and keyForDoor
 * holds no key for the current keyroom/keydoor pair; in the other cases it moves the panel to x
 * -600. LeaveDoor clears xml_door, hides the panel and advances the tutorial from goal 8 to 9.
 */
using UnityEngine;

public class Doorfield_script : MonoBehaviour {

    public void Start()
    {
    Vector3 pos = transform.position;
    pos.x = -600f;
    transform.position = pos;
    }

    public void Update ()
    {
        // When xml_door is false, Update leaves the position unchanged, so LeaveDoor has to hide
        // the panel itself.
        if(mind.xml_door)
        { 
            if(mind.door_Locked)
            {
                // Holding the matching key hides the panel even though the door is still locked.
                if(!mind.keyForDoor[mind.keyroom,mind.keydoor])
                {
                Vector3 pos = transform.position;
                pos.x = 0f;
                transform.position = pos;
                }
                else
                {
                Vector3 pos = transform.position;
                pos.x = -600f;
                transform.position = pos;
                }
            }
            else
            {
            Vector3 pos = transform.position;
            pos.x = -600f;
            transform.position = pos;
            }
        }
    }

// Spieler wegklicken
    public void LeaveDoor()
    {
        mind.xml_door = false;
        Vector3 pos = transform.position;
        pos.x = -600f;
        transform.position = pos;
        
        
        if(mind.playerActiveQuest == "Tutorial" && mind.tutorialGoal == 8){
        mind.tutorialGoal += 1;
        print(mind.tutorialGoal);
        }
    }
}
