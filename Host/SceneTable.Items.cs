// The scene table's item part: the hero's book (Inventory_GUI_script on the camera prefab) with
// the prefabs that equipping instantiates. Each prefab holds its item script, whose type is the
// first item of the data with that prefab name (sword3 is item 409); the script then takes the
// hand, helmet or armor positioner of the hero (Hero() makes them).
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static partial class SceneTable
{
	// Prefab field name (sword_prefab, sword2_prefab …), its script and the item numbers in order.
	static readonly (string family, Type script, int[] items)[] ItemPrefabs =
	{
		("sword", typeof(sword_script), new[] { 400, 408, 409, 410, 411 }),
		("mace", typeof(sword_script), new[] { 401, 412, 413, 414, 415 }),
		("axe", typeof(sword_script), new[] { 403, 404, 405, 406, 407 }),
		("club", typeof(sword_script), new[] { 402 }),
		("shield", typeof(shield_script), new[] { 500, 501, 502, 503, 504, 505 }),
		("helmet", typeof(helmet_script), new[] { 1100, 1101, 1102, 1103, 1104 }),
		("armor", typeof(armor_script), new[] { 1000, 1001, 1002, 1003, 1004, 1005, 1006 }),
		("xbow", typeof(xbow_script), new[] { 600, 601, 602, 603, 604 }),
		("bow", typeof(bow_script), new[] { 700, 701, 702, 703, 704 }),
		("staff", typeof(staff_script), new[] { 800 }),
		("hammer", typeof(hammer_script), new[] { 900, 901, 902, 903, 904 }),
	};

	// The book's background sets where the book sits on the screen; the prefabs stay with the camera.
	static void Book(GameObject cam)
	{
		Inventory_GUI_script inv = cam.GetComponent<Inventory_GUI_script>();
		inv.inventoryBackground = new Texture2D { name = "inventoryBackground", width = 1024, height = 1024 };
		foreach (var (family, script, items) in ItemPrefabs)
			for (int n = 1; typeof(Inventory_GUI_script).GetField(family + (n == 1 ? "" : n.ToString()) + "_prefab") is FieldInfo f; n++)
			{
				GameObject prefab = Object(family + n, script);
				// A bow plays its own draw (bow_animation) as the hero shoots; on the hero it would cut his
				// shot clip before its HitNow.
				if (family == "bow")
				{
					prefab.AddComponent<bow_animation>();
					prefab.AddComponent<Animation>().AddClip("bow_animation", 1);
				}
				FieldInfo type = script.GetFields().First(t => t.FieldType == typeof(int) && t.Name.EndsWith("Type"));
				if (n <= items.Length) type.SetValue(prefab.GetComponent(script), items[n - 1]);
				Fill(new System.Collections.Generic.List<GameObject> { prefab }, prefab.transform);
				prefab.transform.parent = cam.transform;
				f.SetValue(inv, Engine.Prefab(prefab).transform);
			}
	}
}
