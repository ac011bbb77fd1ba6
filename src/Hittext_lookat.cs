/*
 * Keeps an object, which survives scene loads, at mind.hitTextposition and facing the main camera
 * each frame, and destroys it once ALLDIE is set or the active quest is Town.
 */
using UnityEngine;

public class Hittext_lookat : MonoBehaviour {
public int numberli;
public bool speciali;
public bool stayli;
public GameObject ziel;

    public void Start() {
    DontDestroyOnLoad(transform.gameObject);
    ziel = GameObject.FindWithTag("MainCamera");
    }

    public void Update () {
    if(ziel != null)
    {
	transform.position = mind.hitTextposition;
    transform.LookAt(ziel.transform.position);
    }

    if(mind.ALLDIE || mind.playerActiveQuest == "Town")Destroy(gameObject);
    }
}
