/*
 * Tests the base Movement script's death and lives, its three switches and its zoom zone. It then
 * tests Movement_2, whose death always reloads level2 and leaves LivesRemaining at 99.
 */
using UnityEngine;
using Xunit;

public class MovementTests : SceneTest
{
	[Theory]
	[InlineData(2, 4)]
	[InlineData(1, "mainmenu")]
	[InlineData(0, "mainmenu")]
	public void DyingSpendsALifeThreeSecondsAfterTheHit(int lives, object load)
	{
		PlayerPrefs.SetInt("LivesRemaining", lives);
		var level = Script<Movement>();
		level.level = 4;
		Run(Frame);
		Hit(level, "Sphere");
		Hit(level, "modelFence2");
		Assert.True(level.animation.IsPlaying("BoyDie"));
		Assert.Equal(1, Count("Blood(Clone)"));
		Run(0.34f);
		Assert.Equal(0, Count("Blood(Clone)"));
		// The blood clone is gone by 0.34 s and the load lands 2.65 s later, about three seconds
		// after the hit.
		LoadsAfter(2.65f, load);
		Assert.Equal(lives - 1, PlayerPrefs.GetInt("LivesRemaining"));
	}

	[Fact]
	public void Switch1OpensTheGatesOnceAndLeavingHidesThePrompt()
	{
		var level = Script<Movement>();
		level.ActionTex.enabled = false;
		Run(Frame);
		level.ActionPressed = true;
		Enter(level, "Switch1");
		Assert.True(level.ActionTex.enabled);
		Run(1.05f);
		Assert.True(level.Gate1.animation.IsPlaying("SwitchGate_open"));
		Assert.True(level.Gate2.animation.IsPlaying("SwitchGate_close"));
		Assert.Equal(8.1f, level.Swithch1.transform.position.y, 3);
		Assert.False(level.ActionPressed);
		// After the gate is stopped, a second press shows no replay, so Switch1 acts only once.
		// Leaving the trigger hides the prompt.
		level.Gate1.animation.Stop();
		level.ActionPressed = true;
		Enter(level, "Switch1");
		Run(1.05f);
		Assert.False(level.Gate1.animation.isPlaying);
		Leave(level, "Switch1");
		Assert.False(level.ActionTex.enabled);
	}

	[Fact]
	public void Switch2TogglesTheLiftAndSwitch3SwapsTheGatesForFourSeconds()
	{
		var level = Script<Movement>();
		Run(Frame);
		level.ActionPressed = true;
		Enter(level, "Switch2");
		Assert.True(level.elevator.animation.IsPlaying("L2_LiftUP"));
		// Each press on Switch2 toggles the lift: first up with the switch at 30, then down with
		// it at 12.
		Assert.Equal(30, level.Switch2.transform.position.y);
		level.ActionPressed = true;
		Enter(level, "Switch2");
		Assert.True(level.elevator.animation.IsPlaying("L2_LiftDown"));
		Assert.Equal(12, level.Switch2.transform.position.y);
		level.ActionPressed = true;
		Enter(level, "Switch3");
		Run(1.05f);
		Assert.True(level.Gate1.animation.IsPlaying("SwitchGate_close"));
		Assert.True(level.Gate2.animation.IsPlaying("SwitchGate_open"));
		// Four seconds after the swap the gates swap back, and Switch3 stands at 9.1.
		Run(4);
		Assert.Equal(9.1f, level.Switch3.transform.position.y, 3);
		Assert.True(level.Gate1.animation.IsPlaying("SwitchGate_open"));
		Assert.True(level.Gate2.animation.IsPlaying("SwitchGate_close"));
	}

	[Fact]
	public void ZoomZoneStepsTheCameraLeavingItEasesTheCameraOutAndSceneObjectsGround()
	{
		var level = Script<Movement>();
		level.transform.position = new Vector3(10, 0, 0);
		Run(Frame);
		Enter(level, "ZoomoutTrigger");
		float speed = 0;
		// Starting from x 10, the camera takes one SmoothDamp step from −24 toward −27. After
		// leaving and coming back, it does not move between two frames inside the zone.
		Assert.Equal(Mathf.SmoothDamp(10 - 34, -27, ref speed, 1), level.MainCam.transform.position.x, 4);
		Leave(level, "ZoomoutTrigger");
		Run(Frame);
		Stay(level, "ZoomoutTrigger");
		float inZone = level.MainCam.transform.position.x;
		Run(Frame);
		Assert.Equal(inZone, level.MainCam.transform.position.x);
		LeavingTheZoneZoomsOut(level, level.MainCam);
		// Entering SceneObjects[2] by its name grounds the player.
		Enter(level, level.SceneObjects[2].name);
		Assert.True(level.Grounded);
	}

	[Fact]
	public void Movement2SphereHitDiesAndAlwaysReloadsLevel2()
	{
		var level = Script<Movement_2>();
		Run(Frame);
		Hit(level, "Crate");
		Assert.Equal(0, Count("Blood(Clone)"));
		// The crate causes no blood. Two sphere hits give a single blood clone, gone by 0.55 s,
		// and level2 loads four seconds after the hit.
		Hit(level, "Sphere");
		Hit(level, "Sphere");
		Assert.True(level.animation.IsPlaying("BoyDie"));
		Assert.Equal(1, Count("Blood(Clone)"));
		Run(0.55f);
		Assert.Equal(0, Count("Blood(Clone)"));
		LoadsAfter(3.45f, "level2");
		Assert.Equal(99, PlayerPrefs.GetInt("LivesRemaining"));
	}

	[Fact]
	public void Movement2LeavingTheCrateUngroundsAndLeavingTheZoneEasesTheCameraOut()
	{
		var level = Script<Movement_2>();
		// Grounded is set by hand so that leaving the crate can be seen clearing it.
		level.Grounded = true;
		Run(Frame);
		Leave(level, "Crate");
		Assert.False(level.Grounded);
		LeavingTheZoneZoomsOut(level, level.MainCam);
	}
}
