/*
 * Checks level 12: its intro text is drawn at 2.9 s and gone by 3.1 s, leaving the switch parks
 * the prompt, and touching the sphere reloads level12 three seconds later.
 */
using UnityEngine;
using Xunit;

public class Movement12Tests : SceneTest
{
	[Fact]
	public void IntroSphereDeathAndSwitchExit()
	{
		var level = Script<Movement_12>();
		Run(2.9f);
		Assert.True(Drawn("Feels more darker than before"));
		Run(0.2f);
		Assert.False(Drawn("Feels more darker than before"));
		Leave(level, "Switch");
		Assert.False(level.ActionTex.enabled);
		Assert.Equal(-0.5f, level.ActionTex.transform.position.y);
		LeavingTheZoneZoomsOut(level, level.MainCam);
		Hit(level, "Sphere");
		LoadsAfter(3, "level12");
	}
}
