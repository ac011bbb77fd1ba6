/*
 * Serializable data holder for a door's ID, target room, and trap and lock flags.
 */
using System;

[Serializable]
public class Door
{
    public string ID;
    public string OpensToRoom;
    public bool Trap;
    public bool Locked;

    public Door()
    {
    }
}
