// The hero's book (J18): opened with `i`, items moved by clicks on its slots, potions drunk on the
// hero, spells selected, and what it holds saved with the hero.
using System.Linq;
using UnityEngine;
using Xunit;

public class InventoryTests
{
	// The screen point of a book button by its tooltip (a slot's index; a spell button's is the last).
	static string At(string tip, bool spell = false)
	{
		var buttons = GUI.lastFrame.Where(d => d.kind == "button" && d.text.EndsWith(" tip " + tip));
		GUI.Drawn b = spell ? buttons.Last() : buttons.First();
		return (int)(b.rect.x + b.rect.width / 2) + " " + (int)(b.rect.y + b.rect.height / 2);
	}

	static void Click(string tip, bool spell = false)
	{
		Program.Command("click " + At(tip, spell));
		Engine.Run(0.2f);
	}

	// A quest with the book open.
	static void Book()
	{
		QuestRoomTests.EnterQuest("Rat_Problem");
		Program.Command("key i");
		Engine.Run(1);
	}

	// What a pick-up does (a loot sack, a ground item, the shop): the item goes to the book.
	static void Take(int item)
	{
		mind.item_number = item;
		mind.item_ToInv = true;
		Engine.Run(0.1f);
	}

	// What the hero holds at a positioner: the equipped item's prefab copy.
	static GameObject Held(string positioner)
	{
		return Engine.SceneObjects.FirstOrDefault(o => o.transform.parent != null && o.transform.parent.gameObject.name == positioner);
	}

	[Fact]
	public void TheBookOpensWithIAndTheShieldGoesToTheBagAndBackWithItsArmour()
	{
		Book();
		string show = GameRun.Show();
		Assert.Contains("button \"[shieldIcon] tip 23\"", show);
		Assert.Contains("button \"[swordIcon] tip 19\"", show);
		Assert.All(new[] { "left_hand_positioner", "right_hand_positioner", "helmet_positioner", "armor_positioner" }, p => Assert.NotNull(Held(p)));
		Program.Command("move " + At("23"));
		Assert.Contains("label \"Wooden Buckler: a small round shield of oak. / Armor: 1", GameRun.Show());
		int armour = mind.addArmor;
		// The book takes the clicks on its slots: none reaches the floor under it.
		Vector3 stands = GameObject.Find("warrior_prefab").transform.position;
		Click("23");
		Click("0");
		Assert.Equal(armour - 1, mind.addArmor);
		Assert.Equal(500, mind.inventorySlotNumber[0]);
		Assert.Null(Held("left_hand_positioner"));
		Click("0");
		Click("23");
		Assert.Equal(armour, mind.addArmor);
		Assert.Equal(9999, mind.inventorySlotNumber[0]);
		Assert.Equal(500, Held("left_hand_positioner").GetComponent<shield_script>().shieldType);
		Assert.Equal(stands, GameObject.Find("warrior_prefab").transform.position);
		// A carried item swaps with an occupied bag slot above 24 too.
		Click("23");
		Click("25");
		Click("16");
		Click("25");
		Assert.Equal(1000, mind.inventorySlotNumber[25]);
		Click("23");
		Program.Command("key i");
		Engine.Run(1);
		Assert.DoesNotContain("tip 23", GameRun.Show());
		Assert.DoesNotContain("Exception", GameRun.Log.ToString());
	}

	[Fact]
	public void EquippingASwordAddsItsDamageAndAnEquipmentSlotRefusesOtherItems()
	{
		Book();
		Take(409);
		Assert.Equal(409, mind.inventorySlotNumber[0]);
		Assert.Equal((1, 6), (mind.addMinMeleeDamage, mind.addMaxMeleeDamage));
		Click("19");
		Click("1");
		Assert.Equal((0, 0), (mind.addMinMeleeDamage, mind.addMaxMeleeDamage));
		Assert.Null(Held("right_hand_positioner"));
		// The sword goes neither into the empty ranged slot nor in place of the armour.
		Click("0");
		Click("18");
		Click("16");
		Assert.Equal(9999, mind.inventorySlotNumber[18]);
		Assert.Equal(1000, mind.inventorySlotNumber[16]);
		Click("19");
		Assert.Equal(409, mind.inventorySlotNumber[19]);
		Assert.Equal((2, 10), (mind.addMinMeleeDamage, mind.addMaxMeleeDamage));
		Assert.Equal("sword3(Clone)", Held("right_hand_positioner").name);
		Assert.DoesNotContain("Exception", GameRun.Log.ToString());
	}

	// In the bow's stance the melee slot's sword counts only once the hero takes it up again, and
	// the bow comes off though the melee slot is empty.
	[Fact]
	public void TheMeleeSlotCountsOnlyInItsStanceAndTheBowComesOffBesideAnEmptyOne()
	{
		Book();
		Take(700);
		Click("19");
		Click("0");
		Program.Command("key i");
		Engine.Run(1);
		Program.Command("key 2");
		Engine.Run(2);
		Assert.True(mind.playerAtBow);
		Program.Command("key i");
		Engine.Run(1);
		Click("0");
		Click("19");
		Assert.Equal((0, 0), (mind.addMinMeleeDamage, mind.addMaxMeleeDamage));
		Click("19");
		Click("0");
		Click("18");
		Assert.False(mind.playerHasDist);
		Assert.DoesNotContain("Exception", GameRun.Log.ToString());
	}

	[Fact]
	public void APotionDroppedOnTheHeroIsDrunk()
	{
		Book();
		Take(1318);
		Take(1320);
		Assert.Equal(new[] { 1318, 1320 }, mind.inventorySlotNumber.Take(2));
		mind.playerHitpointsSubstraktor = 20;
		Click("0");
		Click("15");
		Assert.Equal(5, mind.playerHitpointsSubstraktor);
		Assert.Equal(9999, mind.inventorySlotNumber[0]);
		Assert.Equal(1100, mind.inventorySlotNumber[15]);
		// The third potion adds 5 to one stat for two minutes.
		Click("1");
		Click("15");
		Assert.Equal(5, mind.addSTR + mind.addDEX + mind.addINT + mind.addAGI + mind.addLUC);
		Engine.Run(121);
		Assert.Equal(0, mind.addSTR + mind.addDEX + mind.addINT + mind.addAGI + mind.addLUC);
	}

	[Fact]
	public void ASpellButtonSelectsTheSpellAndItsManaCost()
	{
		Book();
		Take(1221);
		Click("3", spell: true);
		Assert.Equal((1220, 2), (mind.healType, mind.pHealManapoints));
		Click("2", spell: true);
		Assert.Equal(1221, mind.healType);
		Assert.Equal(3, mind.pHealManapoints);
		Assert.Equal((6, 14), (mind.addMinMagicHeal, mind.addMaxMagicHeal));
	}

	// Saved with the hero (what leaving by the pause menu or dying does), then loaded from the main
	// menu after a restart: the bag, the spell and the gear come back; the quest's key does not.
	[Fact]
	public void TheSavedBookComesBackWhenTheHeroIsLoaded()
	{
		Book();
		Take(1319);
		Take(1304);
		Take(1221);
		Click("2", spell: true);
		Camera.main.SendMessage("SaveHero");
		PlayerPrefs.Save();
		GameRun.Start(PlayerPrefs.path);
		Engine.Run(10);
		foreach (string h in new[] { "LoadScreen", "LoadSlot1Clicked", "OldPlayerStart" }) Program.Command("send MainMenu " + h);
		Engine.Run(5);
		Assert.Equal("R_Room_001", Engine.loadedLevelName);
		Program.Command("key i");
		Engine.Run(1);
		string show = GameRun.Show();
		Assert.Contains("button \"[potion2Icon] tip 0\"", show);
		Assert.Contains("button \"[emptyIcon] tip 1\"", show);
		Assert.Contains("button \"[heal2] tip 2\"", show);
		Assert.Contains("button \"[shieldIcon] tip 23\"", show);
		Assert.Equal(1221, mind.healType);
		Assert.Equal(3, mind.pHealManapoints);
		Assert.DoesNotContain("Exception", GameRun.Log.ToString());
	}
}
