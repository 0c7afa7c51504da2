/*
 * Tests level 3's checkpoint start, its death paths, its triggers and its held-key switches.
 * Death1 and sphere deaths bleed and then reload build index 5. Fail reloads about a second later
 * without blood. A death already in progress keeps a later hazard from starting another one.
 */
using UnityEngine;
using Xunit;

public class Movement3Tests : SceneTest
{
	[Fact]
	public void StoredCheckPoint1PlacesThePlayerThere()
	{
		PlayerPrefs.SetInt("CheckPoint1", 1);
		var level = Script<Movement_3>();
		level.CheckPoint1.transform.position = new Vector3(5, 6, 7);
		Run(Frame);
		Near(5, 6, 7, level.transform.position);
	}

	[Fact]
	public void Death1StopsTheMusicThenBleedsSixteenTimesAndReloads()
	{
		var level = Script<Movement_3>();
		// The constraint value set here must survive the first 0.95 s of the death and be cleared
		// to None by 1.05 s, when the first blood clone appears.
		level.rigidbody.constraints = (RigidbodyConstraints)126;
		level.MainCam.transform.position = new Vector3(1, 2, 3);
		level.MainCam.audio.Play();
		Run(Frame);
		Enter(level, "Death1");
		Assert.False(level.MainCam.audio.isPlaying);
		Near(1, 2, 3, Named("DeadSound(Clone)").transform.position);
		Run(0.95f);
		Assert.Equal((RigidbodyConstraints)126, level.rigidbody.constraints);
		Run(0.1f);
		Assert.Equal(RigidbodyConstraints.None, level.rigidbody.constraints);
		Assert.Equal(1, Count("Blood(Clone)"));
		Run(1.5f);
		// Blood grows to 16 clones by 2.55 s with nothing loaded yet, and index 5 is loaded by
		// 2.65 s.
		Assert.Equal(16, Count("Blood(Clone)"));
		Loaded();
		Run(0.1f);
		Loaded(5);
	}

	[Fact]
	public void FailReloadsWithoutBloodAndNoSecondDeathStartsDuringASphereDeath()
	{
		var level = Script<Movement_3>();
		Run(Frame);
		Enter(level, "Fail");
		Run(1.05f);
		Loaded(5);
		Assert.Equal(0, Count("Blood(Clone)"));
		Engine.Reset();
		level = Script<Movement_3>();
		Run(Frame);
		Hit(level, "Sphere");
		// Two sphere hits and then a Fail still yield a single load of index 5 within three
		// seconds.
		Hit(level, "Sphere");
		Enter(level, "Fail");
		Run(3);
		Loaded(5);
	}

	[Fact]
	public void TriggersGroundMoveTheCameraShowThePromptAndSetGateFlags()
	{
		var level = Script<Movement_3>();
		Run(Frame);
		Enter(level, "Terrain");
		Assert.True(level.Grounded);
		Assert.Equal(0, Count("LandSound(Clone)"));
		// Grounding is immediate, but the landing sound spawns only after a delay of at most 0.55
		// s.
		Run(0.55f);
		Assert.Equal(1, Count("LandSound(Clone)"));
		Enter(level, "EmptyCollider");
		Assert.Equal(-48.2f, level.MainCam.transform.localPosition.x, 3);
		Enter(level, "Switch4");
		Assert.Equal(21.49551f, level.ActionTex.transform.position.y, 3);
		Leave(level, "Switch4");
		Assert.False(level.ActionTex.enabled);
		Assert.Equal(-0.5f, level.ActionTex.transform.position.y);
		// The move-down and move-left flags are preset so the triggers can be seen clearing them
		// while setting the opposite direction. Gate4End then clears both Gate4 flags.
		level.Gate2MoveDown = level.Gate3MoveDown = level.Gate4MoveLeft = true;
		foreach (var trigger in new[] { "PlatformSwitch1", "GateActivateTrigger", "Gate4Start", "Gate3Start" })
			Enter(level, trigger);
		Assert.True(level.Gate2MoveUp && level.Gate1MoveDown && level.Gate4MoveRight && level.Gate3MoveUp);
		Assert.False(level.Gate2MoveDown || level.Gate3MoveDown);
		Enter(level, "Gate4End");
		Assert.False(level.Gate4MoveLeft || level.Gate4MoveRight);
	}

	[Fact]
	public void HeldKeysWorkTheSwitches()
	{
		var level = Script<Movement_3>();
		level.Sphere1.rigidbody.constraints = (RigidbodyConstraints)126;
		Run(Frame);
		Engine.KeysHeld.Add(KeyCode.E);
		Stay(level, "Switch2");
		Assert.True(level.Holding);
		Assert.Equal(RigidbodyConstraints.None, level.Sphere1.rigidbody.constraints);
		// Switch6 needs the key held over two frames before SceneObjects[4] turns green.
		Stay(level, "Switch6");
		Run(Frame);
		Stay(level, "Switch6");
		Assert.Equal(Color.green, level.SceneObjects[4].transform.renderer.material.color);
		Engine.KeysHeld.Clear();
		Engine.KeysHeld.Add(KeyCode.Q);
		Stay(level, "Switch1");
		Assert.False(level.Holding);
		// Holding Q on Switch1 releases the hold and sets Switch1's velocity to (1, 0, 0).
		// SceneObjects[4] survives 4.9 s and is removed by 5.0 s, and index 6 loads one frame
		// later.
		Near(1, 0, 0, level.Switch1.rigidbody.velocity);
		Run(4.9f);
		Assert.Contains(level.SceneObjects[4], Engine.Scene);
		Loaded();
		Run(0.1f);
		Assert.DoesNotContain(level.SceneObjects[4], Engine.Scene);
		Run(Frame);
		Loaded(6);
	}

	[Fact]
	public void HeldSwitch1EasesEveryAxisAlikeToItsTargetsWithoutPassingThem()
	{
		var level = Script<Movement_3>();
		Run(Frame);
		Engine.KeysHeld.Add(KeyCode.E);
		// Over 100 frames of holding E on Switch1, each eased vector keeps equal components and
		// never drops below its target.
		for (int frame = 0; frame < 100; frame++)
		{
			Stay(level, "Switch1");
			Run(Frame);
			AlikeAtOrAbove(0.2f, level.Switch1.transform.localScale);
			AlikeAtOrAbove(-0.046f, level.Swi1.transform.localPosition);
			AlikeAtOrAbove(-12.45201f, level.MovingPtfm.transform.position);
		}
	}

	static void AlikeAtOrAbove(float target, Vector3 value)
	{
		// Passes only when all three components are equal and at or above the target: for 0.2,
		// (0.3, 0.3, 0.3) passes and (0.3, 0.3, 0.2) fails.
		Assert.True(value.x == value.y && value.y == value.z && value.x >= target);
	}
}
