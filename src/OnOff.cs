/*
 * Hides the renderer at start, then a coroutine shows it after an seconds and hides it again aus
 * seconds later, so the object appears exactly once; with both at the default 1, it is visible
 * from second 1 to second 2.
 */
using System;

[Serializable]
public class OnOff : UnityEngine.MonoBehaviour
{
    public float an;
    public float aus;

    public OnOff()
    {
        this.an = 1f;
        this.aus = 1f;
    }

    public virtual void Start()
    {
        this.renderer.enabled = false;
        StartCoroutine_Auto(ANAUS());
    }

    public virtual void Update()
    {
    }

    public virtual System.Collections.IEnumerator ANAUS()
    {
        yield return new UnityEngine.WaitForSeconds(an);
        this.renderer.enabled = true;
        yield return new UnityEngine.WaitForSeconds(aus);
        this.renderer.enabled = false;
    }

    public virtual void Main()
    {
    }
}
