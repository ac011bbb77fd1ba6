/*
 * Chest that opens through the lockpicking flow. Start reads its closed state from
 * Room_mind.chests[roomNumber, chestNumber] and sends a SpecialType message for its item to
 * specialLoader. When the player enters the trigger of a closed chest, it raises mind.picklock
 * with chestValue. When picklock_success arrives while the player is near, it stores the chest as
 * open, plays the opening and hands chestItem to the loot flow.
 */
using UnityEngine;

public class chest_script : MonoBehaviour {
    public bool isNear;
    chest_animation script;
    public bool closed;
    public int roomNumber = 1;
    public int chestNumber = 1;
    public int chestValue = 10;
    public int chestItem = 1300;

    public void Start ()
    {
        script = GetComponentInChildren(typeof(chest_animation))as chest_animation;
        closed = Room_mind.chests[roomNumber,chestNumber];
        GameObject gms = GameObject.Find("specialLoader");
        // The message name is built from the item number; for example, chestItem 1300 sends
        // SpecialType1300. An object named specialLoader must exist, or gms is null.
        gms.SendMessage("SpecialType"+chestItem);
        if(!closed)script.ImOpen();
    }

    public void Update ()
    {
         // isNear gates the success flag, so only the chest the player is standing at consumes it.
         if(mind.picklock_success && isNear){
            mind.picklock_success = false;
            closed = false;
            Room_mind.chests[roomNumber,chestNumber] = false;
            script.OpenMe();
            mind.item_number = chestItem;
            mind.loot_out = true;
            mind.picklock = false;
            isNear = false;
         }
    }

    public void OnTriggerEnter(Collider other)
    {
        if(other.tag == "Player")
        {
            if(closed){
                mind.picklock = true;
                mind.chestValue = chestValue;
            }else mind.picklock = false;

            isNear = true;
        }
    }

    public void OnTriggerExit(Collider other)
    {
        if(other.tag == "Player")
        {
            mind.picklock = false;
            isNear = false;
        }
    }
}
