using UnityEngine;
using Xunit;

public class Movement6Tests : SceneTest
{
	[Fact]
	public void DeathDisablesTheScriptStopsTheMusicAndReloadsTheCurrentLevel()
	{
		Engine.LoadedLevel = 8;
		var level = Script<Movement_6>();
		Run(Frame);
		level.MainCam.audio.Play();
		Hit(level, "modelFence2");
		Assert.False(level.enabled);
		Run(1.05f);
		Assert.True(level.animation.IsPlaying("boy_die"));
		Assert.False(level.MainCam.audio.isPlaying);
		Assert.True(level.DeadSound.audio.isPlaying);
		Run(0.9f);
		Loaded();
		Run(0.1f);
		Loaded(8);
	}
}
