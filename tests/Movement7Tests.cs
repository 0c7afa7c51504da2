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
		Enter(level, "mesh_building_001_9");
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
		Near(-2000 * Frame, 50 * Frame, 0, level.body.rigidbody.velocity);
	}
}
