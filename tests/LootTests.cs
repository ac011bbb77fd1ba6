// Loot, traps and chests (J14-J16): searching a loot spot with the action bar's keys, picking up
// the drop, finding, disarming and setting off traps, picking a chest's lock.
using System.Linq;
using UnityEngine;
using Xunit;

public class LootTests
{
	static void Click(GameObject go)
	{
		GameRun.Press(go.transform.position);
		Engine.Run(0.1f);
	}

	// One action from the bar: its key, then the search animation (the roll comes 2.5 s in).
	static void Act(string key)
	{
		Program.Command("key " + key);
		Engine.Run(4);
	}

	static int Money() { return mind.playerGold * 1000 + mind.playerSilver * 100 + mind.playerCopper; }

	[Fact]
	public void SearchingALootSpotDropsASackThatAClickPutsIntoTheInventory()
	{
		GameObject hero = QuestRoomTests.EnterQuietQuest("FamilyCrypt");
		Random.InitState(9);
		GameRun.RunTo(-6, -3, 4);
		Assert.True(mind.xml_loot);
		Assert.Equal(6, mind.loot_RollNeeded);
		// Each failure takes one off search_malus, which the roll subtracts: six tries at most.
		for (int i = 0; i < 7 && GameObject.Find("LootSack(Clone)") == null; i++) Act("7");
		GameObject sack = GameObject.Find("LootSack(Clone)");
		Assert.NotNull(sack);
		Assert.Equal(2, mind.playerExperiencePoints);
		Assert.Equal(1, PlayerPrefs.GetInt("1 loots"));
		Assert.False(Room_mind.room_loot[0, 0]);
		Assert.Null(GameObject.Find("Loot_01"));
		Assert.False(mind.xml_loot);
		Assert.True(Vector3.Distance(sack.transform.position, hero.transform.position) <= mind.playerUnits);
		int item = sack.GetComponent<LootSack_script>().itemNumber;
		int money = Money();
		Click(sack);
		Assert.True(sack == null);
		Assert.False(mind.item_ToInv);
		if (item < 305) Assert.Equal(float.Parse(mind.item_weight[item]), mind.loot_weight, 3);
		else Assert.True(Money() > money);
		Assert.DoesNotContain("Exception", GameRun.Log.ToString());
	}

	[Fact]
	public void AFailedSearchDropsNothingAndLowersTheMalusForThirtySeconds()
	{
		QuestRoomTests.EnterQuietQuest("FamilyCrypt");
		GameRun.RunTo(-6, -3, 4);
		mind.loot_RollNeeded = 99;
		Act("7");
		Assert.Equal(-1, mind.search_malus);
		Assert.Equal("You couldn't find anything!", mind.infoTextLabel);
		Assert.Null(GameObject.Find("LootSack(Clone)"));
		Assert.True(Room_mind.room_loot[0, 0]);
		Act("7");
		Assert.Equal(-2, mind.search_malus);
		Engine.Run(30);
		Assert.Equal(-1, mind.search_malus);
	}

	[Fact]
	public void AFoundTrapThatIsDisarmedNoLongerFiresAndAnArmedOneHurts()
	{
		GameObject hero = QuestRoomTests.EnterQuietQuest("FamilyCrypt");
		mind.playerLuck = 40;
		mind.playerDexterity = 20;
		GameRun.RunTo(-4, -5, 4);
		Assert.DoesNotContain("trap_01", GameRun.Show());
		Act("8");
		Assert.Contains("trigger trap_01", GameRun.Show());
		Assert.Equal(1, PlayerPrefs.GetInt("1 f_traps"));
		Assert.True(mind.trapIsNear);
		Act("9");
		Assert.False(Room_mind.traps[1, 1]);
		Assert.Equal(1, PlayerPrefs.GetInt("1 d_traps"));
		Assert.Equal(12, mind.playerExperiencePoints);
		// Over the disarmed trap, then onto the hidden one: its bolts fly across and hit.
		GameRun.RunTo(-1, -5, 3);
		Assert.Equal(0, mind.playerHitpointsSubstraktor);
		GameRun.RunTo(4, -5, 4);
		Assert.True(mind.playerHitpointsSubstraktor > 0);
		Assert.True(GameObject.Find("trap_02").GetComponent<Renderer>().enabled);
		Assert.DoesNotContain("Exception", GameRun.Log.ToString());
	}

	[Fact]
	public void AFailedDisarmSetsTheTrapOffAndLeavesItArmed()
	{
		QuestRoomTests.EnterQuietQuest("Goblins");
		mind.playerLuck = 40;
		GameRun.RunTo(-4, -5, 4);
		Act("8");
		GameObject.Find("trap_01").GetComponent<trap_script>().trapDisableValue = 99;
		Act("9");
		Assert.Equal("This will hurt just a little bit...!", mind.infoTextLabel);
		Assert.True(mind.playerHitpointsSubstraktor >= 3);
		Assert.True(Room_mind.traps[1, 1]);
		Assert.True(mind.trapIsNear);
	}

	[Fact]
	public void APickedLockOpensTheChestUsesAPickAndDropsItsItem()
	{
		QuestRoomTests.EnterQuietQuest("Rat_Problem");
		GameRun.RunTo(5, 4, 6);
		Assert.True(mind.picklock);
		// Without a pick the lock button stays off.
		Act("0");
		Assert.Null(GameObject.Find("SpecialLootSack(Clone)"));
		mind.playerLockPicks = 2;
		mind.playerLuck = 40;
		Act("0");
		Assert.Equal(1, mind.playerLockPicks);
		Assert.False(Room_mind.chests[1, 1]);
		Assert.True(GameObject.Find("chest_animation").GetComponent<chest_animation>().toOpen);
		Assert.Equal(1, PlayerPrefs.GetInt("1 chests"));
		Assert.Equal(10, mind.playerExperiencePoints);
		// The purse (1300) is money: five silver.
		int money = Money();
		Click(GameObject.Find("SpecialLootSack(Clone)"));
		Assert.Equal(money + 500, Money());
		Assert.DoesNotContain("Exception", GameRun.Log.ToString());
	}

	[Fact]
	public void ADroppedWeaponLiesAtADropSpotAndAClickPutsItIntoTheInventory()
	{
		QuestRoomTests.EnterQuietQuest("Goblins");
		// What the inventory does when an item is dropped (its data loaded as it was carried): the
		// item number and the drop request.
		Program.Command("send bowLoader MakeBow701");
		mind.item_number = 701;
		mind.loot_out = true;
		Engine.Run(0.2f);
		GameObject bow = GameObject.Find("bow2_prefab(Clone)");
		Assert.Equal(701, bow.GetComponent<bow_script>().bowType);
		Click(bow);
		Assert.True(bow == null);
		Assert.Contains(701, mind.inventorySlotNumber);
		Assert.DoesNotContain("Exception", GameRun.Log.ToString());
	}
}
