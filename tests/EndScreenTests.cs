/*
 * Drives the level-complete, level-fail, game-win and loading scenes through scripted sessions on
 * an 800x480 screen. It checks saved prefs, printed output, drawn labels, sprite rectangles and
 * the scene a click leads to. Play.Fresh starts a session from a list of lines and returns its
 * output, and Play.Lines carries on in that session, so later clicks act on the scene Fresh left
 * behind. Static values are set with "set" lines and saved prefs with "pref" lines.
 */
using UnityEngine;
using Xunit;

public class EndScreenTests
{
	/// <summary>
	/// Returns the screen rectangle of a named object's GUI texture as text, so tests can compare
	/// exact pixel positions.
	/// </summary>
	static string Rect(string name) { return Play.Object(name).guiTexture.GetScreenRect().ToString(); }

	// The box and the two buttons have slid in to the markers' heights, at their sizes for 800x480.
	static void Slid(string left, string right)
	{
		// The left button spans x 160 to 320 and the right button x 480 to 640, both at y 80 to
		// 160, so clicks at (240,120) and (560,120) land on them. The box covers x 240 to 560 and
		// y 208 to 368.
		Assert.Equal("(x:240, y:208, width:320, height:160)", Rect("box"));
		Assert.Equal("(x:160, y:80, width:160, height:80)", Rect(left));
		Assert.Equal("(x:480, y:80, width:160, height:80)", Rect(right));
	}

	[Fact]
	public void LevelCompleteAddsTheScoreSlidesTheButtonsAndGoesHome()
	{
		// Score 500 plus the 1000 shown as the second label gives 1500, and finishing level 3
		// unlocks level 3.
		string output = Play.Fresh("pref Score 500", "set JControlledCar.currentlevel 3", "load LEVEL COMPLETE", "wait 2");
		Assert.Equal(1500, PlayerPrefs.GetInt("Score"));
		Assert.Equal(3, PlayerPrefs.GetInt("LevelsUnlocked"));
		Assert.Contains("achievements for Score 1500, LevelsUnlocked 3", output);
		Assert.Contains("popup ad admob-app-id for LEVEL_COMPLETE", output);
		Assert.Contains("Ads: ad admob-app-id for LEVEL_COMPLETE", output);
		Assert.Equal(new[] { "1500", "1000" }, GUI.labels);
		Assert.Equal("(x:0, y:0, width:800, height:480)", Rect("bg"));
		Slid("home", "nxtbtn");
		// The share button is fully opaque on this screen.
		Assert.Equal(1, Play.Object("facebook").guiTexture.color.a);
		output = Play.Lines("click 240 120", "wait 0.1");
		Assert.Contains("Scene loaded: Loading", output);
		Assert.Equal("MENU PAGES", Engine.scene);
	}

	[Fact]
	public void UnlockedLevelNeverFalls()
	{
		// With 5 levels already unlocked, finishing level 3 must not lower the count to 3.
		Play.Fresh("pref LevelsUnlocked 5", "set JControlledCar.currentlevel 3", "load LEVEL COMPLETE", "wait 0.1");
		Assert.Equal(5, PlayerPrefs.GetInt("LevelsUnlocked"));
	}

	/// <summary>
	/// A click at (720,48) shares, and a click at (560,120) presses the next button. A click at
	/// (400,300) falls inside the box but on no button, so the scene and level stay as they are.
	/// </summary>
	[Theory]
	[InlineData(720, 48, "LEVEL COMPLETE", "Share: game-name https://market.example/game", 0)]
	[InlineData(560, 120, "SAVE LIFE 3D_ LEVEL", "Scene loaded: Loading", 5)]
	[InlineData(400, 300, "LEVEL COMPLETE", "", 0)]
	public void LevelCompleteButtons(int x, int y, string scene, string printed, int level)
	{
		string output = Play.Fresh("set MenuFinal.levelcount 4", "set JControlledCar.currentlevel 0", "load LEVEL COMPLETE", "wait 2", "click " + x + " " + y, "wait 0.1");
		Assert.Equal(scene, Engine.scene);
		Assert.Contains(printed, output);
		Assert.Equal(level, JControlledCar.currentlevel);
		// Contains with an empty string always passes, so this line is what checks that the
		// no-button row shared nothing.
		if (printed == "") Assert.DoesNotContain("Share:", output);
	}

	[Theory]
	[InlineData(240, 120, "SAVE LIFE 3D_ LEVEL")]
	[InlineData(560, 120, "MENU PAGES")]
	public void LevelFailShowsTheScoreAndLeadsBack(int x, int y, string scene)
	{
		// A fail pays no reward, so the labels read 700 and 0. Replay is the left button and home
		// the right, the reverse of the complete screen.
		string output = Play.Fresh("pref Score 700", "load LEVEL FAIL", "wait 2");
		Assert.Contains("popup ad admob-app-id for LEVEL_FAIL", output);
		Assert.Contains("Ads: ad admob-app-id for LEVEL_FAIL", output);
		Assert.Equal(new[] { "700", "0" }, GUI.labels);
		Slid("replaybtn", "home");
		output = Play.Lines("click " + x + " " + y, "wait 0.1");
		Assert.Contains("Scene loaded: Loading", output);
		Assert.Equal(scene, Engine.scene);
	}

	[Fact]
	public void GameWinShowsTheScoreAndGoesHome()
	{
		// Unlike level complete, the win screen shows the 1000 label without adding it to Score.
		Play.Fresh("pref Score 700", "load GAME WIN", "wait 2");
		Assert.Equal(700, PlayerPrefs.GetInt("Score"));
		Assert.Equal(new[] { "700", "1000" }, GUI.labels);
		Slid("home", "facebook");
		Assert.Contains("Scene loaded: Loading", Play.Lines("click 240 120", "wait 0.1"));
		Assert.Equal("MENU PAGES", Engine.scene);
	}

	[Fact]
	public void LoadingFillsTheScreenAndLoadsTheNamedLevel()
	{
		// Within 0.05 s the wheel fills the whole 800x480 screen and the scene named in
		// Loading.levelName has loaded.
		Play.Fresh("set Loading.levelName GAME WIN", "load Loading");
		GUITexture wheel = Play.Object("wheel").guiTexture;
		Play.Lines("wait 0.05");
		Assert.Equal("(x:0, y:0, width:800, height:480)", wheel.GetScreenRect().ToString());
		Assert.Equal("GAME WIN", Engine.scene);
	}
}
