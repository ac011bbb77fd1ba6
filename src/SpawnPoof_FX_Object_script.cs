using Boo.Lang.Runtime;
using UnityScript.Lang;

/// <summary>
/// Spawn poof fx object script.
/// </summary>
[System.Serializable]
public class SpawnPoof_FX_Object_script : UnityEngine.MonoBehaviour
{
    //Sounds
    /// <summary>
    /// My sound.
    /// </summary>
    public UnityEngine.AudioClip mySound;
    // Audio
    /// <summary>
    /// The volume of the sound.
    /// </summary>
    public float soundVolume;
    /// <summary>
    /// Initializes a new instance of the <see cref="SpawnPoof_FX_Object_script"/> class.
    /// </summary>
    public SpawnPoof_FX_Object_script()
    {
        // Serialized fields are overwritten by Inspector values after construction, so this 1 is
        // only a default; Awake replaces it anyway.
        soundVolume = System.Convert.ToSingle(1);
    }
    /// <summary>
    /// Awake this instance.
    /// </summary>
    public virtual void Awake()
    {
        // Volume comes from the shared effects setting at spawn time; later changes to it do not
        // affect a clip already playing.
        soundVolume = mind.sfx_volume;
        UnityEngine.AudioSource.PlayClipAtPoint(mySound, transform.position, soundVolume);
    }
    /// <summary>
    /// Update this instance.
    /// </summary>
    public virtual void Update()
    {

    }
    /// <summary>
    /// Main this instance.
    /// </summary>
    public virtual System.Collections.IEnumerator Main()
    {
        yield return new UnityEngine.WaitForSeconds(System.Convert.ToSingle(1));
        // The clip was started with PlayClipAtPoint, which plays from its own temporary object, so
        // destroying this one after a second does not cut the sound off.
        UnityEngine.Object.Destroy(gameObject);
    }
}
