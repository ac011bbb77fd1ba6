using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The world map (J8) and its shop (J9), reached by a new hero from the main menu through initialize.
public class MapTests
{
	// A new sword hero in slot 1 made in the main menu (no bow or crossbow skill, so both are
	// offered); `before` runs after the hero is saved and before the Map is built.
	static void ToMap(string name = "Hero", Action before = null)
	{
		GameRun.Start();
		Engine.Run(10);
		Program.Command("send MainMenu Slot1Clicked");
		Program.Command("type " + name);
		Program.Command("send MainMenu MakeValues");
		Engine.Run(1);
		foreach (string h in new[] { "Check1", "Check3", "Check4", "Check7", "Check11", "Summary", "NewPlayerStart" })
			Program.Command("send MainMenu " + h);
		before?.Invoke();
		Engine.Run(4);
		Assert.Equal("Map", Engine.loadedLevelName);
	}

	// The screen point `show` gives a clickable object, or null when it is not listed.
	static Vector2? Clickable(string name)
	{
		Match m = Regex.Match(GameRun.Show(), "clickable " + name + " at (\\d+) (\\d+)");
		return m.Success ? new Vector2(int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value)) : (Vector2?)null;
	}

	static void Click(Vector2 p) { Program.Command(string.Format("click {0} {1}", p.x, p.y)); }

	// The n-th IMGUI button drawn with this text, clicked at a point no earlier-drawn button covers.
	static void ClickButton(string text, int n = 0)
	{
		var drawn = GUI.lastFrame;
		var b = drawn.Where(d => d.kind == "button" && d.text == text).ElementAt(n);
		var before = drawn.Take(drawn.IndexOf(b)).Where(d => d.kind == "button").ToList();
		for (float y = b.rect.y + 2; y < b.rect.yMax; y += 4)
			for (float x = b.rect.x + 2; x < b.rect.xMax; x += 4)
				if (!before.Any(d => d.rect.Contains(new Vector2(x, y)))) { Click(new Vector2(x, y)); return; }
		throw new Exception("button covered: " + text);
	}

	// Opens the shop by clicking its house, as the player does.
	static void OpenShop()
	{
		Click(Clickable("ShopHouse").Value);
		Engine.Run(1);
	}

	static string Offer(int i) { return GUI.lastFrame.Where(d => d.kind == "button" && d.text.EndsWith(" tip " + i)).ElementAt(1).text; }
	static int Money() { return PlayerPrefs.GetInt("1 Gold") * 1000 + PlayerPrefs.GetInt("1 Silver") * 100 + PlayerPrefs.GetInt("1 Copper"); }
	static int Price(int item) { return mind.weapon_Gold[item] * 1000 + mind.weapon_Silver[item] * 100 + mind.weapon_Copper[item]; }

	[Fact]
	public void NewHeroOnMapClicksRatPinAndGoesThroughInitializeToItsFirstRoom()
	{
		ToMap();
		Assert.NotNull(Clickable("ShopHouse"));
		Assert.Null(Clickable("Family"));
		Vector2 rat = Clickable("Rat").Value;
		Program.Command(string.Format("move {0} {1}", rat.x, rat.y));
		Assert.Contains(GUI.lastFrame, d => d.kind == "label" && d.text.StartsWith("Rat Problem"));
		Click(rat);
		Engine.Run(2);
		string log = GameRun.Log.ToString();
		Assert.True(log.LastIndexOf("== scene initialize") > log.IndexOf("== scene Map"));
		Assert.Contains("== scene R_Room_001", log.Substring(log.LastIndexOf("== scene initialize")));
		Assert.Equal("Rat_Problem", mind.playerActiveQuest);
		Assert.Equal("Rat_Problem", PlayerPrefs.GetString("1 ActiveQuest"));
		Assert.DoesNotContain("Exception", log);
	}

	[Fact]
	public void SavedProgressUnlocksPinsAndALockedPinStartsNothing()
	{
		ToMap(before: () => { PlayerPrefs.SetInt("1 Quest1", 1); PlayerPrefs.SetInt("1 Enc1", 1); });
		Assert.NotNull(Clickable("Encounter1"));
		Assert.Null(Clickable("Goblin"));
		Assert.Null(Clickable("Encounter4"));
		// Where the Goblin pin stands when unlocked: a click there reaches no pin.
		Click(Camera.main.WorldToGuiPoint(new Vector3(-2.51f, 0, 0.609f)));
		Engine.Run(2);
		Assert.Equal("Map", Engine.loadedLevelName);
		Assert.Equal("Town", PlayerPrefs.GetString("1 ActiveQuest"));
		Click(Clickable("Family").Value);
		Engine.Run(2);
		Assert.Equal("FamilyCrypt", mind.playerActiveQuest);
		Assert.Equal("F_Room_001", Engine.loadedLevelName);
	}

	[Fact]
	public void LastQuestMarkerAndCongratulationsAfterTheFourthQuest()
	{
		ToMap(before: () => { PlayerPrefs.SetInt("1 Quest4", 1); PlayerPrefs.SetString("1 LastQuest", "Goblins"); mind.playerLastQuest = "Goblins"; });
		Vector3 marker = GameObject.Find("MAP_Here_Sign").transform.position;
		Assert.Equal(-2.51f, marker.x, 3);
		Assert.Equal(0.609f, marker.z, 3);
		Assert.Contains("ueberschrift: text \"Congratulations!\"", GameRun.Show());
		Assert.Equal(0f, GameObject.Find("Infotext_allQuests").transform.position.x);
		Program.Command("send Infotext_allQuests LevelDoneOK");
		Engine.Run(1);
		Assert.Equal(1, PlayerPrefs.GetInt("1 allQuests"));
		Assert.Equal(-600f, GameObject.Find("Infotext_allQuests").transform.position.x);
		Assert.Equal(-30f, GameObject.Find("makeItDark").transform.position.x);
	}

	[Fact]
	public void BuyingPaysThePriceAndPutsTheOfferInTheFirstFreeSlot()
	{
		ToMap("SackVollGold");
		OpenShop();
		Assert.Equal("[bowIcon] tip 5", Offer(5));
		int before = Money();
		ClickButton("[bowIcon] tip 5");
		ClickButton("[noButton]");
		Assert.Equal(before, Money());
		ClickButton("[bowIcon] tip 5");
		ClickButton("[yesButton]");
		Assert.Equal(700, PlayerPrefs.GetInt("1 InvSlot0"));
		Assert.Equal(before - Price(700), Money());
		Engine.Frame();
		Assert.Equal("[emptyIcon] tip 5", Offer(5));
		// The lock picks add five to the counter; an owned shield is refused.
		ClickButton("[lockPickIcon] tip 24");
		ClickButton("[yesButton]");
		Assert.Equal(5, PlayerPrefs.GetInt("1 LockPicks"));
		ClickButton("[shieldIcon] tip 7");
		ClickButton("[yesButton]");
		Engine.Frame();
		Assert.Contains(GUI.lastFrame, d => d.text == "You Allready Have This Item!");
		Assert.Equal(9999, PlayerPrefs.GetInt("1 InvSlot1"));
		Assert.DoesNotContain("Exception", GameRun.Log.ToString());
	}

	[Fact]
	public void BuyingWithoutEnoughMoneyChangesNothing()
	{
		ToMap();
		OpenShop();
		ClickButton("[bowIcon] tip 5");
		ClickButton("[yesButton]");
		Engine.Frame();
		Assert.Contains(GUI.lastFrame, d => d.text == "You Need More Money!");
		ClickButton("[okButton]");
		Assert.False(mind.buyclick);
		Assert.Equal(0, Money());
		Assert.Equal(9999, PlayerPrefs.GetInt("1 InvSlot0"));
		Assert.Equal("[bowIcon] tip 5", Offer(5));
	}

	[Fact]
	public void ShopSellsCarriedLootOnEntryAndASoldSlotGivesItsPriceBack()
	{
		// Loot carried home, as a quest's end leaves it in mind and saves it.
		ToMap(before: () =>
		{
			mind.loot_weight = 2; mind.loot_silver = 3; mind.loot_copper = 40;
			PlayerPrefs.SetFloat("1 LootWeight", 2); PlayerPrefs.SetInt("1 LootSilver", 3); PlayerPrefs.SetInt("1 LootCopper", 40);
			PlayerPrefs.SetInt("1 InvSlot24", 1301); PlayerPrefs.SetInt("1 InvSlot21", 1314);
		});
		OpenShop();
		Assert.Contains(GUI.lastFrame, d => d.text == "You Have Sold All Your Loot!");
		Assert.Equal(340, Money());
		Assert.Equal(0, PlayerPrefs.GetInt("1 LootSilver"));
		ClickButton("[okButton]");
		ClickButton("[shieldIcon] tip 23");
		ClickButton("[yesButton]");
		Assert.Equal(9999, PlayerPrefs.GetInt("1 InvSlot23"));
		Assert.Equal(340 + Price(500), Money());
		// Ring slot 24 has its own button, beside ring slot 20.
		ClickButton("[ringIcon] tip 24");
		ClickButton("[yesButton]");
		Assert.Equal(9999, PlayerPrefs.GetInt("1 InvSlot24"));
		Assert.Equal(1314, PlayerPrefs.GetInt("1 InvSlot21"));
	}

	// The spell tooltip names what the hovered element inflicts (it looked the item up on mind).
	[Fact]
	public void HoveringASpellOfferShowsItsTooltip()
	{
		ToMap();
		OpenShop();
		var fire = GUI.lastFrame.Where(d => d.text == "[fire1] tip 10").Single();
		Program.Command(string.Format("move {0} {1}", fire.rect.x + 20, fire.rect.y + 20));
		Assert.Contains(GUI.lastFrame, d => d.kind == "label" && d.text.Contains("This Elemental can inflict STR damage!"));
		Assert.DoesNotContain("MissingMemberException", GameRun.Log.ToString());
	}
}
