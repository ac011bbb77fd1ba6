// Turn-based combat and level-up (J17, J19): a hero in R_Room_001 walks up to a rat, which starts
// the fight; on his turns he targets it with a click and strikes with key 1, stepping closer first
// (key 3 and a floor click) when it stands out of his reach. An armed hero also shoots (key 2),
// casts his elemental (key 4) and heals (key 6).
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class CombatTests
{
	// The quest, with the dice seeded so that each fight goes the same way.
	static GameObject Enter()
	{
		GameObject hero = QuestRoomTests.EnterQuest("Rat_Problem");
		UnityEngine.Random.InitState(7);
		return hero;
	}

	// The quest for a hero who has shopped and picked his spell, as SaveHero keeps it in his slot: the
	// bow in the ranged slot (18) and ten arrows, the fire elemental in the spell bar's first
	// elemental slot and chosen (MagicType, the book's selector), a rolled hero's DEX and INT (mana).
	static GameObject EnterArmed(int spell = 1200, string element = "fire")
	{
		GameObject hero = QuestRoomTests.EnterQuest("Rat_Problem", () =>
		{
			PlayerPrefs.SetInt("1 InvSlot18", 700);
			PlayerPrefs.SetInt("1 BowArrows", 10);
			PlayerPrefs.SetInt("1 MagSlot6", spell);
			PlayerPrefs.SetString("1 MagicTypeSet", element);
			PlayerPrefs.SetInt("1 MagicType", spell);
			PlayerPrefs.SetInt("1 Magicselectorx", 532);
			PlayerPrefs.SetInt("1 Magicselectory", 712);
			PlayerPrefs.SetInt("1 Dexterity", 6);
			PlayerPrefs.SetInt("1 Intelligence", 6);
		});
		UnityEngine.Random.InitState(7);
		return hero;
	}

	static void AwaitTurn()
	{
		for (int i = 0; i < 60 && !(mind.playerturn && mind.animationIdle && mind.playerturncount > 0); i++) Engine.Run(0.5f);
	}

	static int Mana() { return mind.playerIntelligence + mind.addINT - mind.playerIntelligenceSubtraktor; }

	static Rat_script RatNamed(Func<Rat_script, bool> which)
	{
		return Engine.SceneObjects.Select(o => o.GetComponent<Rat_script>()).FirstOrDefault(r => r != null && which(r));
	}

	// Walks towards the rat until it sees the hero and the fight has begun, then waits for his turn.
	static Rat_script Meet(float x, float z)
	{
		GameRun.Press(new Vector3(x, 0, z), "click");
		for (int i = 0; i < 60 && !mind.playerturn; i++) Engine.Run(0.5f);
		Assert.True(mind.combatMode && mind.playerturn);
		return RatNamed(r => r.iSeeYou);
	}

	// One action of the hero's: a heal when he is low and has the mana, a step towards the rat while
	// it is out of reach, else a strike.
	internal static void Act(GameObject hero, MonoBehaviour rat)
	{
		for (int i = 0; i < 60 && !(mind.playerturn && mind.animationIdle && mind.playerturncount > 0); i++) Engine.Run(0.5f);
		if (rat == null) return;
		if (mind.playerHitpoints - mind.playerHitpointsSubstraktor <= 12 && Mana() >= mind.pHealManapoints)
		{
			Program.Command("key 6");
			Engine.Run(2);
			return;
		}
		GameRun.Press(rat.transform.position, "click");
		if (mind.tooFar)
		{
			Program.Command("key 3");
			Vector3 step = rat.transform.position + (hero.transform.position - rat.transform.position).normalized * 0.8f;
			GameRun.Press(step, "move");
			Engine.Run(1.5f);
			GameRun.Press(step, "click");
			Engine.Run(3);
			return;
		}
		Program.Command("key 1");
		Engine.Run(2);
	}

	[Fact]
	public void AMeleeHitTakesTheRollsDamageOffTheRatAndShowsItAsHitText()
	{
		GameObject hero = Enter();
		Rat_script rat = Meet(0, -4);
		Assert.Contains("hero_icon(Clone): button \"Hero\"", GameRun.Show());
		Assert.Contains("rat_icon(Clone): button \"Rat\"", GameRun.Show());
		for (int i = 0; i < 30; i++)
		{
			for (int k = 0; k < 60 && !(mind.playerturn && mind.animationIdle && mind.playerturncount > 0); k++) Engine.Run(0.5f);
			if (!mind.tooFar || i == 0) GameRun.Press(rat.transform.position, "click");
			if (mind.tooFar) { Act(hero, rat); continue; }
			int before = rat.HP;
			Program.Command("key 1");
			for (int k = 0; k < 100 && mind.hero_animations == 1; k++) Engine.Frame();
			for (int k = 0; k < 100 && !mind.hitTextshow; k++) Engine.Frame();
			Engine.Frame();
			string text = mind.hitText;
			if (!text.StartsWith("-")) { Engine.Run(2); continue; }
			Assert.Equal(before - int.Parse(text.Substring(1)), rat.HP);
			Assert.Contains("hittext: 3d text \"" + text + "\"", GameRun.Show());
			Assert.Contains("You hit the Monster for", mind.infoTextLabel);
			Assert.DoesNotContain("Exception", GameRun.Log.ToString());
			return;
		}
		Assert.Fail("no hit landed");
	}

	[Fact]
	public void ARatsStrikeTakesHitPointsOffTheHero()
	{
		GameObject hero = Enter();
		Rat_script rat = Meet(0, -4);
		// The hero passes his turns (key 5) and the rat strikes until one of its blows gets through.
		for (int i = 0; i < 40; i++)
		{
			int lost = mind.playerHitpointsSubstraktor;
			Program.Command("key 5");
			for (int k = 0; k < 400 && !mind.hitTextshow; k++) Engine.Frame();
			if (mind.monsterturn && mind.hitText.StartsWith("-"))
			{
				Assert.Equal(lost + int.Parse(mind.hitText.Substring(1)), mind.playerHitpointsSubstraktor);
				Assert.Contains("The monster hit you for", mind.infoTextLabel);
				Assert.DoesNotContain("Exception", GameRun.Log.ToString());
				return;
			}
			Engine.Run(1);
		}
		Assert.Fail("no strike got through");
	}

	[Fact]
	public void KillingTheLastRatGivesItsExperienceAndCoinAndEndsTheFight()
	{
		GameObject hero = Enter();
		Rat_script rat = Meet(0, -4);
		int xp = mind.playerExperiencePoints, copper = mind.playerCopper, exp = rat.EXPVAL, coin = rat.Copper;
		for (int i = 0; i < 40 && rat != null; i++) Act(hero, rat);
		Assert.True(rat == null);
		Assert.Equal(xp + exp, mind.playerExperiencePoints);
		Assert.Equal(copper + coin, mind.playerCopper);
		Assert.Equal(1, PlayerPrefs.GetInt("1 monster1"));
		Assert.Equal(1, PlayerPrefs.GetInt("1 swordkills"));
		Engine.Run(5);
		Assert.False(mind.combatMode || mind.playerturn || mind.monsterturn);
		Assert.DoesNotContain("Exception", GameRun.Log.ToString());
	}

	// As through the door from room 2: the hero stands clear of room 3's door when it loads.
	static void ToRoom3(GameObject hero, string room)
	{
		mind.oldRoom = 2;
		hero.transform.position = new Vector3(-4, 0.45f, 0);
		Application.LoadLevel(room);
		Engine.Run(2);
	}

	// Walks up to the monster until it sees the hero and the fight begins.
	static void Approach(MonoBehaviour monster)
	{
		for (int i = 0; i < 40 && monster != null && !mind.combatMode; i++) { GameRun.Press(monster.transform.position + new Vector3(-1.5f, 0, 0), "click"); Engine.Run(1); }
	}

	// An armed hero fights the rat queen (R_Room_003) to her death, as through the door from room 2;
	// the quest's end is checked in QuestEndTests.
	internal static void KillTheQueen()
	{
		GameObject hero = EnterArmed();
		// Dice with which the new hero wins: the queen and her rat beat him in most fights.
		UnityEngine.Random.InitState(16);
		ToRoom3(hero, "R_Room_003");
		Rat_script queen = RatNamed(r => r.ratType == 3);
		Assert.Equal("Rat Queen", queen.Description);
		Assert.False(mind.levelDone);
		Approach(queen);
		for (int i = 0; i < 60 && queen != null; i++) Act(hero, queen);
		Assert.True(queen == null, "queen alive, combat " + mind.combatMode + " hp " + (mind.playerHitpoints - mind.playerHitpointsSubstraktor));
		Assert.True(mind.levelDone && mind.masterIsDead);
		Assert.False(Room_mind.room_monster[2, 0]);
	}

	// A dead boss never comes back, though her room stays loaded past the respawn time.
	[Fact]
	public void ADeadQueenStaysDeadWhileHerRoomStaysLoaded()
	{
		KillTheQueen();
		Engine.Run(605);
		Assert.DoesNotContain(Engine.SceneObjects, o => o.GetComponent<Rat_script>() is Rat_script r && r.objectNumber == 1);
	}

	// A monster's combat walk covers its whole step (half its units) unless it is truly stuck.
	[Fact]
	public void AGruntsCombatWalkCoversItsWholeStep()
	{
		GameObject hero = QuestRoomTests.EnterQuest("Goblins");
		UnityEngine.Random.InitState(7);
		ToRoom3(hero, "G_Room_003");
		Grunt_script grunt = Engine.SceneObjects.Select(o => o.GetComponent<Grunt_script>()).First(g => g != null);
		Approach(grunt);
		// The hero spends both actions stepping back, so the grunt must walk a full step.
		for (int step = 0; step < 2; step++)
		{
			AwaitTurn();
			Vector3 away = hero.transform.position + (hero.transform.position - grunt.transform.position).normalized * 2.5f;
			Program.Command("key 3");
			GameRun.Press(away, "move");
			Engine.Run(1.5f);
			GameRun.Press(away, "click");
			Engine.Run(3);
		}
		for (int f = 0; f < 1500 && !grunt.walking; f++) Engine.Frame();
		float want = Math.Min(grunt.UNITS / 2, grunt.real_dist - grunt.MeleeRange / 2 - grunt.monstersizeadditioner);
		Assert.True(want > 1.2f);
		for (int f = 0; f < 1500 && grunt.walking; f++) Engine.Frame();
		Assert.True(Vector3.Distance(mind.monsterstandshere, grunt.transform.position) >= want - 0.05f);
	}

	[Fact]
	public void AFightWithAScorpionRunsToItsDeath()
	{
		GameObject hero = QuestRoomTests.EnterQuest("FamilyCrypt");
		UnityEngine.Random.InitState(7);
		Scorpion_script scorpion = Engine.SceneObjects.Select(o => o.GetComponent<Scorpion_script>()).First(s => s != null);
		GameRun.Press(new Vector3(2, 0, -4), "click");
		for (int i = 0; i < 60 && !mind.playerturn; i++) Engine.Run(0.5f);
		int xp = mind.playerExperiencePoints, exp = scorpion.EXPVAL;
		// Each hit plays the scorpion's hit clip, whose end brings it back to combat idle and frees the turn.
		for (int i = 0; i < 60 && scorpion != null; i++) Act(hero, scorpion);
		Assert.True(scorpion == null);
		Assert.Equal(xp + exp, mind.playerExperiencePoints);
		Assert.Equal(1, PlayerPrefs.GetInt("1 monster3"));
		Engine.Run(5);
		Assert.False(mind.combatMode || mind.playerturn || mind.monsterturn);
		Assert.DoesNotContain("Exception", GameRun.Log.ToString());
	}

	[Fact]
	public void ThroughADoorTheBowIsPutAwayAndTheSwordAndShieldCountOnceAgain()
	{
		EnterArmed();
		int min = mind.addMinMeleeDamage, max = mind.addMaxMeleeDamage, armor = mind.addArmor;
		Program.Command("key 2");
		Engine.Run(2);
		Assert.True(mind.playerAtBow);
		Assert.Equal(0, mind.addMaxMeleeDamage);
		mind.oldRoom = 1;
		Application.LoadLevel("R_Room_002");
		Engine.Run(2);
		Assert.True(mind.playerAtSword && !mind.playerAtBow);
		Assert.Equal((min, max, armor), (mind.addMinMeleeDamage, mind.addMaxMeleeDamage, mind.addArmor));
	}

	[Fact]
	public void AWaterElementalsCastEndsWhenItsSphereBursts()
	{
		EnterArmed(1205, "water");
		Rat_script rat = Meet(0, -4);
		GameRun.Press(rat.transform.position, "click");
		int mana = Mana();
		Program.Command("key 4");
		for (int k = 0; k < 400 && !mind.elemental_attacking; k++) Engine.Frame();
		Assert.NotNull(GameObject.Find("watersphere"));
		Engine.Run(5);
		Assert.Equal(mana - mind.pMagicManapoints, Mana());
		Assert.False(mind.elemental_attacking || mind.magic_now);
		Assert.DoesNotContain("Exception", GameRun.Log.ToString());
	}

	[Fact]
	public void AGruntStruckAndThenAttackingEndsItsTurnWhenAnotherMonsterClearsTheHit()
	{
		GameObject hero = QuestRoomTests.EnterQuest("Goblins");
		UnityEngine.Random.InitState(7);
		ToRoom3(hero, "G_Room_003");
		Grunt_script grunt = Engine.SceneObjects.Select(o => o.GetComponent<Grunt_script>()).First(g => g != null);
		goblin_animations king = Engine.SceneObjects.Select(o => o.GetComponent<goblin_animations>()).First(g => g != null);
		Approach(grunt);
		// The hero strikes until his turn's last action hits the grunt, which then reels from it.
		for (int i = 0; i < 60 && !mind.monster_was_hit_sound; i++)
		{
			AwaitTurn();
			GameRun.Press(grunt.transform.position, "click");
			if (mind.tooFar || mind.playerturncount > 1) { Act(hero, grunt); Engine.Run(1); continue; }
			Program.Command("key 1");
			for (int k = 0; k < 100 && !mind.monster_was_hit_sound; k++) Engine.Frame();
		}
		Assert.True(mind.monster_was_hit_sound && grunt != null);
		// The king comes into range while the grunt reels: his combat idle clears the shared hit, the
		// hero's turn ends and the grunt attacks.
		king.CombatIdle();
		AwaitTurn();
		Assert.True(mind.playerturn && mind.playerturncount > 0);
	}

	// Fights the room's other rats to their death, one after the other.
	internal static void KillTheRest()
	{
		GameObject hero = GameObject.Find("warrior_prefab");
		for (Rat_script rat = RatNamed(r => true); rat != null; rat = RatNamed(r => true))
			for (int i = 0; i < 60 && rat != null; i++) Act(hero, rat);
		Engine.Run(5);
	}

	[Fact]
	public void EnoughExperienceRaisesTheLevelAndTheBookSpendsTheStatPoints()
	{
		GameObject hero = Enter();
		mind.playerExperiencePoints = 295;
		Rat_script rat = Meet(0, -4);
		for (int i = 0; i < 40 && rat != null; i++) Act(hero, rat);
		Engine.Run(5);
		Assert.Equal(2, mind.playerLevel);
		Assert.Equal(5, mind.levelupStatspoints);
		int str = mind.playerStrenght;
		Program.Command("key i");
		Engine.Run(2);
		Assert.Contains("Please Distribute 5 Stats Points", GameRun.Show());
		GUI.Drawn plus = GUI.lastFrame.Where(d => d.kind == "button").OrderBy(d => Math.Abs(d.rect.y - GUI.lastFrame.First(l => l.text == "Strength :").rect.y)).ThenByDescending(d => d.rect.x).First();
		for (int i = 0; i < 6; i++) Program.Command($"click {(int)(plus.rect.x + 4)} {(int)(plus.rect.y + 4)}");
		GUI.Drawn next = GUI.lastFrame.Where(d => d.kind == "button").OrderByDescending(d => d.rect.width).First();
		Program.Command($"click {(int)(next.rect.x + 10)} {(int)(next.rect.y + 10)}");
		Engine.Run(0.5f);
		Assert.Equal(str + 5, mind.playerStrenght);
		Assert.Contains("Please distribute 4 Skill Points", GameRun.Show());
		// The skills are given on the same row (the first skill's plus), then the next level starts
		// clean: its five points go to dexterity, and strength keeps what the first level gave it.
		// The book is drawn scaled: a plus button is 32 wide, the rows 50 apart, the skills' plus 80 to
		// the right of the stats'.
		float k = plus.rect.width / 32;
		for (int i = 0; i < 4; i++) Program.Command($"click {(int)(plus.rect.x + 80 * k + 4)} {(int)(plus.rect.y + 4)}");
		next = GUI.lastFrame.Where(d => d.kind == "button").OrderByDescending(d => d.rect.width).First();
		Program.Command($"click {(int)(next.rect.x + 10)} {(int)(next.rect.y + 10)}");
		Engine.Run(0.5f);
		int dex = mind.playerDexterity;
		mind.playerExperiencePoints = 900;
		Engine.Run(1);
		Assert.Equal(3, mind.playerLevel);
		Assert.Contains("Please Distribute 5 Stats Points", GameRun.Show());
		for (int i = 0; i < 5; i++) Program.Command($"click {(int)(plus.rect.x + 4)} {(int)(plus.rect.y + 50 * k + 4)}");
		Program.Command($"click {(int)(next.rect.x + 10)} {(int)(next.rect.y + 20 * k + 10)}");
		Engine.Run(0.5f);
		Assert.Equal((str + 5, dex + 5), (mind.playerStrenght, mind.playerDexterity));
	}

	// A hero saved between the two steps (his stats given, his four skill points not) gets the
	// skill step when he is loaded.
	[Fact]
	public void AHeroSavedBeforeHisSkillStepGetsItWhenLoaded()
	{
		QuestRoomTests.EnterQuest("Rat_Problem", () => { PlayerPrefs.SetInt("1 Level", 2); PlayerPrefs.SetInt("1 levelupSkillpoints", 4); });
		Program.Command("key i");
		Engine.Run(2);
		Assert.Contains("Please distribute 4 Skill Points", GameRun.Show());
	}

	[Fact]
	public void AShotFromTheBowTakesItsHitOffTheRat()
	{
		EnterArmed();
		Rat_script rat = Meet(0, -4);
		// The first press takes the bow in hand (an action); then each press shoots the clicked rat.
		Program.Command("key 2");
		Assert.True(mind.playerAtBow && !mind.playerAtSword);
		for (int i = 0; i < 20; i++)
		{
			AwaitTurn();
			GameRun.Press(rat.transform.position, "click");
			int before = rat.HP;
			Program.Command("key 2");
			for (int k = 0; k < 200 && !mind.hitTextshow; k++) Engine.Frame();
			Engine.Frame();
			if (!mind.hitText.StartsWith("-")) { Engine.Run(2); continue; }
			Assert.Equal(before - int.Parse(mind.hitText.Substring(1)), rat.HP);
			Assert.Contains("You hit the Monster for", mind.infoTextLabel);
			// A shot spends no arrow: the code never counts them down.
			Assert.Equal(10, mind.playerBowArrows);
			Assert.DoesNotContain("Exception", GameRun.Log.ToString());
			return;
		}
		Assert.Fail("no shot landed");
	}

	[Fact]
	public void ACastPaysTheSpellsManaAndItsElementalsStrikeHurtsTheRat()
	{
		EnterArmed();
		Rat_script rat = Meet(0, -4);
		Assert.Equal(6, Mana());
		for (int i = 0; i < 3; i++)
		{
			AwaitTurn();
			GameRun.Press(rat.transform.position, "click");
			int before = rat.HP, mana = Mana();
			Program.Command("key 4");
			Engine.Run(0.6f);
			Assert.Equal(mana - mind.pMagicManapoints, Mana());
			Assert.NotNull(GameObject.Find("FireElemental(Clone)"));
			Assert.True(mind.elemental_walking);
			// The walk's end starts its attack, whose strike sets the fire on the rat and rolls the damage.
			for (int k = 0; k < 400 && !mind.elemental_attacking; k++) Engine.Frame();
			Assert.True(Vector3.Distance(GameObject.Find("fireFX(Clone)").transform.position, rat.transform.position) < 1);
			for (int k = 0; k < 400 && !mind.hitTextshow; k++) Engine.Frame();
			Engine.Frame();
			if (!mind.hitText.StartsWith("-")) { Engine.Run(3); continue; }
			Assert.Equal(before - int.Parse(mind.hitText.Substring(1)), rat.HP);
			Assert.Contains("Your elemental did", mind.infoTextLabel);
			Assert.DoesNotContain("Exception", GameRun.Log.ToString());
			return;
		}
		Assert.Fail("no elemental's strike landed");
	}

	[Fact]
	public void AHealRestoresHitPointsForItsMana()
	{
		EnterArmed();
		Meet(0, -4);
		AwaitTurn();
		mind.playerHitpointsSubstraktor += 12;
		int lost = mind.playerHitpointsSubstraktor, mana = Mana(), actions = mind.playerturncount;
		Program.Command("key 6");
		Engine.Frame();
		int healed = int.Parse(mind.hitText.Substring(1));
		Assert.InRange(healed, mind.addMinMagicHeal, mind.addMaxMagicHeal);
		Assert.Equal(lost - healed, mind.playerHitpointsSubstraktor);
		Assert.Equal(mana - mind.pHealManapoints, Mana());
		Assert.Equal(healed, PlayerPrefs.GetInt("1 healpoints"));
		Assert.NotNull(GameObject.Find("HealEffect2(Clone)"));
		Engine.Run(2);
		Assert.Equal(actions - 1, mind.playerturncount);
		Assert.DoesNotContain("Exception", GameRun.Log.ToString());
	}
}
