using System;
using System.Collections;
using UnityEngine;


[Serializable]
public class lift_and_destroy : MonoBehaviour
{
    public virtual void Awake()
    {
        float num = default(float);
        Vector3 vector = default(Vector3);
        // Lifts the object 0.25 units above its spawn height, e.g. spawned at y=2 it ends at
        // y=2.25.
        num = this.transform.position.y + 0.25f;
        // Position is a struct copy, so the edited copy must be assigned back to take effect.
        vector = this.transform.position;
        vector.y = num;
        this.transform.position = vector;
    }
    
    public virtual void Update()
    {
    }
    
    public virtual IEnumerator Main()
    {
        // The object removes itself one second after Main starts.
        yield return new WaitForSeconds(1f);
        UnityEngine.Object.Destroy(this.gameObject);
    }
}
