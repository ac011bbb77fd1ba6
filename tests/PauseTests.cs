// Pause menu (J22) and achievements (J23): Escape or PauseButton slides the menu in and stops game
// time, its pages, Quit to title, the achievement popup and the menu's list of earned badges.
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

public class PauseTests
{
	// Clicks the nth IMGUI button drawn last frame with the texture of that inspector field, then
	// runs a frame (a page chosen by a click draws from the next frame).
	static void Click(string texture, int nth = 0)
	{
		Rect r = GUI.lastFrame.Where(d => d.kind == "button" && d.text == "[" + texture + "]").ElementAt(nth).rect;
		Program.Command(string.Format(CultureInfo.InvariantCulture, "click {0:0} {1:0}", r.x + r.width / 2, r.y + r.height / 2));
		Engine.Frame();
	}

	static void Pause()
	{
		Program.Command("key escape");
		Engine.Run(1);
	}

	static void QuitToTitle()
	{
		Click("quitToTitleButton");
		Click("yesButton");
		Engine.Run(2);
	}

	[Fact]
	public void EscapeStopsGameTimeWhenTheMenuIsInAndBackToGameResumesIt()
	{
		QuestRoomTests.EnterQuest("Rat_Problem");
		Program.Command("key escape");
		Assert.Equal(1f, Time.timeScale);
		Engine.Run(1);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(mind.showPause);
		float now = Time.time;
		Engine.Run(1);
		Assert.Equal(now, Time.time);
		string show = GameRun.Show();
		foreach (string b in new[] { "backToGameButton", "visualOptionsButton", "soundOptionsButton", "achievementButton", "quitToTitleButton" })
			Assert.Contains("button \"[" + b + "]\"", show);
		Click("backToGameButton");
		Assert.Equal(1f, Time.timeScale);
		Engine.Run(1);
		Assert.False(mind.showPause);
		Assert.DoesNotContain("PAUSE", GameRun.Show());
		// The on-screen button opens it the same way; Escape closes it and hands the volumes to mind.
		GameObject.Find("camera prefab").SendMessage("PauseButton");
		Engine.Run(1);
		Assert.Equal(0f, Time.timeScale);
		Click("soundOptionsButton");
		Click("minusButton");
		Program.Command("key escape");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(0.9f, mind.sfx_volume, 3);
		Assert.DoesNotContain("Exception", GameRun.Log.ToString());
	}

	[Fact]
	public void QuitToTitleAsksFirstThenSavesTheHeroAndLoadsTheMainMenu()
	{
		QuestRoomTests.EnterQuest("Rat_Problem");
		mind.playerGold = 77;
		Pause();
		Click("quitToTitleButton");
		Assert.Contains("Are You Sure?", GameRun.Show());
		Click("noButton");
		Engine.Run(1);
		Assert.DoesNotContain("Are You Sure?", GameRun.Show());
		Assert.Equal("R_Room_001", Engine.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("1 Gold"));
		QuitToTitle();
		Assert.Equal("3_MainMenu", Engine.loadedLevelName);
		Assert.Equal(77, PlayerPrefs.GetInt("1 Gold"));
		Assert.Equal("Rat_Problem", PlayerPrefs.GetString("1 ActiveQuest"));
		Assert.Equal(1f, Time.timeScale);
		Assert.Null(GameObject.Find("warrior_prefab"));
		Assert.Null(GameObject.Find("camera prefab"));
		Assert.DoesNotContain("Exception", GameRun.Log.ToString());
	}

	[Fact]
	public void OnTheMapThePauseButtonOpensTheMenuAndQuitKeepsOnlyTheQuestKeys()
	{
		GameRun.Start();
		Engine.Run(10);
		mainmenu menu = GameObject.Find("MainMenu").GetComponent<mainmenu>();
		menu.Slot1Clicked();
		mind.playerName = "Tess";
		menu.NewPlayerStart();
		Engine.Run(4);
		Assert.Equal("Map", Engine.loadedLevelName);
		int gold = PlayerPrefs.GetInt("1 Gold");
		mind.playerGold = gold + 55;
		Click("pauseButton");
		Engine.Run(1.5f);
		Assert.Equal(0f, Time.timeScale);
		QuitToTitle();
		Assert.Equal("3_MainMenu", Engine.loadedLevelName);
		Assert.Equal("Town", PlayerPrefs.GetString("1 ActiveQuest"));
		Assert.Equal(gold, PlayerPrefs.GetInt("1 Gold"));
		Assert.DoesNotContain("Exception", GameRun.Log.ToString());
	}

	[Fact]
	public void ARatKillOnItsTierShowsTheBadgeForAFewSecondsAndThePauseMenuListsIt()
	{
		// The hero's saved count is one kill below the first tier (25).
		QuestRoomTests.EnterQuest("Rat_Problem", () => PlayerPrefs.SetInt("1 monster1", 24));
		Pause();
		Click("achievementButton");
		Assert.Contains("You Haven't Earned Any Achievements Yet!", GameRun.Show());
		Click("backButton");
		Click("backToGameButton");
		Engine.Run(1);
		// What a rat's death does (Rat_script.CombatDie): the saved counter and the live one go up.
		PlayerPrefs.SetInt("1 monster1", PlayerPrefs.GetInt("1 monster1") + 1);
		achievements.ratIs++;
		Engine.Run(0.5f);
		string show = GameRun.Show();
		Assert.Contains("label \"[rat1_ach]\"", show);
		Assert.Contains("label \"Rat Hunter\"", show);
		Engine.Run(3);
		Assert.DoesNotContain("Rat Hunter", GameRun.Show());
		Pause();
		Click("achievementButton");
		show = GameRun.Show();
		Assert.Contains("label \"[rat1_ach]\"", show);
		Assert.DoesNotContain("Earned", show);
		Assert.DoesNotContain("Exception", GameRun.Log.ToString());
	}

	[Fact]
	public void VisualAndSoundOptionsChangedInThePauseMenuAreKeptAfterARestart()
	{
		QuestRoomTests.EnterQuest("Rat_Problem");
		Pause();
		Click("visualOptionsButton");
		// The radios that are off: Fastest, Fast, Simpel, Beautiful, Fantastic, Fullscreen, buttons Down.
		Click("radioDisabled", 6);
		Click("radioDisabled", 1);
		Click("plusButton");
		Click("okButton");
		Assert.Equal(1, QualitySettings.GetQualityLevel());
		Assert.Equal(1280, Screen.width);
		Assert.False(mind.actionButtonsTop);
		Click("backButton");
		Click("soundOptionsButton");
		Click("minusButton");
		Click("backButton");
		QuitToTitle();
		PlayerPrefs.Save();
		// A new start of the program on the same PlayerPrefs file: the engine applies the resolution
		// and quality, the main menu shows them, and the reloaded hero brings his volume and buttons.
		GameRun.Start(PlayerPrefs.path);
		Engine.Run(10);
		Assert.Equal(1, QualitySettings.GetQualityLevel());
		Assert.Equal(800, Screen.height);
		string show = GameRun.Show();
		Assert.Contains("resolutionShowButton: button \"1280x800\"", show);
		Assert.Contains("t_fast: radio 0", show);
		mainmenu menu = GameObject.Find("MainMenu").GetComponent<mainmenu>();
		menu.LoadScreen();
		menu.LoadSlot1Clicked();
		menu.OldPlayerStart();
		Engine.Run(4);
		Assert.Equal(0.9f, mind.sfx_volume, 3);
		Assert.False(mind.actionButtonsTop);
		Assert.DoesNotContain("Exception", GameRun.Log.ToString());
	}
}
