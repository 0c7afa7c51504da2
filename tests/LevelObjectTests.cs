/*
 * Checks level scripts (firing ball, coin, lifted object, rotating trigger, swinging platform,
 * pedal gates and land mines) by feeding them contacts through the SceneTest helpers Enter, Hit,
 * Stay and Leave and stepping frames. No physics solver runs, so every position checked here is
 * one the script itself set. Some tests set QualitySettings.vSyncCount before the script is
 * created, and their frame-by-frame checks hold for that value.
 */
using System;
using UnityEngine;
using Xunit;

public class LevelObjectTests : SceneTest
{
	[Fact]
	public void BallFliesAtTenAndPlatform1PutsItBack()
	{
		var ball = Script<BallFiring>();
		Run(Frame);
		// The first frame places the ball; with no solver its velocity of 10 never moves it, so z
		// changes only when the script puts it back.
		Near(0, 7.578972f, 101.5011f, ball.transform.position);
		Assert.Equal(10, ball.rigidbody.velocity.z);
		ball.transform.position = new Vector3(0, 7, 50);
		Enter(ball, "Terrain");
		Assert.Equal(50, ball.transform.position.z);
		// Only a Platform1 contact returns the ball to its start z; the Terrain contact above left
		// it at 50.
		Enter(ball, "Platform1");
		Assert.Equal(101.5011f, ball.transform.position.z);
		ball.rigidbody.velocity = new Vector3(0, 0, 3);
		// A velocity changed from outside is set back to 10 on the next frame.
		Run(Frame);
		Assert.Equal(10, ball.rigidbody.velocity.z);
	}

	[Fact]
	public void CoinFliesOffAndGoesForTheGirlOnly()
	{
		var coin = Script<CoinAnimPlay>();
		Run(Frame);
		Enter(coin, "Crate");
		Assert.False(coin.animation.isPlaying);
		Enter(coin, "Girl_anim_edit");
		Assert.True(coin.animation.IsPlaying("HeartDest"));
		Near(0, 6, 8, coin.rigidbody.velocity);
		// Removal falls between 0.95 and 1.05 seconds after the girl's contact, since a destroyed
		// object leaves the scene at the end of the step in which its time comes due.
		Run(0.95f);
		Assert.Contains(coin.gameObject, Engine.Scene);
		Run(0.1f);
		Assert.DoesNotContain(coin.gameObject, Engine.Scene);
	}

	[Fact]
	public void GirlLiftsTheSwitchedObject()
	{
		var lifted = Script<L7_switched>();
		Hit(lifted, "Crate");
		Assert.Equal(0, lifted.transform.position.y);
		Hit(lifted, "Girl_anim_edit");
		Assert.Equal(5.970645f, lifted.transform.position.y);
	}

	[Fact]
	public void SphereOnTriggerTurnsAndResetsTheRotTrigger()
	{
		var sphere = Script<L4_SphereCollision>();
		// A rotation unlike the reset one, so the check after the reset shows it was overwritten.
		sphere.Rottrigger.transform.rotation = Quaternion.Euler(10, 20, 30);
		Run(Frame);
		Hit(sphere, "Trigger");
		Assert.True(sphere.Rottrigger.animation.isPlaying);
		Run(1.05f);
		Near(0.8085333f, -1.695297f, -3.67496f, sphere.Rottrigger.transform.position);
		var rotation = sphere.Rottrigger.transform.rotation;
		// (0.70711, 0, 0, 0.70711) is a turn of 90 degrees about x: the sine and cosine of the
		// half angle, 45 degrees, are both 0.70711.
		Near(0.70711f, 0, 0, new Vector3(rotation.x, rotation.y, rotation.z));
		Assert.Equal(0.70711f, rotation.w, 3);
	}

	[Fact]
	public void SwitchHitSwingsThePlatformBetweenZeroAndMinusTen()
	{
		var hit = Script<L6_SwitchHit>();
		hit.Platform.transform.position = new Vector3(0, -0.1f, 0);
		Run(Frame);
		Enter(hit, "Crate");
		Enter(hit, "Crate");
		Assert.Equal(-0.08f, hit.Platform.transform.position.y, 4);
		float highest = float.MinValue, lowest = float.MaxValue;
		for (int i = 0; i < 600; i++)
		{
			Run(Frame);
			highest = Math.Max(highest, hit.Platform.transform.position.y);
			lowest = Math.Min(lowest, hit.Platform.transform.position.y);
		}
		// The bounds let the platform pass 0 or -10 by up to 0.021 before it turns back.
		Assert.InRange(highest, 0, 0.021f);
		Assert.InRange(lowest, -10.021f, -10);
		float y = hit.Platform.transform.position.y;
		Run(Frame);
		// After 600 frames the platform is still moving, upward on this frame.
		Assert.True(hit.Platform.transform.position.y > y);
	}

	[Fact]
	public void PedalsPressedByCrateOrGirlMoveTheirGates()
	{
		var raise = Script<L9_PedalSwitch1>();
		var lower = Script<L9_PedalSwitch2>();
		var still = Script<L9_PedalSwitch4>();
		raise.ClickedInY = lower.ClickedInY = still.ClickedInY = -1;
		raise.GateMaxY = 1;
		lower.GateMinY = -1;
		Run(Frame);
		Stay(raise, "Sphere");
		// A sphere does not press the pedal; a crate or the girl does, and the pressed pedal sits
		// at ClickedInY.
		Assert.False(raise.staying);
		Assert.Equal(0, raise.transform.position.y);
		Stay(raise, "Crate");
		Stay(lower, "Girl_anim_edit");
		Stay(still, "Crate");
		Assert.True(raise.staying && lower.staying && still.staying);
		Assert.Equal(-1, lower.transform.position.y);
		Run(1.2f);
		// The moving gates end just past their limits, by at most 0.021, while the gate of
		// PedalSwitch4 stays at 0.
		Assert.InRange(raise.Gate2.transform.position.y, 1.0001f, 1.021f);
		Assert.InRange(lower.Gate2.transform.position.y, -1.021f, -1.0001f);
		Assert.Equal(0, still.Gate2.transform.position.y);
	}

	[Fact]
	public void PedalSwitch5MovesTheGateEachFrameAndOneRoutineAfterExitsEachVSyncFrame()
	{
		QualitySettings.vSyncCount = 2;
		var pedal = Script<L9_PedalSwitch5>();
		pedal.GateMaxY = 1;
		pedal.GateMinY = -1;
		pedal.MoveUpSpeed = pedal.MoveDownSpeed = 0.25f;
		pedal.staying = true;
		Run(0.2f);
		// 1.25 is GateMaxY plus one step of 0.25: the gate moves each frame and stops only once
		// past the limit; -1.25 below is the same on the way down.
		Assert.Equal(1.25f, pedal.Gate2.transform.position.y);
		pedal.staying = false;
		Run(0.2f);
		Assert.Equal(-1.25f, pedal.Gate2.transform.position.y);
		// With the script disabled the engine skips its Update but a contact message still reaches
		// it, so only the exit routine moves the gate; StartCoroutine runs to the first yield at
		// once, giving 0.25 before any frame.
		pedal.enabled = false;
		pedal.Gate2.transform.position = new Vector3(0, 0, 0);
		pedal.staying = true;
		Leave(pedal, "Crate");
		// A second exit adds no second step: the gate moves by a single 0.25.
		Leave(pedal, "Crate");
		Assert.Equal(0.25f, pedal.Gate2.transform.position.y);
		Run(Frame);
		Assert.Equal(0.25f, pedal.Gate2.transform.position.y);
		// No move on the first frame and one on the second: with vSyncCount 2 the routine steps
		// every second frame.
		Run(Frame);
		Assert.Equal(0.5f, pedal.Gate2.transform.position.y);
	}

	[Fact]
	public void LandMineBlowsAFrameAfterTheCrateLeavesButNotTheFootball()
	{
		QualitySettings.vSyncCount = 0;
		var mine = Script<L9_LandMineTrigger>();
		mine.SwitchOnY = -1;
		mine.SwitchOffY = 1;
		Run(Frame);
		Stay(mine, "FootBall");
		Assert.Equal(-1, mine.transform.position.y);
		// Leaving the football restores SwitchOffY but keeps Staying true; only the crate's exit
		// clears it and sets off the blast.
		Leave(mine, "FootBall");
		Assert.Equal(1, mine.transform.position.y);
		Assert.True(mine.Staying);
		Stay(mine, "Crate");
		Leave(mine, "Crate");
		Assert.False(mine.Staying);
		Near(0, 0, 0, mine.bomb.transform.position);
		// The bomb moves on the frame after the crate leaves, not during the exit itself.
		Run(Frame);
		Near(5.4f, 2, -41.9f, mine.bomb.transform.position);
		Near(5.8f, 4, 3.5f, mine.explo.transform.localScale);
	}

	[Fact]
	public void LandMine2RaisesTheGateOneStepAFrameToMaxYBeforeTheBlast()
	{
		QualitySettings.vSyncCount = 0;
		var mine = Script<L9_LandMineTrigger2>();
		mine.MaxY = 0.03f;
		Run(Frame);
		Leave(mine, "Girl_anim_edit");
		Run(2 * Frame);
		// 0.04 is already past MaxY of 0.03, yet the bomb stays at the origin until one frame
		// more.
		Assert.Equal(0.04f, mine.Gate.transform.position.y, 4);
		Near(0, 0, 0, mine.bomb.transform.position);
		Run(Frame);
		Near(5.4f, 2, -42.9f, mine.bomb.transform.position);
		Near(5.8f, 4, 3.5f, mine.explo.transform.localScale);
	}
}
