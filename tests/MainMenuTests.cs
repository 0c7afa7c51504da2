using UnityEngine;
using Xunit;

public class MainMenuTests : SceneTest
{
	[Fact]
	public void DoorWithActionPressedSpawnsOneCycloneAndLoadsItsLevelSixSecondsLater()
	{
		var menu = Script<mainmenu>();
		Run(Frame);
		menu.ActionPressed = true;
		Enter(menu, "Lev1");
		Assert.Equal(1, Count("cyclone(Clone)"));
		Run(2.1f);
		Assert.False(menu.GetComponent<CapsuleCollider>().enabled);
		Assert.Equal(1, PlayerPrefs.GetInt("DisableCamera"));
		Run(3.8f);
		Loaded();
		Run(0.2f);
		Loaded("level1");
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
		Assert.Equal(0.43f, menu.ActionTex.transform.position.y, 3);
		Assert.Equal(0, Count("cyclone(Clone)"));
		Loaded();
	}
}
