/*
 * Moves a projectile toward the object named warrior_prefab each frame and destroys it once it
 * comes close.
 */
using UnityEngine;

[System.Serializable]
public class spit_script : MonoBehaviour
{
    public GameObject target;
    float speed = 20.0f;

    public virtual void Awake()
    {
        target = GameObject.Find("warrior_prefab");
    }

    public virtual void Update()
    {
        transform.LookAt(target.transform.position);
        // Scaling by deltaTime keeps the speed at 20 units per second.
        transform.Translate(Vector3.forward * speed * Time.deltaTime);
        float dist = Vector3.Distance(target.transform.position, transform.position);

        // It keeps flying while 0.4 units or more from the target.
        if (dist >= 0.4f)
            return;
        Destroy(gameObject);
    }
}
