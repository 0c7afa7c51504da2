/*
 * Tests level 9, whose start clears ClickedSwitch. Its CheckPoint1 trigger stores progress only
 * while level9 is loaded, and its hazards cause only one death at a time.
 */
using UnityEngine;
using Xunit;

public class Movement9Tests : SceneTest
{
	[Fact]
	public void CheckPoint1InLevel9IsStoredAndOnlyAnotherTriggerKills()
	{
		Engine.LoadedLevelName = "level9";
		PlayerPrefs.SetInt("ClickedSwitch", 4);
		var level = Script<Movement_9>();
		Run(Frame);
		Assert.Equal(0, PlayerPrefs.GetInt("ClickedSwitch"));
		Enter(level, "CheckPoint1");
		Assert.Equal(1, PlayerPrefs.GetInt("CheckPoint1"));
		// Switch1 and Terrain do not kill. The first Blast does, and the second adds nothing,
		// leaving one DeadSound and one blood clone.
		Enter(level, "Switch1");
		Enter(level, "Terrain");
		Assert.Equal(0, Count("DeadSound(Clone)"));
		Enter(level, "Blast");
		Enter(level, "Blast");
		Assert.Equal(1, Count("DeadSound(Clone)"));
		Assert.True(level.animation.IsPlaying("BoyDie"));
		Assert.Equal(1, Count("Blood(Clone)"));
		LoadsAfter(3, "level9");
	}

	[Fact]
	public void SecondHazardDuringADeathStartsNoOther()
	{
		var level = Script<Movement_9>();
		Run(Frame);
		Hit(level, "modelFence2");
		Run(1);
		Hit(level, "Sphere");
		// A sphere hit a second into the fence death adds no DeadSound and no blood, and level9
		// still loads by four seconds.
		Assert.Equal(1, Count("DeadSound(Clone)"));
		Assert.Equal(0, Count("Blood(Clone)"));
		Run(3);
		Loaded("level9");
	}

	[Fact]
	public void CheckPoint1ElsewhereDoesNothing()
	{
		Engine.LoadedLevelName = "level8";
		var level = Script<Movement_9>();
		Run(Frame);
		Enter(level, "CheckPoint1");
		// Outside level9 the trigger stores nothing and kills nothing, and nothing loads within
		// 3.1 s.
		Run(3.1f);
		Assert.Equal(0, PlayerPrefs.GetInt("CheckPoint1"));
		Assert.Equal(0, Count("DeadSound(Clone)"));
		Loaded();
	}

	[Fact]
	public void ZoneSnapsTheCameraCrateGroundsAndSwitch3Holds()
	{
		var level = Script<Movement_9>();
		level.ActionTex.enabled = false;
		Run(Frame);
		Stay(level, "ZoomoutTrigger");
		Assert.Equal(-40, level.MainCam.transform.position.x);
		Leave(level, "ZoomoutTrigger");
		// Leaving the zone moves the camera from −40 to −30.85653 at once.
		Assert.Equal(-30.85653f, level.MainCam.transform.position.x);
		Stay(level, "Crate");
		Assert.True(level.Grounded);
		Stay(level, "Switch3");
		// Staying on Switch3 both shows the prompt and sets Holding, and leaving clears both.
		Assert.True(level.ActionTex.enabled && level.Holding);
		Leave(level, "Switch3");
		Assert.False(level.ActionTex.enabled || level.Holding);
	}
}
