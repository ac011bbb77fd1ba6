/*
 * Lifts the object a quarter unit on Awake; Main, run as a coroutine, waits one second, then
 * destroys the whole GameObject.
 */
using System;
using System.Collections;
using UnityEngine;


[Serializable]
public class lift_and_destroy : MonoBehaviour
{
    public virtual void Awake()
    {
        Vector3 position = this.transform.position;
        position.y += 0.25f;
        // Vector3 is a struct, so the changed copy must be assigned back.
        this.transform.position = position;
    }
    
    public virtual void Update()
    {
    }
    
    public virtual IEnumerator Main()
    {
        yield return new WaitForSeconds(1f);
        UnityEngine.Object.Destroy(this.gameObject);
    }
}
