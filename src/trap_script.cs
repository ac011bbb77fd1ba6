/*
 * Hidden trap that the player can spot, disarm or trigger. Each frame it measures the distance to
 * warrior_prefab. Within mind.playerUnits it offers trapFindValue for a find check and becomes
 * visible on findTrapSuccess. Once seen and within half that range plus disable_addition, it
 * offers trapDisableValue and either disarms on disableTrapSuccess or springs on disableTrapFault.
 * Walking into its trigger springs it directly, and disarming is stored in Room_mind.traps.
 */
using UnityEngine;

public class trap_script : MonoBehaviour {

public int roomNumber;
public int trapNumber;
public int trapFindValue = 15;
public int trapDisableValue = 15;
public bool rocks;
public bool spikes;
public bool bolts;
public bool ivy;
public float disable_addition = 0.3f;
public Transform trapPrefab;
public Transform spikePrefab;
public Transform bolts_leftPrefab;
public Transform bolts_rightPrefab;
public Transform ivyPrefab;

GameObject aggroTarget;
float dist;
public bool iAmDisabled;
public bool youSeeMe;
public bool flup;
public bool near;
public bool findsuccess;
public bool disablesuccess;
public bool canFind;
trapLight_script script;
public Vector3 startposition;

    public void Awake()
    {
    // A false entry in Room_mind.traps marks the trap disabled before Start runs, so it neither
    // offers checks nor fires.
    if(Room_mind.traps[roomNumber,trapNumber] == false)iAmDisabled = true;
    }

    public void Start () {
    // The trap stays invisible until it is found or triggered.
    renderer.enabled = false;
    aggroTarget = GameObject.Find("warrior_prefab");    
    }

    public void Update () {

    if(aggroTarget != null){
      Vector3 am = aggroTarget.transform.position;
      dist = Vector3.Distance(am,transform.position);

    if(dist < mind.playerUnits && !iAmDisabled && !youSeeMe)
    {
        canFind = true;
        mind.trapFindValue = trapFindValue;

      if(mind.findTrapSuccess)
      {
        youSeeMe = true;
        renderer.enabled = true;
        mind.trapFindValue = 999;
        mind.findTrapSuccess = false;
        canFind = false;
      }
    }

    // canFind ensures that only the trap which set trapFindValue resets it when the player leaves;
    // without it, every out-of-range trap would overwrite the value each frame.
    if(canFind && dist > mind.playerUnits && !iAmDisabled && !youSeeMe)
    {
    mind.trapFindValue = 999;
    canFind = false;
    }

    // Disarm range example: playerUnits 4 with disable_addition 0.3 gives 4/2 + 0.3 = 2.3.
    if(dist <= (mind.playerUnits/2 + disable_addition) && youSeeMe)
    {
        near = true;
        mind.trapIsNear = true;
        mind.trapDisableValue = trapDisableValue;

      if(mind.disableTrapSuccess)
      {
        iAmDisabled = true;
        renderer.enabled = false;
        Room_mind.traps[roomNumber,trapNumber] = false;
        mind.disableTrapSuccess = false;
        mind.trapDisableValue = 999;
        mind.trapIsNear = false;
        youSeeMe = false;
      }

      // A failed disarm springs the trap but leaves it visible and armed, so the player can try
      // again while near.
      if(mind.disableTrapFault)
      {
        if(rocks)
        {
        startposition = transform.position;
        startposition.y = startposition.y + 3f;
        Instantiate(trapPrefab,startposition,transform.rotation);
        }

        if(spikes)
        {
        startposition = transform.position;
        startposition.y = startposition.y - 0.2f;
        Instantiate(spikePrefab,startposition,transform.rotation);
        }

        if(ivy)
        {
        startposition = transform.position;
        startposition.y = startposition.y - 0.9f;
        Instantiate(ivyPrefab,startposition,transform.rotation);
        }

        if(bolts)
        {
        startposition = transform.position;
        startposition.x = startposition.x - 10f;
        Instantiate(bolts_rightPrefab,startposition,transform.rotation);
        // Adding 20 to x-10 places the left bolts at x+10, giving a pair 10 units to each side.
        startposition.x = startposition.x + 20f;
        Instantiate(bolts_leftPrefab,startposition,transform.rotation);
        }

    mind.disableTrapFault = false;
    }
}

// near ensures that only the trap which raised trapIsNear and trapDisableValue clears them when
// the player moves out of disarm range.
if(near && dist > (mind.playerUnits/2 + disable_addition)){
    near = false;
    mind.trapIsNear = false;
    mind.trapDisableValue = 999;
}
    }

    // The trap removes itself when the player dies.
    if(mind.playerIsDead)Destroy(gameObject);
    }

    public void OnTriggerEnter(Collider other)
    {
    // flup stops the trap from firing again while the player stays in the trigger; OnTriggerExit
    // clears it, so re-entering springs an armed trap again.
    if(other.tag == "Player" && !iAmDisabled && !flup){
    renderer.enabled = true;
    youSeeMe = true;
    mind.trapFindValue = 999;
    flup = true;

        if(rocks)
        {
        startposition = transform.position;
        startposition.y = startposition.y + 3f;
        Instantiate(trapPrefab,startposition,transform.rotation);
        }

        if(spikes)
        {
        startposition = transform.position;
        startposition.y = startposition.y - 0.2f;
        Instantiate(spikePrefab,startposition,transform.rotation);
        }

        if(ivy)
        {
        startposition = transform.position;
        startposition.y = startposition.y - 0.9f;
        Instantiate(ivyPrefab,startposition,transform.rotation);
        }

        // Trigger bolts are also raised: the right bolts spawn at y+0.55 and the left bolts at
        // y+0.55-0.3, which is y+0.25.
        if(bolts)
        {
        startposition = transform.position;
        startposition.x = startposition.x - 10f;
        startposition.y = startposition.y + 0.55f;
        Instantiate(bolts_rightPrefab,startposition,transform.rotation);
        startposition.x = startposition.x + 20f;
        startposition.y = startposition.y - 0.3f;
        Instantiate(bolts_leftPrefab,startposition,transform.rotation);
        }

   }
}

    public void OnTriggerExit(Collider other)
    {
    if(other.tag == "Player")flup = false;
    }

    public void OnMouseDown()
    {

    }
}
