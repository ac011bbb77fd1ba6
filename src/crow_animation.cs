/*
 * Plays the object's default animation once, when the component starts.
 */
using System;

[Serializable]
public class crow_animation : UnityEngine.MonoBehaviour
{
    public crow_animation()
    {
    }
    public virtual void Start()
    {
        this.animation.Play();
    }

    public virtual void Main()
    {
    }
}
