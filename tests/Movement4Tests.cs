/*
 * Covers level 4's checkpoint priority and its rotator and pedal contacts, which kill only while
 * they spin. It also covers the held-E switches that drive the balancers, light the fire and end
 * the level.
 */
using UnityEngine;
using Xunit;

public class Movement4Tests : SceneTest
{
	[Theory]
	[InlineData(0, 2)]
	[InlineData(1, 1)]
	public void StoredCheckPointPlacesThePlayerCheckPoint1First(int checkPoint1, int expected)
	{
		PlayerPrefs.SetInt("CheckPoint1", checkPoint1);
		PlayerPrefs.SetInt("CheckPoint2", 1);
		var level = Script<Movement_4>();
		level.CheckPoint1.transform.position = new Vector3(1, 0, 0);
		level.CheckPoint2.transform.position = new Vector3(2, 0, 0);
		Run(Frame);
		Assert.Equal(expected, level.transform.position.x);
	}

	[Fact]
	public void FastRotatorGroundsAndKills()
	{
		var level = Script<Movement_4>();
		Run(Frame);
		// An angular speed of 4 about z kills, while 2 in the next test only grounds, so the limit
		// lies between them. The later Sphere and Fail add no second DeadSound.
		Named("Rotator2").rigidbody.angularVelocity = new Vector3(0, 0, 4);
		Hit(level, "Rotator2");
		Hit(level, "Sphere");
		Enter(level, "Fail");
		Assert.True(level.Grounded);
		Assert.Equal(1, Count("DeadSound(Clone)"));
		Run(1.05f);
		Assert.Equal(1, Count("Blood(Clone)"));
		Run(1.6f);
		Assert.Equal(16, Count("Blood(Clone)"));
		Loaded(6);
	}

	[Fact]
	public void SlowRotatorAndFrozenPedalOnlyGround()
	{
		var level = Script<Movement_4>();
		Run(Frame);
		Named("Rotator2").rigidbody.angularVelocity = new Vector3(0, 0, 2);
		Hit(level, "Rotator2");
		Assert.True(level.Grounded);
		// With its rotation frozen the pedal only grounds; unfrozen, the same contact kills.
		Named("Pedal").rigidbody.freezeRotation = true;
		Hit(level, "Pedal");
		Assert.Equal(0, Count("DeadSound(Clone)"));
		Named("Pedal").rigidbody.freezeRotation = false;
		Hit(level, "Pedal");
		Assert.Equal(1, Count("DeadSound(Clone)"));
	}

	[Fact]
	public void HeldESwitchesPushTheBalancersLightTheFireAndEndTheLevel()
	{
		var level = Script<Movement_4>();
		Run(Frame);
		Engine.KeysHeld.Add(KeyCode.E);
		Stay(level, "Switch1");
		Run(Frame);
		Stay(level, "Switch1");
		// b1 gets velocity y 5 after two frames on Switch1, and b2 gets y 10 within another 1.55
		// s.
		Assert.Equal(5, level.b1.rigidbody.velocity.y);
		Run(1.55f);
		Assert.Equal(10, level.b2.rigidbody.velocity.y);
		Assert.False(Drawn("Switch to balance"));
		Stay(level, "Switch3");
		Run(1.5f);
		Assert.True(Drawn("Switch to balance"));
		Assert.True(level.EndFire.particleSystem.enableEmission);
		Stay(level, "Switch5");
		Run(Frame);
		Stay(level, "Switch5");
		// Two frames on Switch5 schedule build index 7 two seconds later. Leaving then clears
		// Holding and parks the prompt.
		LoadsAfter(2, 7);
		Leave(level, "Switch5");
		Assert.False(level.Holding);
		Assert.Equal(-0.5f, level.ActionTex.transform.position.y);
		LeavingTheZoneZoomsOut(level, level.MainCam);
	}
}
