/*
 * Plays the game by typing commands into a Host and checking what it prints. Debug.Log writes
 * through Console, so the StringWriter that the constructor installs collects every line the game
 * prints. Each test gets a new Host, which empties PlayerPrefs and loads Menu, so a test starts at
 * the menu with nothing saved. Play clears the buffer before its commands. Printed reads the
 * buffer without clearing it, so a test can also check lines from SceneManager.Frame calls made
 * after a Play.
 */
using System;
using System.IO;
using System.Linq;
using Heyzap;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Plays the game through the example's host with a player's commands, one short test for each part
/// of the game, then the ad chains' order. The stand-ins keep static state, so the tests share one
/// class and run in turn.
/// </summary>
public class GameTests
{
	/// <summary>
	/// Collects every line printed since the last clear: command replies, scene loads, audio, ads
	/// and Android calls.
	/// </summary>
	readonly StringWriter output = new StringWriter();
	readonly Host host;

	public GameTests()
	{
		// Uses up an interstitial that an earlier test preloaded and its ad chain left.
		AppLovin.ShowInterstitial();
		// This must come before the Host is made, because the Host's Menu load and its music line
		// are what MenuPlaysMusicAndPlayOpensTheRegions reads from output.
		Console.SetOut(output);
		host = new Host(false);
	}

	/// <summary>
	/// Runs the commands as typed and returns the lines they printed.
	/// </summary>
	string[] Play(params string[] commands)
	{
		// Emptying the writer's builder drops the earlier lines, so Play returns only what these
		// commands printed.
		output.GetStringBuilder().Clear();
		foreach (string command in commands)
		{
			host.Run(command);
		}
		return Printed();
	}

	/// <summary>
	/// The lines printed since the test began or the last Play cleared them.
	/// </summary>
	string[] Printed()
	{
		// The text ends with a newline, so the last element is an empty string.
		return output.ToString().Split(Environment.NewLine);
	}

	[Fact]
	public void MenuPlaysMusicAndPlayOpensTheRegions()
	{
		Assert.Contains("Audio: play Menubackground looping", output.ToString());
		Assert.Contains("Loaded scene Regions", Play("click PlayButton"));
		Assert.Contains("Open URL https://play.google.com/store/apps/details?id=com.example.duck.hunter", Play("load Menu", "click Playme2"));
	}

	[Fact]
	public void ExitDialogShowsAnAdThenNoReloadsTheMenuAndYesQuits()
	{
		string[] dialog = Play("click XButton", "look");
		Assert.Contains("Heyzap video ad shown", dialog);
		Assert.Contains("Exit_No (100, -100, 0)", dialog);
		Assert.DoesNotContain("PlayButton (0, 200, 0)", dialog);
		string[] no = Play("click Exit_No", "look");
		Assert.Equal(new[] { "Heyzap interstitial ad shown", "Loaded scene Menu" }, no.Take(2));
		Assert.Contains("PlayButton (0, 200, 0)", no);
		Assert.Contains("Application quit", Play("click XButton", "click Exit_Yes"));
	}

	[Fact]
	public void OnAndroidTheMenuCreatesTheExitDialog()
	{
		// This second host also loads Menu and writes into the same output, so Printed holds both
		// loads. Only the Android one calls the bridge.
		new Host(true);
		Assert.Contains("Android: com.unity.exitdialog.MainActivity.instance().CreateExitDialog()", Printed());
	}

	[Fact]
	public void RegionOpensItsLevelAndTheMenuAndClearPrefsForgetsProgress()
	{
		Assert.Contains("Label LEVEL 1", Play("load Regions", "click Main3", "wait 0.1", "look"));
		Assert.Contains("Loaded scene Menu", Play("load Regions", "click XButton"));
		Assert.Contains("Loaded scene Menu", Play("load Regions", "press Escape"));
		// A saved level that ClearPrefs must forget, so that Main2 opens at LEVEL 1 again.
		PlayerPrefs.SetInt("rbtlvlcomplate2", 4);
		Assert.Contains("Label LEVEL 1", Play("load Regions", "click ClearPrefs", "load Main2", "look"));
	}

	[Theory]
	[InlineData("Main2", "GameManager2", "HuntedCount2", "rbtlvlcomplate2")]
	[InlineData("Main3", "GameManager3", "HuntedCount3", "rbtlvlcomplate3")]
	[InlineData("Main4", "GameManager4", "HuntedCount4", "rbtlvlcomplate")]
	public void WonLevelSavesTheNextLevelAndAddsItsScoreToTheHighScore(string scene, string manager, string hunted, string key)
	{
		// 50 here plus the 7 set as currentScore gives the 57 checked below.
		PlayerPrefs.SetInt("High Score", 50);
		// wait 0.9 runs Math.Round(0.9 / 0.02) = 45 frames.
		Play("load " + scene, "set " + manager + ".currentScore 7", "set " + manager + "." + hunted + " 1", "wait 0.9");
		// A slow frame whose fixed steps run past the win's one-second delay.
		SceneManager.Frame(10);
		// Printed holds the lines from the Play above and from this frame together.
		Assert.Equal(new[] { "AdMob interstitial shown", "Loaded scene " + scene }, Printed().Skip(1).Take(2));
		Assert.Contains("Label LEVEL 2", Play("wait 0.1", "look"));
		Assert.Equal(2, PlayerPrefs.GetInt(key));
		Assert.Equal(57, PlayerPrefs.GetInt("High Score"));
	}

	[Theory]
	[InlineData("Main", "GameManager4.HuntedCount4 1", "rbtlvlcomplate", "GameOver")]
	[InlineData("Main2", "GameManager2.HuntedCount2 2", "rbtlvlcomplate2", "GameOver2")]
	[InlineData("Main3", "GameManager3.HuntedCount3 3", "rbtlvlcomplate3", "GameOver3")]
	[InlineData("Main4", "GameManager4.HuntedCount4 4", "rbtlvlcomplate", "GameOver4")]
	public void LevelOutOfTimeShowsItsGameOverWithTheHuntedCount(string scene, string hunted, string key, string gameOver)
	{
		PlayerPrefs.SetInt(key, 5);
		// Math.Round(59.9 / 0.02) = 2995 frames must not yet end the level. The later wait 1 adds
		// another 50 frames.
		string[] lines = Play("load " + scene, "set " + hunted, "wait 59.9");
		Assert.DoesNotContain("Loaded scene " + gameOver, lines);
		Play("wait 1");
		SceneManager.Frame(10);
		// Play("wait 1") cleared the buffer, so these are the first lines of those 50 frames and
		// the slow frame.
		Assert.Equal(new[] { "AdMob interstitial shown", "Loaded scene " + gameOver }, Printed().Take(2));
		lines = Play("look");
		// hunted[^1] is the last character of the set command, the count. For
		// "GameManager2.HuntedCount2 2" it is '2', so the expected text is " Hunted Count : 2/5".
		Assert.Contains("ScoreText (0, 0, 0) \" Hunted Count : " + hunted[^1] + "/5\"", lines);
	}

	[Fact]
	public void LevelsFromTwentyOnReuseTheLastRow()
	{
		// A level above 20 picks the last row of positions and target.
		PlayerPrefs.SetInt("rbtlvlcomplate", 25);
		string[] lines = Play("load Main", "look");
		Assert.Contains("Spawner (595, 1, 411)", lines);
		Assert.Contains("Player (597, 3, 358)", lines);
		Assert.Contains("Label LEVEL 25", lines);
		Assert.Contains("Label TARGET (0/15)", lines);
	}

	[Fact]
	public void GameOverReplaysItsLevelOrOpensTheRegions()
	{
		Assert.Contains("Loaded scene Main2", Play("load GameOver2", "call GameOverManager2.Replay_Click"));
		Assert.Contains("Loaded scene Regions", Play("load GameOver", "call GameOverManager.Menu_Click"));
	}

	[Fact]
	public void PanelMenuSwitchesPanelsAndStartsMoreAndQuits()
	{
		string[] question = Play("load Panels", "call MenuManager.ShowQuestionPanel_Clic", "look");
		Assert.Contains("QuestionPanel (0, 0, 0)", question);
		Assert.DoesNotContain("StartPanel (0, 0, 0)", question);
		string[] start = Play("call MenuManager.ShowStartPanel_Click", "look");
		Assert.Contains("StartPanel (0, 0, 0)", start);
		Assert.DoesNotContain("QuestionPanel (0, 0, 0)", start);
		Assert.Contains("Open URL https://play.google.com/store/apps/developer?id=Sample+Studio", Play("call MenuManager.More_Click"));
		Assert.Contains("Loaded scene Main", Play("call MenuManager.Start_Click"));
		Assert.Contains("Application quit", Play("load Panels", "call MenuManager.Quit_Click"));
	}

	[Fact]
	public void EscapeInALevelReturnsToTheRegions()
	{
		Assert.Contains("Scene Regions", Play("load Main4", "press Escape", "look"));
	}

	[Theory]
	[InlineData("Menu", "click XButton", true, true, "AppLovin interstitial shown")]
	[InlineData("Menu", "click XButton", false, true, "Heyzap video ad shown")]
	[InlineData("Menu", "click XButton", false, false, "Heyzap interstitial ad shown")]
	[InlineData("Regions", "click Main", true, true, "AppLovin interstitial shown")]
	[InlineData("Regions", "click Main", false, false, "AdMob interstitial shown")]
	[InlineData("Regions", "click Main2", true, true, "Heyzap video ad shown")]
	[InlineData("Regions", "click Main2", true, false, "AppLovin interstitial shown")]
	[InlineData("Regions", "click Main2", false, false, "AdMob interstitial shown")]
	[InlineData("Regions", "press Escape", false, false, "")]
	[InlineData("GameOver", "call GameOverManager.Replay_Click", false, false, "Heyzap interstitial ad shown")]
	[InlineData("GameOver4", "call GameOverManager4.Replay_Click", false, false, "AdMob interstitial shown")]
	public void AdChainsShowTheFirstReadyAdInTheirOrder(string scene, string command, bool appLovin, bool video, string shown)
	{
		Play("load " + scene);
		if (appLovin)
		{
			// Makes one AppLovin interstitial ready for the chain to find.
			AppLovin.PreloadInterstitial();
		}
		if (!video)
		{
			// HZVideoAd.Show uses up any video that a Fetch made ready, so the chain finds no
			// video. Its own line is printed before Play clears the buffer, so it is not counted
			// below.
			HZVideoAd.Show();
		}
		// Only the ad lines are kept and joined. When no ad is shown, the join of nothing is "",
		// which matches the Escape case.
		Assert.Equal(shown, string.Join("|", Play(command).Where(line => line.EndsWith(" shown"))));
	}
}
