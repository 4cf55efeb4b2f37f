/*
 * Loads the menu scene and checks its music, mute buttons, timed intro hand-off and car camera
 * motion. The Sound pref and the static mute1.mute flag are set before loading, and
 * AudioListener.volume is global, so each test sets the values it reads. Clicks wait 12.6 s
 * because the menu only turns active after the intro, which the hand-off test pins between 12.4
 * and 12.6 s.
 */
using System;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void MusicPlaysAndLoopsWithSoundOn()
	{
		Play.Fresh("pref Sound 1", "load MENU PAGES", "wait 0.1");
		AudioSource music = Play.Object("music").GetComponent<AudioSource>();
		Assert.True(music.gameObject.activeSelf);
		Assert.NotNull(music.clip);
		Assert.Equal(1, music.volume);
		Assert.Equal(.4f, music.panLevel);
		Assert.True(music.loop && music.isPlaying);
		// The music is stopped by hand to show that it restarts within 0.05 s.
		music.Stop();
		Play.Lines("wait 0.05");
		Assert.True(music.isPlaying);
	}

	[Theory]
	[InlineData(0)]
	[InlineData(2)]
	public void MusicGoesInactiveWithoutSound(int sound)
	{
		Play.Fresh("pref Sound " + sound, "load MENU PAGES", "wait 0.1");
		Assert.False(Play.Object("music").activeSelf);
	}

	[Fact]
	public void SoundButtonsMuteAndUnmute()
	{
		// The button at (304,240) mutes by setting the listener volume to 0 and swapping the
		// textures. The button at (496,240) restores volume 1.
		Play.Fresh("set mute1.mute false", "load MENU PAGES", "wait 12.6", "click 304 240");
		Assert.Equal(0, AudioListener.volume);
		Assert.True(Play.Object("muteTex").activeSelf);
		Assert.False(Play.Object("unMuteTex").activeSelf);
		Play.Lines("click 496 240");
		Assert.Equal(1, AudioListener.volume);
		Assert.False(Play.Object("muteTex").activeSelf);
		Assert.True(Play.Object("unMuteTex").activeSelf);
	}

	[Fact]
	public void UnmuteWhileNotMutedChangesNothing()
	{
		// Volume starts at .5, so the check shows that unmute leaves it alone when nothing is
		// muted instead of forcing 1.
		AudioListener.volume = .5f;
		Play.Fresh("set mute1.mute false", "load MENU PAGES", "wait 12.6", "click 496 240");
		Assert.Equal(.5f, AudioListener.volume);
		Assert.False(Play.Object("muteTex").activeSelf);
		Assert.True(Play.Object("unMuteTex").activeSelf);
	}

	[Fact]
	public void IntroHandsTheCameraOverAndShowsTheMenu()
	{
		Play.Fresh("load MENU PAGES", "wait 12.4");
		GameObject camera = Play.Object("Main Camera");
		CamMoveArd move = camera.GetComponent<CamMoveArd>();
		Assert.True(camera.GetComponent<Animator>().enabled);
		Assert.False(move.enabled);
		Assert.False(Play.Object("menu").activeSelf);
		Play.Lines("wait 0.2");
		Assert.False(camera.GetComponent<Animator>().enabled);
		Assert.True(move.enabled);
		Assert.True(Play.Object("menu").activeSelf);
		// The camera starts following between 24.3 s and 24.8 s, and then sits at (0, 2, -8).
		Play.Lines("wait 11.7");
		Assert.False(move.followMe);
		Play.Lines("wait 0.5");
		Assert.True(move.followMe);
		Assert.Equal("(0, 2, -8)", camera.transform.position.ToString());
	}

	[Fact]
	public void CarCameraEasesInThenCirclesTheCar()
	{
		Play.Fresh("load MENU PAGES", "wait 0.5");
		Transform camera = Play.Object("carCamera").transform;
		Vector3 offset = new Vector3(0, 2, -6);
		// After 0.5 s the camera is nearer the (0, 2, -6) offset than the (0, 3, -8) point is,
		// which shows it has eased in.
		Assert.True((camera.position - offset).magnitude < (new Vector3(0, 3, -8) - offset).magnitude);
		Play.Lines("wait 1");
		Vector3 before = camera.position;
		Play.Lines("wait 1");
		// Between 1.5 s and 2.5 s the camera keeps its distance from the origin, faces the origin,
		// and turns 20 degrees about the vertical axis, within one degree.
		Assert.Equal(before.magnitude, camera.position.magnitude, 3);
		Assert.Equal((camera.position * -1).normalized.ToString(), camera.forward.ToString());
		double turned = Math.Atan2(before.x, before.z) - Math.Atan2(camera.position.x, camera.position.z);
		Assert.Equal(20, Math.Abs(turned * 180 / Math.PI), 1);
	}
}
