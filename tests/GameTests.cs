/*
 * Drives the game through Engine.Main with act strings, as from the command line, and checks what
 * the scene, the statics, the saved prefs and the printed output hold afterwards. Launch resets
 * time scale, prefs and every ad network and captures the console. Each run begins with a menu
 * act, whose scene load clears the previous test's objects. Level reads the current scene's
 * Level_Loading on each use, and one test calls Main a second time to carry on the same scene.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The game keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class GameTests
{
	// A fresh launch of the game (engine and ad networks as at launch) that then takes the acts, starting at the menu.
	// Returns what the run printed.
	static string Launch (string acts)
	{
		// A win sets timeScale to 0, so without this reset a later test's frames would advance no
		// game time.
		Time.timeScale = 1;
		// This keeps one test's saved levels out of another's.
		PlayerPrefs.DeleteAll ();
		foreach (AdNetwork network in AdNetwork.all)
		{
			// With started and loaded cleared, readiness can come only from this launch's menu.
			network.started = network.loaded = false;
		}
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		// An unknown act or a missing number returns 1 and fails the test here.
		Assert.Equal (0, Engine.Main (acts.Split (' ')));
		return output.ToString ();
	}

	static Level_Loading Level { get { return Engine.Find<Level_Loading> (); } }

	/// <summary>
	/// Launch left every network unstarted and empty, so all five being ready shows the menu's
	/// start-up both started and loaded each.
	/// </summary>
	[Fact]
	public void MenuStartsEveryAdNetworkWithAnAdLoaded ()
	{
		Launch ("menu 0");
		Assert.True (admob.Admob.network.ready);
		Assert.True (UnityEngine.Advertisements.Advertisement.IsReady ());
		Assert.True (Heyzap.HZInterstitialAd.IsAvailable ());
		Assert.True (StartApp.StartAppWrapper.network.ready);
		Assert.True (AppLovin.network.ready);
	}

	[Fact]
	public void EachAdButtonShowsItsNetworksInterstitialAndReloadsWhereItShould ()
	{
		// Show uses up the loaded ad. AdMob, StartApp and AppLovin being ready afterwards shows
		// their buttons load again; Unity Ads and Heyzap are checked only for the printed line.
		string output = Launch ("menu 0 ad AdmobInter ad Unity ad Heyzap ad StartApp ad Applovin");
		foreach (string network in new [] { "AdMob", "Unity Ads", "Heyzap", "StartApp", "AppLovin" })
		{
			Assert.Contains (network + ": interstitial shown", output);
		}
		Assert.True (admob.Admob.network.ready);
		Assert.True (StartApp.StartAppWrapper.network.ready);
		Assert.True (AppLovin.network.ready);
	}

	[Theory]
	[InlineData (1, true)]
	[InlineData (0, false)]
	public void LevelSelectionShowsOnlyForFlagOne (int flag, bool shown)
	{
		string output = Launch ("menu " + flag);
		Assert.Equal (shown, Engine.Find<LevelPAnel> ().LevelSelection.activeSelf);
		Assert.Equal (shown, output.Contains ("AdMob: banner Level_Selection shown"));
	}

	// The timer is read after the level's first frame.
	[Theory]
	[InlineData (1, "02:59", "1", 0, 17)]
	[InlineData (2, "03:59", "2", 1, 16)]
	[InlineData (9, "03:59", "012", 2, 8)]
	[InlineData (3, "05:59", "0", 2, 10)]
	[InlineData (4, "06:59", "1", 0, 10)]
	[InlineData (5, "07:59", "23", 1, 16)]
	[InlineData (6, "01:59", "0", 0, 7)]
	[InlineData (7, "03:59", "1", 2, 9)]
	[InlineData (8, "06:59", "2", 1, 13)]
	public void LevelGetsItsTimeSceneryAndSpawnPointAndEnemies (int level, string time, string scenery, int spawn, int enemies)
	{
		// For example, level 9 shows 03:59, turns on scenery 0, 1 and 2, spawns at point 2 and
		// places 8 enemies.
		Launch ("menu 0 level " + level);
		Assert.Equal ("T i me : " + time, Level.Time_Text.text);
		// This joins the active indices, e.g. "012" when the first three of four are on.
		Assert.Equal (scenery, string.Concat (Enumerable.Range (0, 4).Where (i => Level.Objects[i].activeSelf)));
		// Points sit at x = index + 1, so a matching x identifies the spawn, e.g. spawn 2 means x
		// 3.
		Assert.Equal (Level.Player_Positions[spawn].transform.position.x, Level.player.transform.position.x);
		Assert.Equal (enemies, Engine.Placed ());
	}

	[Fact]
	public void HudCountsDownWithTimeAndFollowsKills ()
	{
		// wait 60 is 3600 frames of 1/60 s, so level 1's 02:59 becomes 01:59.
		Launch ("menu 0 level 1 wait 60 kill 3");
		Assert.Equal ("T i me : 01:59", Level.Time_Text.text);
		Assert.Equal ("K i l l s : 3", Level.Head_Shots_Text.text);
	}

	[Fact]
	public void LevelOneIsWonAtFifteenKills ()
	{
		// The fifteenth kill wins: win panel on, HUD off, music stopped, controls off, Level1
		// saved and time frozen.
		string output = Launch ("menu 0 level 1 kill 15");
		Assert.True (Level.Panels[0].activeSelf);
		Assert.False (Level.Panels[2].activeSelf);
		Assert.False (Level.GamePlay.GetComponent<AudioSource> ().isPlaying);
		Assert.False (Level.player.GetComponent<NewControl> ().enabled);
		Assert.Equal (1, PlayerPrefs.GetInt ("Level1"));
		Assert.Contains ("AdMob: banner completeR shown", output);
		Assert.Contains ("Unity Ads: interstitial shown", output);
		Assert.Equal (0, Time.timeScale);
	}

	// Levels 2, 9, 3, 4 and 5 each take the win branch only once levelcheck is set at their kill target.
	[Theory]
	[InlineData (2, 15)]
	[InlineData (9, 10)]
	[InlineData (3, 8)]
	[InlineData (4, 15)]
	[InlineData (5, 24)]
	public void LevelIsWonAtItsKillTargetAndNotOneKillBefore (int level, int target)
	{
		// One kill short, nothing is won or saved yet.
		Launch ("menu 0 level " + level + " kill " + (target - 1));
		Assert.False (Level.Panels[0].activeSelf);
		Assert.Equal (0, PlayerPrefs.GetInt ("Level" + level));
		// Calling Main without Launch continues the same scene with one more kill.
		Engine.Main (new [] { "kill", "1" });
		Assert.True (Level.Panels[0].activeSelf);
		// The saved value is the level number itself, e.g. Level9 holds 9.
		Assert.Equal (level, PlayerPrefs.GetInt ("Level" + level));
	}

	[Theory]
	[InlineData ("level 1 hit 100", true)]
	[InlineData ("level 1 wait 181", true)]
	[InlineData ("level 6 fall", true)]
	[InlineData ("level 1 fall", false)]
	public void LevelIsLostOnNoHealthOrTimeAndFromLevelSixOnAFall (string acts, bool lost)
	{
		// hit 100 takes health from 100 to 0, and wait 181 runs past level 1's timer, which reads
		// 02:59 after its first frame. A 10-unit fall loses level 6 but not level 1.
		string output = Launch ("menu 0 " + acts);
		Assert.Equal (lost, Level.Panels[1].activeSelf);
		Assert.Equal (lost, output.Contains ("AdMob: banner failR shown"));
		Assert.Equal (lost, output.Contains ("Heyzap: interstitial shown"));
	}

	// Each extra wave comes once: a later frame adds no more.
	[Theory]
	[InlineData ("level 9 kill 8 wait 1", 8 + 2)]
	[InlineData ("level 4 kill 3 wait 1", 10 + 10)]
	[InlineData ("level 5 wait 42", 16 + 4)]
	public void ReinforcementsArriveOnce (string acts, int enemies)
	{
		// The first addend matches the starting counts above (8, 10 and 16). The second is the
		// single wave, which the extra second of frames does not repeat.
		Launch ("menu 0 " + acts);
		Assert.Equal (enemies, Engine.Placed ());
	}
}
