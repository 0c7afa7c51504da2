/*
 * Tests level 5's death sequence, which disables the script yet still plays out on its timers. It
 * also covers the checkpoint 2 start, the fencing, the rotator and Gate1's one-time switch.
 */
using System;
using UnityEngine;
using Xunit;

public class Movement5Tests : SceneTest
{
	[Fact]
	public void DeathDisablesTheScriptPlaysItOutAndReloadsTheCurrentLevelOnce()
	{
		Engine.LoadedLevel = 7;
		var level = Script<Movement_5>();
		Run(Frame);
		Hit(level, "Sphere");
		Assert.False(level.enabled);
		// boy_die starts between 0.95 and 1.05 s, and the camera music is then playing from 2.5 s
		// into its clip.
		Run(0.95f);
		Assert.False(level.animation.IsPlaying("boy_die"));
		Run(0.1f);
		Assert.True(level.animation.IsPlaying("boy_die"));
		Assert.True(level.DeadSound.audio.isPlaying);
		Assert.True(level.MainCam.audio.isPlaying);
		Assert.Equal(2.5f, level.MainCam.audio.time);
		Hit(level, "modelFence2");
		// Within 0.3 s of the fence hit the music has stopped. Index 7 loads 0.95 s later, and two
		// more seconds add no other load.
		Run(0.3f);
		Assert.False(level.MainCam.audio.isPlaying);
		LoadsAfter(0.95f, 7);
		Run(2);
		Loaded(7);
	}

	[Fact]
	public void CheckPointFencingRotatorAndHint()
	{
		PlayerPrefs.SetInt("CheckPoint2", 1);
		var level = Script<Movement_5>();
		level.CheckPoint2.transform.position = new Vector3(3, 4, 5);
		level.SceneObjects[0].transform.position = new Vector3(1, 1, -105.85f);
		level.Fencing.transform.position = new Vector3(0, 9, 0);
		level.ShowHint = true;
		Run(Frame);
		Near(3, 4, 5, level.transform.position);
		Assert.True(Drawn("Try to hit green thrice!!"));
		Enter(level, "Collider3");
		Assert.Equal(0, level.Fencing.transform.position.y);
		Stay(level, "RotateTrigger");
		// One frame at 360 degrees a second about a vertical axis through x 0, z −105.85 moves the
		// object from (1, 1, −105.85) to (cos a, 1, −105.85 − sin a).
		double angle = 360 * Frame * Math.PI / 180;
		Near((float)Math.Cos(angle), 1, -105.85f - (float)Math.Sin(angle), level.SceneObjects[0].transform.position);
		Near(0, 0, 0, level.SceneObjects[3].transform.position);
	}

	[Fact]
	public void SwitchOpensGate1Once()
	{
		var level = Script<Movement_5>();
		level.ActionTex.enabled = false;
		Run(Frame);
		level.ActionPressed = true;
		Stay(level, "Switch");
		Assert.True(level.ActionTex.enabled);
		Run(1.05f);
		Assert.True(level.Gate1.animation.IsPlaying("Gate1Out"));
		// The switch rises to 13.6 and the press is consumed. After the gate is stopped, a second
		// press does not replay it.
		Assert.Equal(13.6f, level.Switch1.transform.position.y, 3);
		Assert.False(level.ActionPressed);
		level.Gate1.animation.Stop();
		level.ActionPressed = true;
		Stay(level, "Switch");
		Run(1.05f);
		Assert.False(level.Gate1.animation.isPlaying);
	}
}
