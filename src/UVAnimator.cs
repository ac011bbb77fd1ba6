using System;

/// <summary>
/// Plays a flipbook from a grid of tiles by moving and scaling the main texture.
/// </summary>
[Serializable]
public class UVAnimator : UnityEngine.MonoBehaviour
{
    public int uvAnimationTileX;
    public int uvAnimationTileY;
    public float framesPerSecond;

    public UVAnimator()
    {
        this.uvAnimationTileX = 4;
        this.uvAnimationTileY = 4;
        this.framesPerSecond = 16.0f;
    }

    /// <summary>
    /// The frame comes from the global Time.time, so instances with the same settings stay in step.
    /// At 4 by 4 tiles and 16 fps a cycle lasts 1 s; at t = 0.5 the frame is 8, which gives offset
    /// (0, 0.25).
    /// </summary>
    public virtual void Update()
    {
        // Calculate index
        int index = (int)(UnityEngine.Time.time * framesPerSecond);
        // repeat when exhausting all frames
        index %= uvAnimationTileX * uvAnimationTileY;

        // Size of every tile
        UnityEngine.Vector2 size = new UnityEngine.Vector2(1.0f / uvAnimationTileX, 1.0f / uvAnimationTileY);

        // split into horizontal and vertical index
        int uIndex = index % uvAnimationTileX;
        int vIndex = index / uvAnimationTileX;

        // build offset
        // v coordinate is the bottom of the image in opengl so we need to invert.
        UnityEngine.Vector2 offset = new UnityEngine.Vector2(uIndex * size.x, 1.0f - size.y - vIndex * size.y);

        this.renderer.material.SetTextureOffset("_MainTex", offset);
        // Scale is set every frame, so this replaces whatever tiling the material has.
        this.renderer.material.SetTextureScale("_MainTex", size);
    }

    public virtual void Main()
    {
    }
}
