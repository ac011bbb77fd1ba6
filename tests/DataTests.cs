// The item and monster loaders as the game uses them, against the shipped XML.
using System.IO;
using System.Xml.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Checks that values the game loads, whether by entering a quest or by messaging the monster
/// loader, equal the integers read straight from the XML files under Resources.root. Each test
/// enters a quest with QuestRoomTests.EnterQuest and then compares fields of mind against Value,
/// which parses one child element of the named file's root. The starter-kit test also requires the
/// sword's damage to be positive, so zeros on both sides cannot pass.
/// </summary>
public class DataTests
{
	static int Value(string resource, string element)
	{
		// Throws if the file or element is missing or its text is not an integer, so a renamed tag
		// fails the test instead of being read as some default.
		return int.Parse(XDocument.Load(Path.Combine(Resources.root, resource + ".xml")).Root.Element(element).Value);
	}

	[Fact]
	public void TheReloadedStarterKitGetsItsValuesFromTheData()
	{
		QuestRoomTests.EnterQuest("Rat_Problem");
		Assert.Equal(Value("XML_Weapons/Sword400", "MaxDamage"), mind.weapon_MaxDamage[400]);
		Assert.True(mind.weapon_MaxDamage[400] > 0);
		Assert.Equal(Value("XML_Weapons/Armor1000", "ArmorValue"), mind.weapon_Armor[1000]);
		Assert.Equal(Value("XML_Weapons/Shield500", "BLOCK"), mind.weapon_BLOCK[500]);
		Assert.Equal(Value("XML_Weapons/Helmet1100", "Armor"), mind.weapon_Armor[1100]);
		Assert.Equal(Value("XML_Magic/Magic1220", "MP"), mind.weapon_ManaPoints[1220]);
		Assert.DoesNotContain("Exception", GameRun.Log.ToString());
	}

	[Fact]
	public void TheMonsterLoaderFillsAMonstersStatsByItsMessage()
	{
		QuestRoomTests.EnterQuest("Hunting1");
		GameObject.Find("monsterLoader").SendMessage("Ratqueen");
		Assert.Equal(Value("XML_Monster/Ratqueen", "HP"), mind.monster_HP);
		Assert.Equal(Value("XML_Monster/Ratqueen", "EXPVAL"), mind.monster_EXPVAL);
		GameObject.Find("monsterLoader").SendMessage("Normalgoblin");
		Assert.Equal(Value("XML_Monster/NormalGoblin", "MAXDAMAGE"), mind.monster_MAXDAMAGE);
	}
}
