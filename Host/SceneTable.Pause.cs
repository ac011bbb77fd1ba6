// The scene table's pause part: the inspector values of the pause menu and the achievements on the
// quest camera (made by initialize) and of the pause menu on the map camera. The rats' first tier is the first kill, in the popup and in
// the pause menu's list alike (the code's defaults are 25 kills).
using UnityEngine;

public static partial class SceneTable
{
	static void PauseScenes()
	{
		Engine.Scenes["initialize"] += () => Tiers(GameObject.Find("camera prefab"));
		Engine.Scenes["Map"] += () => Tiers(GameObject.Find("MapCamera"));
	}

	static void Tiers(GameObject cam)
	{
		achievements popup = cam.GetComponent<achievements>();
		if (popup != null) popup.ratLvl1 = 1;
		cam.GetComponent<PauseMenu>().ratLvl1 = 1;
	}
}
