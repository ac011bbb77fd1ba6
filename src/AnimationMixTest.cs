/*
 * Sets up a two-layer animation test each frame: number keys 1 and 2 cross-fade to looping walk or
 * idle, and keys 3 and 4 take away or give back the mixing transform on the idle clip.
 */
using System;

[Serializable]
public class AnimationMixTest : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform mixTransform;

    public AnimationMixTest()
    {
    }
    public virtual void Update()
    {
        // Layers are set again every frame, so idle on layer 2 always outranks walk on layer 1
        // wherever both animate the same bones.
        this.animation["walk"].layer = 1;
        this.animation["idle"].layer = 2;

        if (UnityEngine.Input.GetKeyDown("1"))
        {
            this.animation.CrossFade("walk");
            this.animation.wrapMode = UnityEngine.WrapMode.Loop;
        }
        if (UnityEngine.Input.GetKeyDown("2"))
        {
            this.animation.CrossFade("idle");
            this.animation.wrapMode = UnityEngine.WrapMode.Loop;
        }
        // While mixTransform is attached, idle drives only that transform's hierarchy and walk
        // shows through everywhere else.
        if (UnityEngine.Input.GetKeyDown("3"))
            this.animation["idle"].RemoveMixingTransform(mixTransform);
        if (UnityEngine.Input.GetKeyDown("4"))
            this.animation["idle"].AddMixingTransform(mixTransform);
    }

    public virtual void Main()
    {
    }
}
