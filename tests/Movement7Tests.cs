/*
 * Tests level 7's glass death, the contact pushes on body parts, the intro and countdown text, and
 * the lift switch.
 */
using UnityEngine;
using Xunit;

public class Movement7Tests : SceneTest
{
	[Fact]
	public void BuildingTriggerKillsAndReloadsTheCurrentLevel()
	{
		Engine.LoadedLevel = 9;
		var level = Script<Movement_7>();
		Run(Frame);
		// The building trigger is entered before the glass hit. The hit then disables the script,
		// and index 9 loads by 2.35 s.
		Enter(level, "mesh_building_001_9");
		Hit(level, "glass");
		Assert.False(level.enabled);
		Run(1.05f);
		Assert.True(level.animation.IsPlaying("boy_die"));
		Assert.True(level.DeadSound.audio.isPlaying);
		Run(1.3f);
		Loaded(9);
	}

	[Fact]
	public void BodyContactPushesTheBody()
	{
		var level = Script<Movement_7>();
		Run(Frame);
		Hit(level, "body");
		// Each push is a fixed vector scaled by one frame's time, here (−2000, 50, 0) · Frame for
		// the body.
		Near(-2000 * Frame, 50 * Frame, 0, level.body.rigidbody.velocity);
	}

	[Fact]
	public void IntroThenCountdown()
	{
		Script<Movement_7>();
		Run(2.9f);
		Assert.True(Drawn("Beware !! Time is ticking"));
		Run(0.2f);
		Assert.False(Drawn("Beware !! Time is ticking"));
		// The countdown reads 90 at 3.1 s and 80 at 13.6 s, ten ticks over 10.5 s.
		Assert.True(Drawn("Ticks :90"));
		Run(10.5f);
		Assert.True(Drawn("Ticks :80"));
	}

	[Fact]
	public void GlassKillsPartsArePushedAndSwitch2RaisesTheLift()
	{
		Engine.LoadedLevel = 9;
		var level = Script<Movement_7>();
		Run(Frame);
		Hit(level, "head");
		// The head and shoe get their own vectors, each also scaled by Frame.
		Near(2000 * Frame, -50 * Frame, -2000 * Frame, level.head.rigidbody.velocity);
		Hit(level, "shoe");
		Near(-2000 * Frame, 200 * Frame, 0, level.shoe.rigidbody.velocity);
		level.ActionPressed = true;
		Stay(level, "Switch2");
		Assert.True(level.elevator.animation.IsPlaying("L2_LiftUP"));
		Assert.Equal(30, level.Switch2.transform.position.y);
		LeavingTheZoneZoomsOut(level, level.MainCam);
		Hit(level, "glass");
		Run(2.35f);
		Loaded(9);
	}
}
