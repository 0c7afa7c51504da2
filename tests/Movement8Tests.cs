/*
 * Checks level 8's three-second intro text and its fence death, which reloads level8. It also
 * covers Switch1 opening the gate, stool grounding and the zoom zone.
 */
using UnityEngine;
using Xunit;

public class Movement8Tests : SceneTest
{
	[Fact]
	public void IntroShowsForThreeSecondsAndFenceKillsIntoLevel8()
	{
		var level = Script<Movement_8>();
		Run(2.9f);
		Assert.True(Drawn("Travelling towards darkest"));
		Run(0.2f);
		Assert.False(Drawn("Travelling towards darkest"));
		Hit(level, "modelFence2");
		// The sphere hit after the fence death starts no second death.
		Hit(level, "Sphere");
		Assert.True(level.animation.IsPlaying("BoyDie"));
		LoadsAfter(3, "level8");
	}

	[Fact]
	public void Switch1OpensTheGatesAndTheStoolGrounds()
	{
		var level = Script<Movement_8>();
		level.transform.position = new Vector3(10, 0, 0);
		Run(Frame);
		level.ActionPressed = true;
		Stay(level, "Switch1");
		Run(1.05f);
		Assert.True(level.Gate1.animation.IsPlaying("SwitchGate_open"));
		Assert.Equal(8.1f, level.Swithch1.transform.position.y, 3);
		Assert.False(level.ActionPressed);
		Stay(level, "fi_vil_forge_stool1");
		Assert.True(level.Grounded);
		Leave(level, "fi_vil_forge_stool1");
		Assert.False(level.Grounded);
		Stay(level, "ZoomoutTrigger");
		float speed = 0;
		// Starting from x 10, the camera takes one SmoothDamp step from −24 toward −27 with smooth
		// time 1.
		Assert.Equal(Mathf.SmoothDamp(10 - 34, -27, ref speed, 1), level.MainCam.transform.position.x, 4);
		LeavingTheZoneZoomsOut(level, level.MainCam);
	}
}
