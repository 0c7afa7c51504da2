/*
 * Checks level 10's intro text, its hard-landing deaths and its switches. It also checks that
 * start-up clears the DisableCamera flag the menu sets.
 */
using UnityEngine;
using Xunit;

public class Movement10Tests : SceneTest
{
	[Fact]
	public void IntroShowsForFiveSeconds()
	{
		PlayerPrefs.SetInt("DisableCamera", 1);
		var level = Script<Movement_10>();
		level.Intro.enabled = false;
		Run(Frame);
		Assert.Equal(0, PlayerPrefs.GetInt("DisableCamera"));
		Assert.True(level.Intro.enabled);
		// The font size is a twentieth of the screen width, e.g. 96 on a 1920-wide screen. The
		// text is still up at 4.95 s and gone by 5.05 s.
		Assert.Equal(Screen.width / 20, level.Intro.fontSize);
		Run(4.95f);
		Assert.True(level.Intro.enabled);
		Run(0.1f);
		Assert.False(level.Intro.enabled);
	}

	[Theory]
	[InlineData(3, "level10")]
	[InlineData(0, "mainmenu")]
	public void HardLandingKillsAndReloads(int lives, string load)
	{
		PlayerPrefs.SetInt("LivesRemaining", lives);
		var level = Script<Movement_10>();
		Run(Frame);
		// The third argument of Hit separates a survivable landing from a lethal one: 20 leaves
		// the player alive, 25 kills.
		Hit(level, "Terrain", 20);
		Assert.False(level.Dead);
		Hit(level, "Terrain", 25);
		Assert.True(level.Dead);
		// With 3 lives the level reloads and with 0 the main menu loads. The count still drops by
		// one, reaching −1 in the second row.
		LoadsAfter(3, load);
		Assert.Equal(lives - 1, PlayerPrefs.GetInt("LivesRemaining"));
	}

	[Fact]
	public void Switch3SwapsTheGatesForFourSecondsAndSwitch2OnlyPrompts()
	{
		var level = Script<Movement_10>();
		level.ActionTex.enabled = false;
		Run(Frame);
		level.ActionPressed = true;
		Enter(level, "Switch2");
		Assert.True(level.ActionTex.enabled);
		// Switch2 shows the prompt but leaves ActionPressed set, unlike the switches that act on
		// the press.
		Assert.True(level.ActionPressed);
		Enter(level, "Switch3");
		Run(1.05f);
		Assert.True(level.Gate1.animation.IsPlaying("SwitchGate_close"));
		Assert.True(level.Gate2.animation.IsPlaying("SwitchGate_open"));
		Run(4);
		Assert.True(level.Gate1.animation.IsPlaying("SwitchGate_open"));
		Assert.True(level.Gate2.animation.IsPlaying("SwitchGate_close"));
		LeavingTheZoneZoomsOut(level, level.MainCam);
	}
}
