/*
 * Drives the main menu through its door and store triggers, its start-up and its hazards. The
 * tests check what it spawns, which PlayerPrefs it writes, and which level it loads and when. Each
 * test creates the menu with Script and lets one Frame pass so start-up runs first. The door and
 * store tests then set ActionPressed before entering a trigger, because those triggers act only on
 * a press.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : SceneTest
{
	[Theory]
	[InlineData("Lev1", "level1")]
	[InlineData("Lev11", "level11")]
	[InlineData("Lev12", "level12")]
	public void DoorWithActionPressedSpawnsOneCycloneAndLoadsItsLevelSixSecondsLater(string door, string level)
	{
		var menu = Script<mainmenu>();
		Run(Frame);
		menu.ActionPressed = true;
		Enter(menu, door);
		Assert.Equal(1, Count("cyclone(Clone)"));
		Run(2.1f);
		Assert.False(menu.GetComponent<CapsuleCollider>().enabled);
		Assert.Equal(1, PlayerPrefs.GetInt("DisableCamera"));
		LoadsAfter(3.9f, level);
	}

	[Fact]
	public void DoorWithoutActionOnlyShowsThePrompt()
	{
		var menu = Script<mainmenu>();
		menu.ActionTex.enabled = false;
		Run(Frame);
		Enter(menu, "Lev1");
		Run(7);
		Assert.True(menu.ActionTex.enabled);
		// Without a press the door only raises the prompt, placed at height 0.43. After seven
		// seconds no cyclone exists and nothing has loaded.
		Assert.Equal(0.43f, menu.ActionTex.transform.position.y, 3);
		Assert.Equal(0, Count("cyclone(Clone)"));
		Loaded();
	}

	[Fact]
	public void StartResetsLivesAndCheckPointsAndPlaysTheSteps()
	{
		PlayerPrefs.SetInt("CheckPoint1", 1);
		PlayerPrefs.SetInt("CheckPoint2", 1);
		var menu = Script<mainmenu>();
		Run(Frame);
		Assert.Equal(3, PlayerPrefs.GetInt("LivesRemaining"));
		Assert.Equal(0, PlayerPrefs.GetInt("CheckPoint1") + PlayerPrefs.GetInt("CheckPoint2"));
		Assert.True(menu.animation.IsPlaying("step1"));
		Assert.Equal(3, menu.animation["step2"].speed);
		Assert.Equal(4, menu.animation["boy_rotate"].speed);
	}

	[Theory]
	[InlineData(2, 0, false)]
	[InlineData(2, 1, true)]
	[InlineData(3, 1, true)]
	[InlineData(5, 1, true)]
	public void LockedDoorPromptsOnlyWhenThePreviousLevelIsDoneButStillLoads(int door, int previousCompleted, bool prompt)
	{
		var menu = Script<mainmenu>();
		menu.ActionTex.enabled = false;
		Run(Frame);
		PlayerPrefs.SetInt("Level" + (door - 1) + "Completed", previousCompleted);
		menu.ActionPressed = true;
		Enter(menu, "Lev" + door);
		Assert.Equal(prompt, menu.ActionTex.enabled);
		Run(6.05f);
		Loaded("level" + door);
	}

	[Fact]
	public void StorePageOpensOnceAndThenNeitherPageOpens()
	{
		var menu = Script<mainmenu>();
		Run(Frame);
		menu.ActionPressed = true;
		Enter(menu, "MoreGames");
		Assert.Single(Engine.OpenedURLs);
		// Opening the store page clears ActionPressed. Pressing again and entering either store
		// trigger opens nothing more. Only a new menu after Engine.Reset opens the other page, and
		// its URL differs from the first.
		Assert.False(menu.ActionPressed);
		menu.ActionPressed = true;
		Enter(menu, "MoreGames");
		Enter(menu, "Flike");
		Assert.Single(Engine.OpenedURLs);
		string store = Engine.OpenedURLs[0];
		Engine.Reset();
		menu = Script<mainmenu>();
		Run(Frame);
		menu.ActionPressed = true;
		Enter(menu, "Flike");
		Assert.NotEqual(store, Assert.Single(Engine.OpenedURLs));
	}

	[Fact]
	public void FenceKillsTerrainGroundsAndZoneStepsTheCamera()
	{
		var menu = Script<mainmenu>();
		menu.transform.position = new Vector3(10, 0, 0);
		Run(Frame);
		Hit(menu, "modelFence2");
		Assert.True(menu.animation.IsPlaying("BoyDie"));
		Assert.Equal(1, Count("Blood(Clone)"));
		Run(0.34f);
		Assert.Equal(0, Count("Blood(Clone)"));
		Enter(menu, "Terrain");
		Assert.True(menu.Grounded);
		Enter(menu, "ZoomoutTrigger");
		float speed = 0;
		// Starting from x 10, the camera is expected one SmoothDamp step from 10 − 34 = −24 toward
		// −27, with smooth time 1 and zero starting speed.
		Assert.Equal(Mathf.SmoothDamp(10 - 34, -27, ref speed, 1), menu.MainCam.transform.position.x, 4);
	}
}
