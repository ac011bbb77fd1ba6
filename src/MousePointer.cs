/*
 * Replaces the system cursor with cursorImage, drawn on top at the mouse each GUI pass, flipping Y
 * from Input's bottom-left origin to GUI's top-left.
 */
using System;
using UnityEngine;

[System.Serializable]
public class MousePointer : MonoBehaviour
{
    public Texture2D cursorImage;

    public void Start()
    {
        Screen.showCursor = false;
    }

    public void OnGUI()
    {
        GUI.depth = -100;
        Vector3 mousePos = Input.mousePosition;
        Rect bounds = new Rect(mousePos.x, Screen.height - mousePos.y, cursorImage.width, cursorImage.height);
        GUI.Label(bounds, cursorImage);
    }

    public void Update()
    {
    }
}
