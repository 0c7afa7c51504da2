/*
 * Checks level 6's death, which stops the music and reloads build index 8. It also checks the
 * checkpoint 1 start, boy_kick at speed 3, a zoom zone that snaps the camera to x −44, and
 * platform grounding.
 */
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
		// The reload comes 0.95 s after boy_die is seen, two seconds after the hit.
		LoadsAfter(0.95f, 8);
	}

	[Fact]
	public void CheckPointZoneAndPlatform()
	{
		PlayerPrefs.SetInt("CheckPoint1", 1);
		var level = Script<Movement_6>();
		level.CheckPoint1.transform.position = new Vector3(3, 4, 5);
		Run(Frame);
		Near(3, 4, 5, level.transform.position);
		Assert.Equal(3, level.animation["boy_kick"].speed);
		Stay(level, "ZoomoutTrigger");
		Assert.Equal(-44, level.MainCam.transform.position.x);
		Stay(level, "Platform1");
		Assert.True(level.Grounded);
		Leave(level, "Platform1");
		Assert.False(level.Grounded);
	}
}
