// The scene table: for every scene name the code loads, the objects it holds (names and tags as the
// code looks them up), the scripts on each and the inspector values a job needs. Every other object
// reference an inspector would set is filled with a blank placeholder by one generic step (Fill).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static partial class SceneTable
{
	public const string FirstScene = "1_logo";

	// Registers the scenes and the placeholder step, and loads the first scene.
	public static void Start()
	{
		// The scripts parse the data's numbers with the current culture, written with a decimal point.
		System.Globalization.CultureInfo.DefaultThreadCurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
		System.Globalization.CultureInfo.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
		Engine.Scenes[FirstScene] = () => { Camera(); Object("logo", typeof(zalrizo_logo_script)); };
		Engine.Scenes["2_3d_attack_logo"] = () => { Camera(); Object("logo", typeof(DL_logo_script)); };
		Engine.Scenes["Startscreen"] = () => { Camera(); Object("itemLoader", typeof(loot_item_script)); };
		Engine.Scenes["3_MainMenu"] = MainMenu;
		QuestScenes();
		TutorialScenes();
		MapScenes();
		CombatScenes();
		LootScenes();
		QuestEndScenes();
		Engine.SceneBuilt = Fill;
		Engine.LoadLevel(FirstScene);
		Engine.Frame();
	}

	static void MainMenu()
	{
		Camera();
		mainmenu menu = Object("MainMenu", typeof(mainmenu), typeof(MousePointer)).GetComponent<mainmenu>();
		// The dice and load-hero buttons are shown and hidden by the code; as EZ buttons, show lists them while active.
		menu.diceButton = Object("diceButton", typeof(UIButton));
		menu.loadHeroButton = Object("loadHeroButton", typeof(UIButton));
		Object("menuMusic", typeof(menuMusicobjects));
		Object("menuSound", typeof(menuSoundobjects));
		Object("credits", typeof(scrolltext));
	}

	// The main camera: Camera.main, with the screen fader that receives fadeOut and fadeIn.
	static GameObject Camera()
	{
		GameObject cam = Object("Main Camera", typeof(Camera), typeof(ScreenFader));
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(0, 10, 0);
		return cam;
	}

	public static GameObject Object(string name, params Type[] components)
	{
		GameObject go = new GameObject(name);
		foreach (Type t in components) go.AddComponent(t);
		return go;
	}

	// The generic placeholder step: each null inspector reference of the scene's scripts gets a blank
	// one named after its field: textures, sounds, skins, materials; an EZ GUI control or a GameObject
	// as an object in the scene; a Transform (always a prefab) as an empty prefab. Objects with scripts
	// get an AudioSource, as their `audio` is set in the scenes. With `under`, the blank objects
	// become its children (so that they stay with an object kept across scenes).
	public static void Fill(List<GameObject> built) { Fill(built, null); }

	public static void Fill(List<GameObject> built, Transform under)
	{
		foreach (GameObject go in built.ToArray())
		{
			MonoBehaviour[] scripts = go.GetComponents<MonoBehaviour>().Where(c => c.GetType().Assembly == typeof(mind).Assembly).ToArray();
			if (scripts.Length > 0 && go.GetComponent<AudioSource>() == null) go.AddComponent<AudioSource>();
			foreach (MonoBehaviour script in scripts)
				foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
				{
					if (f.GetValue(script) != null || f.IsDefined(typeof(NonSerializedAttribute))) continue;
					object blank = Blank(f.FieldType, f.Name);
					if (blank == null) continue;
					f.SetValue(script, blank);
					Transform t = blank is Component c ? c.transform : (blank as GameObject)?.transform;
					if (under != null && t != null) { t.parent = under; t.localPosition = Vector3.zero; }
				}
		}
	}

	static object Blank(Type t, string name)
	{
		if (t == typeof(Texture2D) || t == typeof(Texture)) return new Texture2D { name = name };
		if (t == typeof(AudioClip)) return new AudioClip { name = name };
		if (t == typeof(GUISkin)) return new GUISkin { name = name };
		if (t == typeof(Material)) return new Material { name = name };
		if (t == typeof(Font)) return new Font { name = name };
		if (t == typeof(Transform)) return Engine.Prefab(new GameObject(name)).transform;
		if (t == typeof(GameObject)) return Object(name, typeof(AudioSource));
		if (typeof(Component).IsAssignableFrom(t) && t.Assembly != typeof(mind).Assembly && !t.IsAbstract)
			return Object(name, t).GetComponent(t);
		return null;
	}
}
