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
		Run(0.95f);
		Assert.False(level.animation.IsPlaying("boy_die"));
		Run(0.1f);
		Assert.True(level.animation.IsPlaying("boy_die"));
		Assert.True(level.DeadSound.audio.isPlaying);
		Assert.True(level.MainCam.audio.isPlaying);
		Assert.Equal(2.5f, level.MainCam.audio.time);
		Hit(level, "modelFence2");
		Run(0.3f);
		Assert.False(level.MainCam.audio.isPlaying);
		Run(0.9f);
		Loaded();
		Run(0.1f);
		Loaded(7);
		Run(2);
		Loaded(7);
	}
}
