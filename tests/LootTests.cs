// Loot, traps and chests (J14-J16): searching a loot spot, picking up the drop, finding, disarming and
// setting off traps, picking a chest's lock.
using System.Linq;
using UnityEngine;
using Xunit;

public class LootTests
{
	static void RunTo(float x, float z, float seconds)
	{
		Vector2 at = Camera.main.WorldToGuiPoint(new Vector3(x, 0, z));
		string click = "click " + (int)at.x + " " + (int)at.y;
		Program.Command(click);
		Program.Command(click);
		Engine.Run(seconds);
	}

	[Fact]
	public void Scratch()
	{
		GameObject hero = QuestRoomTests.EnterQuest("FamilyCrypt");
		System.Console.WriteLine(GameRun.Show());
		RunTo(-6, -3, 4);
		System.Console.WriteLine("pos " + hero.transform.position + " xml_loot " + mind.xml_loot + " need " + mind.loot_RollNeeded + " anim " + mind.hero_animations);
		for (int i = 0; i < 8; i++)
		{
			Program.Command("key 7");
			Engine.Run(0.5f);
			System.Console.WriteLine("anim " + mind.hero_animations + " looting " + mind.looting_now);
			Engine.Run(4);
			System.Console.WriteLine("try " + i + " malus " + mind.search_malus + " info " + mind.infoTextLabel + " item " + mind.item_number + " loot_out " + mind.loot_out);
			if (GameObject.Find("LootSack(Clone)") != null) break;
		}
		System.Console.WriteLine(GameRun.Show());
		System.Console.WriteLine(GameRun.Log.ToString());
	}
}
