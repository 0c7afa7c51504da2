/*
 * Drives camera, texture, animation-toggle, lifetime and particle scripts through the engine in
 * stubs and checks the values they leave behind. Each test builds its objects with the SceneTest
 * helpers, sets fields as the Inspector would, runs frames with Run and asserts on transforms,
 * materials, animation state, scene membership or console output.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class CameraAndEffectTests : SceneTest
{
	[Fact]
	public void SmoothFollowDampsZAndYTowardTheTarget()
	{
		var follow = Script<smoothfollowtwod>(Thing("Camera", 5, 0, 0));
		follow.target.position = new Vector3(0, 2, 10);
		follow.height = 1;
		Run(Frame);
		var first = follow.transform.position;
		Assert.InRange(first.z, 0.01f, 9);
		Assert.InRange(first.y, 0.001f, 2.9f);
		Run(3);
		// y settles at 3, the target's 2 plus height 1; the stub's SmoothDamp stops exactly on a
		// target it would reach or pass, so the values can land on it.
		Near(5, 3, 10, follow.transform.position);
	}

	[Fact]
	public void SmoothFollow2LeadsTheTargetMovingOrTurnedAndTurnsOffOnRequest()
	{
		PlayerPrefs.SetInt("DisableCamera", 1);
		var follow = Script<smoothfollowtwod_2>(Thing("Camera"));
		follow.target.position = new Vector3(0, 0, 10);
		Run(Frame);
		Assert.Equal(0, PlayerPrefs.GetInt("DisableCamera"));
		Assert.Equal(-1, follow.target.rigidbody.velocity.z);
		// No physics runs here, so the target stays at z 10; only its velocity and later its
		// rotation change where the camera settles: 4 when moving at -1, 15 at +1, and 4 again
		// when still but turned 180 degrees.
		Run(3.05f);
		Assert.Equal(4, follow.transform.position.z, 1);
		follow.target.rigidbody.velocity = new Vector3(0, 0, 1);
		Run(3);
		Assert.Equal(15, follow.transform.position.z, 1);
		follow.target.rigidbody.velocity = new Vector3(0, 0, 0);
		follow.target.rotation = Quaternion.Euler(0, 180, 0);
		Run(3);
		Assert.Equal(4, follow.transform.position.z, 1);
		// Raising the flag again mid-run makes the script switch itself off within one frame and
		// clear the flag.
		PlayerPrefs.SetInt("DisableCamera", 1);
		Run(Frame);
		Assert.False(follow.enabled);
		Assert.Equal(0, PlayerPrefs.GetInt("DisableCamera"));
	}

	[Fact]
	public void SpriteSheetShowsTheCellOfTheFrame()
	{
		var sheet = Script<AnimationSpriteSheet>();
		// A scale of 0.25 by 0.5 splits the texture into four columns and two rows; an x offset of
		// 0.25 picks the second column.
		Run(0.22f);
		var material = sheet.renderer.material;
		Assert.Equal(0.25f, material.GetTextureOffset("_MainTex").x);
		Assert.Equal(0, material.GetTextureOffset("_MainTex").y);
		Assert.Equal(0.25f, material.GetTextureScale("_MainTex").x);
		Assert.Equal(0.5f, material.GetTextureScale("_MainTex").y);
	}

	[Fact]
	public void ScrollTextureOffsetFollowsTime()
	{
		var scroll = Script<AnimationScrollTexture>();
		scroll.Speed = 0.5f;
		Run(1);
		Assert.Equal(0, scroll.renderer.material.mainTextureOffset.x);
		// Compared with Time.time rather than 1, so the check holds however the second is split
		// into frames; 5 is the decimal precision.
		Assert.Equal(-Time.time * 0.5f, scroll.renderer.material.mainTextureOffset.y, 5);
	}

	[Fact]
	public void ClicksToggleTheCameraAnimationAndTheBackground()
	{
		var stop = Script<StopCAM>();
		// OnMouseDown is called directly and returns the new playing or active state: the first
		// click stops or hides, the second restores.
		stop.camAnim.Play();
		Assert.False(stop.OnMouseDown());
		Assert.False(stop.camAnim.isPlaying);
		Assert.True(stop.OnMouseDown());
		Assert.True(stop.camAnim.isPlaying);
		var visible = Script<VisibleBG>();
		Assert.False(visible.OnMouseDown());
		Assert.False(visible.BG.activeSelf);
		Assert.True(visible.OnMouseDown());
		Assert.True(visible.BG.activeSelf);
	}

	[Fact]
	public void ArrowKeysStopAndReplayTheAnimation()
	{
		var player = Script<rewind>();
		player.animation.Play();
		// The engine clears KeysDown at the end of every step, so each key is added just before
		// the frame that must see it.
		Engine.KeysDown.Add(KeyCode.UpArrow);
		Run(Frame);
		Assert.False(player.animation.isPlaying);
		Engine.KeysDown.Add(KeyCode.DownArrow);
		Run(Frame);
		Assert.True(player.animation.isPlaying);
	}

	[Fact]
	public void DeadTimeRemovesTheObjectOnTime()
	{
		var dead = Script<DeadTime>();
		dead.deadTime = 2;
		// A destroyed object is removed at the end of the first step whose time reaches its due
		// time, less 1e-6, so it is still there at 1.98 and gone by 2.02.
		Run(1.98f);
		Assert.Contains(dead.gameObject, Engine.Scene);
		Run(0.04f);
		Assert.DoesNotContain(dead.gameObject, Engine.Scene);
	}

	[Fact]
	public void ParticleHitsOnThePlayerLogDamage()
	{
		var particles = Script<coll_particle>();
		var log = new StringWriter();
		// Debug.Log writes to the console, so the output is captured here and restored before
		// asserting; exactly one Damage line means the crate hit logged nothing and the
		// Player-tagged hit logged once.
		var console = Console.Out;
		Console.SetOut(log);
		particles.gameObject.SendMessage("OnParticleCollision", Thing("Crate"));
		var player = Thing("Girl");
		player.tag = "Player";
		particles.gameObject.SendMessage("OnParticleCollision", player);
		Console.SetOut(console);
		Assert.Equal("Damage" + Environment.NewLine, log.ToString());
	}
}
