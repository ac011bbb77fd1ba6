/*
 * Switches this object's Light off at start; LightOn and LightOFF turn it on and off.
 */
using UnityEngine;

public class trapLight_script : MonoBehaviour {

    public void Start () {
    light.enabled = false;
    }

    public void Update () {

    }

    public void LightOn()
    {
        light.enabled = true;
    }

    public void LightOFF()
    {
        light.enabled = false;
    }
}
