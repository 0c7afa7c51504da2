/*
 * Covers the level-select screen, the pause menu's touch buttons and the effects sample GUI. Pause
 * builds a pause menu with each button at its own screen-fraction spot. Tap turns a button's
 * position into a single touch at that spot, so every pause test works on the same layout.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
	[Fact]
	public void LevelSelectLoadsTheClickedLevel()
	{
		// On a 1920×1080 screen a click at (950, 500) loads nothing, while one at (1100, 500)
		// loads level7.
		Engine.ScreenWidth = 1920;
		Engine.ScreenHeight = 1080;
		Script<MainMenuTest>();
		Engine.Click = new Vector2(950, 500);
		Run(Frame);
		Loaded();
		Engine.Click = new Vector2(1100, 500);
		Run(Frame);
		Loaded("level7");
	}

	/// <summary>The pause menu with its buttons laid out apart, each a tenth of the screen.</summary>
	static PauseMenu Pause()
	{
		var menu = Script<PauseMenu>();
		// SoundOn starts at −0.5, the height the menus use for parked textures, while SoundOff
		// holds the visible spot at 0.43.
		var layout = new[] { (menu.PauseTex, 0.9f, 0.8f), (menu.MenuTex, 0.9f, 0.1f), (menu.ResumeTex, 0.5f, 0.7f),
			(menu.RestartTex, 0.5f, 0.5f), (menu.MenuInv, 0.5f, 0.3f), (menu.Exit, 0.5f, 0.1f),
			(menu.SoundOff, 0.2f, 0.43f), (menu.SoundOn, 0.2f, -0.5f) };
		foreach (var (texture, x, y) in layout)
		{
			texture.transform.position = new Vector3(x, y, 0);
			texture.transform.localScale = new Vector3(0.1f, 0.1f, 1);
		}
		Run(Frame);
		return menu;
	}

	static void Tap(GUITexture button, TouchPhase phase = TouchPhase.Began)
	{
		var at = button.transform.position;
		// The position is a screen fraction, so the touch lands at x·width, y·height. On a
		// 1920×1080 screen, ResumeTex at (0.5, 0.7) is touched at (960, 756).
		Engine.Touches = new[] { new Touch { position = new Vector2(at.x * Screen.width, at.y * Screen.height), phase = phase } };
		Run(Frame);
	}

	[Fact]
	public void PauseAndResume()
	{
		var menu = Pause();
		Assert.Equal(-0.5f, menu.transform.position.y);
		Tap(menu.ResumeTex);
		// A touch on the pause button in a phase other than Began does not pause.
		Tap(menu.PauseTex, (TouchPhase)1);
		Assert.False(menu.GamePaused);
		Assert.Equal(0.8f, menu.PauseTex.transform.position.y);
		Tap(menu.PauseTex);
		Assert.True(menu.GamePaused);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(-0.5f, menu.PauseTex.transform.position.y);
		// Pausing stops time, parks the pause button at −0.5 and raises the menu to 6.951233.
		Assert.Equal(6.951233f, menu.transform.position.y);
		Tap(menu.ResumeTex);
		Assert.False(menu.GamePaused);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(-0.5f, menu.transform.position.y);
		// Resuming restores time scale 1 and parks the menu again. The pause button returns at
		// 0.92, not at its laid-out 0.8.
		Assert.Equal(0.92f, menu.PauseTex.transform.position.y, 3);
	}

	[Fact]
	public void RestartMenuAndExitResumeTimeAndLoad()
	{
		var menu = Pause();
		menu.level = 6;
		Tap(menu.PauseTex);
		Tap(menu.RestartTex);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(3, PlayerPrefs.GetInt("LivesRemaining"));
		Loaded(6);
		foreach (var button in new[] { menu.MenuInv, menu.Exit })
		{
			Engine.LoadRequests.Clear();
			// Time is stopped before each tap so the assertion shows the button itself restores
			// time scale 1. Distinct lets repeated requests pass as long as all of them are for
			// mainmenu.
			Time.timeScale = 0;
			Tap(button);
			Assert.Equal(1, Time.timeScale);
			Assert.Equal(new object[] { "mainmenu" }, Engine.LoadRequests.Distinct());
		}
	}

	[Fact]
	public void SoundButtonAtOneSpotSwapsOncePerTap()
	{
		var menu = Pause();
		Tap(menu.PauseTex);
		Tap(menu.SoundOff);
		// One tap swaps the pair once: the tapped button parks at −0.5 and the other takes about
		// 0.43, so a later tap on the shown one swaps them back.
		Assert.Equal(0.4299998f, menu.SoundOn.transform.position.y);
		Assert.Equal(-0.5f, menu.SoundOff.transform.position.y);
		Tap(menu.SoundOn);
		Assert.Equal(0.4299998f, menu.SoundOff.transform.position.y);
		Assert.Equal(-0.5f, menu.SoundOn.transform.position.y);
	}

	[Fact]
	public void EffectsSampleSpawnsAndShowsTooltips()
	{
		var sample = Script<SampleSceneGUI>();
		// A click at (45, 45) spawns effect02 near (0, 0.1, 0) as the only clone, and hovering at
		// (135, 45) draws that effect's tooltip.
		Engine.Click = new Vector2(45, 45);
		Engine.Pointer = new Vector2(135, 45);
		Run(Frame);
		Assert.True(Drawn("FT FreeSample DEMO"));
		Near(0, 0.1f, 0, Named("effect02(Clone)").transform.position);
		Assert.Equal(1, Engine.Scene.Count(o => o.name.EndsWith("(Clone)")));
		Assert.True(Drawn("FT Pulse Volume01 --- RedFlareFX_5sec"));
	}
}
