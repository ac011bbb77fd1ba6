// The scene table's quest part: initialize, which routes the hero and holds what a quest keeps
// across its rooms, and the rooms.
using UnityEngine;

public static partial class SceneTable
{
	static void QuestScenes()
	{
		Engine.Scenes["initialize"] = Initialize;
	}

	static void Initialize()
	{
		Camera();
		Object("LevelLoader", typeof(LevelLoader_script), typeof(Start_script), typeof(kill_alldie));
	}
}
