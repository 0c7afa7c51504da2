/*
 * Exercises level 11's electric plates, which kill only while their passing flag is set and then
 * clear it. It also covers crate grounding, the switch-exit prompt and a hard landing.
 */
using UnityEngine;
using Xunit;

public class Movement11Tests : SceneTest
{
	[Fact]
	public void LivePlateShocksAndReloadsLevel11()
	{
		PlayerPrefs.SetInt("LivesRemaining", 3);
		var level = Script<Movement_11>();
		level.transform.position = new Vector3(1, 2, 3);
		Run(Frame);
		level.CurrentPassing = true;
		Hit(level, "ElectricPlate");
		Assert.True(level.animation.IsPlaying("BoyDie"));
		// The sparks appear 0.1 above the player at (1, 2, 3).
		Near(1, 2.1f, 3, Named("Sparks(Clone)").transform.position);
		Assert.False(level.CurrentPassing);
		LoadsAfter(3, "level11");
		Assert.Equal(2, PlayerPrefs.GetInt("LivesRemaining"));
	}

	[Fact]
	public void DeadPlateDoesNothingAndPlate2ShocksThenGoesDead()
	{
		var level = Script<Movement_11>();
		Run(Frame);
		Hit(level, "ElectricPlate");
		Assert.False(level.Dead);
		level.Current2Passing = true;
		Hit(level, "ElectricPlate2");
		Assert.True(level.Dead);
		Assert.False(level.Current2Passing);
	}

	[Fact]
	public void CrateGroundsHardLandingKillsAndSwitchExitParksThePrompt()
	{
		var level = Script<Movement_11>();
		Run(Frame);
		Hit(level, "fi_vil_forge_crate_small");
		Assert.True(level.Grounded);
		// Grounding set by the crate collision is cleared by the matching OnCollisionExit message.
		level.gameObject.SendMessage("OnCollisionExit", new Collision(Named("fi_vil_forge_crate_small")));
		Assert.False(level.Grounded);
		Leave(level, "ElectricSwitch1");
		Assert.False(level.ActionTex.enabled);
		Assert.Equal(-0.5f, level.ActionTex.transform.position.y);
		LeavingTheZoneZoomsOut(level, level.MainCam);
		// LivesRemaining is not set in this test, and the landing death leads to mainmenu after
		// about three seconds.
		Hit(level, "Terrain", 21);
		Run(3.05f);
		Loaded("mainmenu");
	}
}
