/*
 * Loads the main level scene and checks its setup and play. It covers day-based difficulty and
 * rewards, ad settings read from a resources XML file, player and follower movement, moving
 * platforms, failure panels, swipe control of the gear, sounds, screen-fitted overlays and timed
 * smoke. Input is scripted as key holds, drags, touches, messages and leaving a platform. Results
 * are read from transforms, GUI insets, audio sources and static fields. Static fields on
 * globalVar, timerClass, AdIDs and JControlledCar outlive each test, so tests that read or change
 * them preset them first or restore them after.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class LevelTests
{
	const string Level = "load SAVE LIFE 3D_ LEVEL";

	static Transform Place(string name) { return Play.Object(name).transform; }

	/// <summary>
	/// Days 4 and 12 both get the slow .007 fuel drain and 5 minutes, but their rewards differ:
	/// 250/200/200 against 60/50/50.
	/// </summary>
	[Theory]
	[InlineData(4, .007f, 5, 250, 200, 200)]
	[InlineData(12, .007f, 5, 60, 50, 50)]
	[InlineData(0, 1f, 9, 200, 100, 100)]
	public void DaySetsFuelMinutesAndRewards(int day, float fuel, int minutes, int dollar, int bonus, int timeBonus)
	{
		// The static fields are primed with values that no row expects, so each row shows what the
		// level writes. With no day pref, fuel and minutes stay at the primed 1 and 9.
		globalVar.fuelDecrement = 1;
		timerClass.minuteRemaining = 9;
		globalVar.dollarValue = globalVar.bonusValue = globalVar.timeBonusValue = 50;
		// For day 0 the script gets an empty line, so no day pref is saved.
		Play.Fresh("pref AllDaysEarning 300", "pref CurbtnDayText b", day > 0 ? "pref CurbtnDayb " + day : "", Level, "wait 0.05");
		Assert.Equal(300, globalVar.allDaysEarning);
		Assert.False(globalVar.helpNote.enabled || globalVar.helpNote2.enabled);
		// The help notes sit at 40% of the 800 width and 80% of the 480 height, are 80 pixels
		// wide, and start hidden.
		Assert.Equal("(x:320, y:384, width:80, height:62.4)", globalVar.helpNote.pixelInset.ToString());
		Assert.Equal("(x:320, y:384, width:80, height:48)", globalVar.helpNote2.pixelInset.ToString());
		Assert.Equal(fuel, globalVar.fuelDecrement);
		Assert.Equal(minutes, timerClass.minuteRemaining);
		Assert.Equal(new[] { dollar, bonus, timeBonus }, new[] { globalVar.dollarValue, globalVar.bonusValue, globalVar.timeBonusValue });
	}

	[Fact]
	public void AdSettingsComeFromTheResourcesFile()
	{
		AdIDs.GetAllIDs();
		Assert.Equal("admob-app-id", AdIDs.Admob_ID);
		Assert.Equal("game-name", AdIDs.GameName);
		Assert.False(AdIDs.IsPortraitGame);
		Assert.Equal(.5f, AdIDs.NextLevelLoadTime);
		Assert.Equal("iab-public-key", AdIDs.GoogleIABKey);
	}

	[Fact]
	public void AdSettingTheFileLacksKeepsItsValue()
	{
		// The partial file sets only AdmobID, so GameName keeps the value assigned before loading.
		// The file name is then set back and the settings reloaded, so the static AdIDs fields
		// don't carry into other tests.
		File.WriteAllText(Path.Combine(AppContext.BaseDirectory, "Resources", "partial.xml"), "<AdIDs><AdmobID>other-id</AdmobID></AdIDs>");
		AdIDs.GameName = "kept";
		AdIDs.Resources_XML_FileName = "partial";
		AdIDs.GetAllIDs();
		Assert.Equal("other-id", AdIDs.Admob_ID);
		Assert.Equal("kept", AdIDs.GameName);
		AdIDs.Resources_XML_FileName = "allcomman";
		AdIDs.GetAllIDs();
	}

	[Fact]
	public void PlayerMovesOnlyWithTheUpArrow()
	{
		// Half a second without input leaves the player at the origin. One second of UpArrow moves
		// it 6 units along x.
		Play.Fresh(Level, "wait 0.5");
		Assert.Equal("(0, 0, 0)", Place("player").position.ToString());
		Play.Lines("key UpArrow 1");
		Assert.Equal("(6, 0, 0)", Place("player").position.ToString());
	}

	[Fact]
	public void FollowerKeepsFacingThePlayer()
	{
		Play.Fresh(Level, "key UpArrow 1");
		// After the player has moved, the follower's forward vector equals the unit vector from
		// the follower to the player.
		Assert.Equal((Place("player").position - Place("follower").position).normalized.ToString(), Place("follower").forward.ToString());
	}

	[Theory]
	[InlineData("platform1", "player", 70)]
	[InlineData("platform2", "player", 40)]
	[InlineData("platform1", "follower", 0)]
	public void PlatformLeftByThePlayerMovesPastTheOther(string platform, string leaving, float x)
	{
		Play.Fresh(Level, "wait 0.1", "leave " + platform + " " + leaving, "wait 1.1");
		Assert.Equal(x, Place(platform).position.x);
	}

	[Fact]
	public void CrashRelaysItsMessageAtStartAndOnEachTrigger()
	{
		Play.Fresh(Level);
		Transform driver = Place("driverC");
		// The panel is moved onto the screen first, so the start-up message can be seen parking it
		// back at x -2. ShowR driveC brings it back, and touching the crash object with the player
		// parks it again.
		driver.position = new Vector3(.35f, .35f, 5);
		Play.Lines("wait 0.05");
		Assert.Equal(-2, driver.position.x);
		Play.Lines("send reasons ShowR driveC");
		Assert.Equal(.35f, driver.position.x);
		Play.Lines("touch crash player");
		Assert.Equal(-2, driver.position.x);
	}

	[Theory]
	[InlineData("driveC", "driverC")]
	[InlineData("outOfF", "outOfFuel")]
	[InlineData("timeOver", "timeOver")]
	[InlineData("other", "")]
	public void ReasonBringsOnlyItsOwnPanel(string reason, string panel)
	{
		Play.Fresh(Level, "wait 0.05", "send reasons ShowR " + reason);
		foreach (string name in new[] { "driverC", "outOfFuel", "timeOver" })
		{
			Assert.Equal(name == panel ? "(0.35, 0.35, 5)" : "(-2, 0.35, 0)", Place(name).position.ToString());
			Assert.Equal("(x:0, y:0, width:273.13, height:124)", Play.Object(name).guiTexture.pixelInset.ToString());
		}
	}

	[Theory]
	[InlineData("400 240 200 240", "(x:-4.44, y:-53.33, width:80, height:80)")]
	[InlineData("400 240 600 240", "(x:80, y:-53.33, width:80, height:80)")]
	[InlineData("400 240 400 100", "(x:0, y:-53.33, width:80, height:80)")]
	[InlineData("400 240 400 400", "(x:0, y:80, width:80, height:80)")]
	[InlineData("400 240 480 160", "(x:0, y:-63.9, width:80, height:80)")]
	public void SwipeOfMoreThan80PixelsMovesTheGear(string drag, string inset)
	{
		Play.Fresh(Level, "wait 0.05", "drag " + drag, "wait 0.1");
		Assert.Equal(inset, Play.Object("gear").guiTexture.pixelInset.ToString());
	}

	[Fact]
	public void PlaneSoundStopsOnLevelCompleteAndRunwaySoundAfter15Seconds()
	{
		// levelcomplete is static, so it is cleared before loading and again after the check. Both
		// sounds still play at 14.9 s, and both have stopped 0.2 s after the flag is set.
		Play.Fresh("set JControlledCar.levelcomplete false", Level, "wait 14.9");
		AudioSource plane = Play.Object("plane").GetComponent<AudioSource>(), runway = Play.Object("runway").GetComponent<AudioSource>();
		Assert.True(plane.isPlaying && runway.isPlaying);
		Play.Lines("set JControlledCar.levelcomplete true", "wait 0.2", "set JControlledCar.levelcomplete false");
		Assert.False(plane.isPlaying || runway.isPlaying);
	}

	[Fact]
	public void OverlaysFitTheScreen()
	{
		// On a 1000x600 screen the promo takes half the width and the camera border fills the
		// screen.
		Play.Fresh("screen 1000 600", Level, "wait 0.05");
		Assert.Equal("(x:0, y:0, width:500, height:250)", Play.Object("promo").guiTexture.pixelInset.ToString());
		Assert.Equal("(x:0, y:0, width:1000, height:600)", Play.Object("cameraborder").guiTexture.pixelInset.ToString());
	}

	[Fact]
	public void SmokeGoesAfterItsTime()
	{
		// The smoke object still exists at 1.9 s and has been destroyed by 2.1 s.
		Play.Fresh(Level, "wait 1.9");
		Assert.NotNull(Play.Object("smoke"));
		Play.Lines("wait 0.2");
		Assert.Null(Play.Object("smoke"));
	}
}
