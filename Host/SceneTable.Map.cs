// The scene table's world map part: the Map scene with its camera, pins and shop.
using UnityEngine;

public static partial class SceneTable
{
	static void MapScenes()
	{
		Engine.Scenes["Map"] = Map;
	}

	static void Map()
	{
		Camera();
	}
}
