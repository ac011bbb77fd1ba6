/*
 * Drives the main menu through its message handlers, typed text and commands, then checks the
 * drawn UI, the saved PlayerPrefs keys and the fields of mind. ToMenu starts a fresh game and
 * waits for the menu level. Send posts handler names to the MainMenu object in the given order, so
 * each list acts as a sequence of button presses. Save keys are prefixed by the slot number, so
 * slot 2 writes keys such as "2 Player Name".
 */
using System;
using UnityEngine;
using Xunit;

public class MainMenuTests
{
	/// <summary>
	/// A prefs path lets a test write a save file first and have the restarted game read it; null
	/// gives GameRun.Fresh's new temporary file.
	/// </summary>
	static void ToMenu(string prefs = null)
	{
		GameRun.Start(prefs);
		Engine.Run(10);
		Assert.Equal("3_MainMenu", Engine.loadedLevelName);
	}

	static void Send(params string[] handlers)
	{
		foreach (string h in handlers) Program.Command("send MainMenu " + h);
	}

	[Fact]
	public void NewHeroInSlot2WritesTheSlotAndReachesMap()
	{
		ToMenu();
		Send("Slot2Clicked");
		Program.Command("type Hugo");
		Send("MakeValues");
		Engine.Run(1);
		mainmenu menu = GameObject.Find("MainMenu").GetComponent<mainmenu>();
		// Whatever MakeValues rolls, the five stats must total 20.
		Assert.Equal(20, menu.intV + menu.strV + menu.dexV + menu.agiV + menu.lucV);
		Assert.Contains("agiText: text \"Agility : " + menu.agiV + "\"", GameRun.Show());
		// Five skills are picked, the number the creation test below needs before the last button
		// turns NORMAL.
		Send("Check1", "Check3", "Check6", "Check7", "Check11", "Summary");
		Assert.Contains("buttonToNew4: button \"\" NORMAL", GameRun.Show());
		Send("NewPlayerStart");
		Engine.Run(4);
		Assert.Equal("Map", Engine.loadedLevelName);
		Assert.Equal("Hugo", PlayerPrefs.GetString("2 Player Name"));
		Assert.Equal(menu.strV, PlayerPrefs.GetInt("2 Strenght"));
		Assert.Equal(menu.healV, PlayerPrefs.GetInt("2 Hitpoints"));
		// A chosen mastery is saved as 0 and an unchosen one as -1; here the axe is chosen, and it
		// brings item 403 into slot 19.
		Assert.Equal(0, PlayerPrefs.GetInt("2 AxeMasterSkill"));
		Assert.Equal(-1, PlayerPrefs.GetInt("2 SwordMasterSkill"));
		Assert.Equal(403, PlayerPrefs.GetInt("2 InvSlot19"));
		Assert.Equal(1100, PlayerPrefs.GetInt("2 InvSlot15"));
		Assert.Equal("Town", mind.playerActiveQuest);
		Assert.DoesNotContain("Exception", GameRun.Log.ToString());
	}

	// A mastery swapped after the summary (axe for sword) is saved alone, with its weapon.
	[Fact]
	public void ASkillSwappedAfterTheSummaryIsTheOnlyOneSaved()
	{
		ToMenu();
		Send("Slot2Clicked");
		Program.Command("type Hugo");
		Send("MakeValues");
		Engine.Run(1);
		// Check4 after the summary picks the sword, which drops the axe because the two exclude
		// each other, and Summary runs again before the start.
		Send("Check1", "Check3", "Check6", "Check7", "Check11", "Summary", "Check4", "Summary", "NewPlayerStart");
		Engine.Run(4);
		Assert.Equal(-1, PlayerPrefs.GetInt("2 AxeMasterSkill"));
		Assert.Equal(0, PlayerPrefs.GetInt("2 SwordMasterSkill"));
		Assert.Equal(400, PlayerPrefs.GetInt("2 InvSlot19"));
	}

	[Fact]
	public void LoadHeroAfterRestartFillsMindFromSlotAndReachesMap()
	{
		// The slot-2 save is written and flushed to a known file before the menu starts, so the
		// load screen must read it back from that file.
		string prefs = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".prefs");
		GameRun.Fresh(prefs);
		PlayerPrefs.SetString("2 Player Name", "Hugo");
		PlayerPrefs.SetInt("2 Strenght", 6);
		PlayerPrefs.SetInt("2 Hitpoints", 31);
		PlayerPrefs.SetInt("2 Gold", 12);
		PlayerPrefs.SetInt("2 ThiefSkill", 0);
		PlayerPrefs.SetInt("2 SwordMasterSkill", -1);
		PlayerPrefs.SetString("2 ActiveQuest", "Town");
		PlayerPrefs.Save();
		ToMenu(prefs);
		Assert.Contains("loadButton2: button \"Hugo\"", GameRun.Show());
		Send("LoadScreen", "LoadSlot2Clicked");
		Assert.Contains("loadHeroButton: button", GameRun.Show());
		Send("OldPlayerStart");
		Engine.Run(4);
		Assert.Equal("Map", Engine.loadedLevelName);
		Assert.Equal("Hugo", mind.playerName);
		Assert.Equal(2, mind.playerNumber);
		Assert.Equal(6, mind.playerStrenght);
		Assert.Equal(31, mind.playerHitpoints);
		Assert.Equal(12, mind.playerGold);
		Assert.True(mind.playerThief);
		Assert.False(mind.playerSwordMaster);
	}

	[Fact]
	public void SetChangesAppliesOptionsAndANewHeroKeepsThem()
	{
		ToMenu();
		// Quality Fantastic is level 5, VideoPlus ends on resolution index 2, and the volumes end
		// at 0.6 for music and 0.9 for sound.
		Send("CheckQualityFantastic", "VideoPlus", "CheckFullscreen", "CheckActionbuttonsDown", "SoundMinus", "MusicPlus", "SetChanges");
		Assert.Equal(5, QualitySettings.GetQualityLevel());
		Assert.Equal(Screen.resolutions[2].width, Screen.width);
		Assert.True(Screen.fullScreen);
		Assert.False(mind.actionButtonsTop);
		Assert.Equal(0.6f, mind.music_volume, 3);
		Send("Slot1Clicked");
		Program.Command("type Ada");
		Send("MakeValues", "Check1", "Check2", "Check3", "Check4", "Check8", "Summary", "NewPlayerStart");
		Assert.Equal(0, PlayerPrefs.GetInt("1 ActionButtonsTop"));
		Assert.Equal(0.9f, PlayerPrefs.GetFloat("1 SFXVolume"), 3);
		Assert.Equal(0.6f, PlayerPrefs.GetFloat("1 MusicVolume"), 3);
	}

	[Fact]
	public void CreditsRollLinksPrintAndQuitEndsTheProgram()
	{
		ToMenu();
		Program.Command("send credits StartCredits");
		Engine.Run(10);
		// The range lets the roll end 9 to 11 steps of 1.35 below 26, which is y from 11.15 to
		// 13.85.
		Assert.InRange(GameObject.Find("credits").transform.position.y, 26f - 1.35f * 11, 26f - 1.35f * 9);
		Send("EULA");
		Assert.Contains("OpenURL http://tos.publisher.example/legalapp/mobileeula/", GameRun.Log.ToString());
		Send("QuitIt");
		Engine.Run(3);
		Assert.True(Engine.quit);
	}

	[Fact]
	public void CreationTurnsAwayEmptyNameAndSkillCountOtherThanFive()
	{
		ToMenu();
		Program.Command("type ");
		Assert.DoesNotContain("diceButton", GameRun.Show());
		Assert.Contains("title2: text \"\"", GameRun.Show());
		Program.Command("type Ada");
		Assert.Contains("diceButton", GameRun.Show());
		// Sword then axe: the masteries exclude each other, so the count stays at four.
		Send("Check1", "Check2", "Check3", "Check4", "Check6");
		Assert.Contains("buttonToNew4: button \"\" DISABLED", GameRun.Show());
		// Adding Check7 and Check8 makes six skills, which keeps the button disabled; sending
		// Check8 again deselects it and leaves five.
		Send("Check7", "Check8");
		Assert.Contains("buttonToNew4: button \"\" DISABLED", GameRun.Show());
		Send("Check8");
		Assert.Contains("buttonToNew4: button \"\" NORMAL", GameRun.Show());
	}

	[Fact]
	public void LoadingAnEmptySlotDoesNothing()
	{
		ToMenu();
		// Slot3Clicked selects slot 3, and loading the empty slot 1 afterwards changes neither the
		// shown buttons nor the player number.
		Send("Slot3Clicked", "LoadScreen", "LoadSlot1Clicked");
		Assert.DoesNotContain("loadHeroButton", GameRun.Show());
		Assert.Equal(3, GameObject.Find("MainMenu").GetComponent<mainmenu>()._PlayerName);
		Assert.Equal(3, mind.playerNumber);
	}
}
