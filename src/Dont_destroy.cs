/*
 * Keeps its object across scene loads until mind.ALLDIE, the Town quest, or, for GUI objects,
 * mind.GUIDIE removes it.
 */
using UnityEngine;

[System.Serializable]
public class dont_destroy : MonoBehaviour {

public bool iAMGUI = false;

void Awake()
{
DontDestroyOnLoad(transform.gameObject); 
}
void  Update () {
if (mind.ALLDIE == true || mind.playerActiveQuest=="Town"){
Destroy(gameObject);
}
if (mind.GUIDIE == true && iAMGUI==true) {
Destroy(gameObject);
}
}
}
