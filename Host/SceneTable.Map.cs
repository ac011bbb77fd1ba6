// The scene table's world map part: the Map scene with its camera, pins and shop.
using UnityEngine;

public static partial class SceneTable
{
	static void MapScenes()
	{
		Engine.Scenes["Map"] = Map;
	}

	// The pins, each where the last-quest marker (MAP_Here_Sign_script) puts itself for that quest;
	// the hunting grounds and the shop in between.
	static readonly (string quest, float x, float z)[] Pins =
	{
		("Rat", -0.023f, 1.195f), ("Family", 2.235f, -1.124f), ("Goblin", -2.51f, 0.609f), ("Mushroom", 1.485f, 0.312f),
		("Encounter1", 0.9f, -0.5f), ("Encounter2", -1.2f, -1.2f), ("Encounter3", -1.5f, 1.7f), ("Encounter4", 2.4f, 1.6f),
	};

	static void Map()
	{
		// The map camera, main camera of the scene: the map GUI and shop, their dialog, the pause
		// menu with its saver child, the fade. It looks down on the map, close enough to hold every pin.
		GameObject cam = Object("MapCamera", typeof(Camera), typeof(ScreenFader), typeof(AudioSource),
			typeof(MAPGUI), typeof(MAP_DIALOG), typeof(PauseMenu));
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(0, 10, 0);
		cam.GetComponent<Camera>().scale = 0.006f;
		// The shop panel's size sets where its grids sit on the screen.
		cam.GetComponent<MAPGUI>().inventoryBackground = new Texture2D { name = "inventoryBackground", width = 1024, height = 1024 };
		Object("Load_and_Save", typeof(Load_and_Save)).transform.parent = cam.transform;
		Object("camera_changer", typeof(camera_changer));

		foreach (var pin in Pins)
		{
			GameObject go = Object(pin.quest, typeof(Renderer), typeof(SphereCollider), typeof(MAP_PINS), typeof(MAP_PINS_TURN_AND_COLOR_script));
			go.transform.position = new Vector3(pin.x, 0, pin.z);
			go.GetComponent<SphereCollider>().radius = 0.25f;
			go.GetComponent<MAP_PINS>().toQuest = pin.quest;
		}
		GameObject shop = Object("ShopHouse", typeof(BoxCollider), typeof(ShopHouse));
		shop.transform.position = new Vector3(0.6f, 0, -1.7f);
		shop.GetComponent<BoxCollider>().size = new Vector3(0.6f, 0.6f, 0.6f);

		Object("MAP_Here_Sign", typeof(MAP_Here_Sign_script)).transform.position = new Vector3(10, 0.5f, 0);
		// The dim overlay and the final panel rest off screen until their scripts move them to x 0;
		// there the overlay, above the pins, takes the clicks meant for the shop or pause menu.
		GameObject dark = Object("makeItDark", typeof(Renderer), typeof(BoxCollider), typeof(makeItDark_script));
		dark.transform.position = new Vector3(-30, 5, 0);
		dark.GetComponent<BoxCollider>().size = new Vector3(20, 0.1f, 20);
		GameObject panel = Object("Infotext_allQuests", typeof(Infotext_allQuestsscript));
		panel.transform.position = new Vector3(-600, 6, 0);
		Infotext_allQuestsscript info = panel.GetComponent<Infotext_allQuestsscript>();
		info.ueberschrift = Object("ueberschrift", typeof(SpriteText)).GetComponent<SpriteText>();
		info.meldetext = Object("meldetext", typeof(SpriteText)).GetComponent<SpriteText>();
		info.ueberschrift.transform.parent = panel.transform;
		info.meldetext.transform.parent = panel.transform;
		Tumbleweed_script weed = Object("Tumbleweed", typeof(Tumbleweed_script)).GetComponent<Tumbleweed_script>();
		weed.transform.position = new Vector3(weed.startX, 0, weed.startY);
	}
}
