/*
 * Checks the home screen through Scene's commands: a low click starts play, removes the home art
 * and shows the splash for about two seconds, while a tap at 400 or with help open starts nothing
 * unless the screen is wide; also the connection check and rect scaling.
 */
using UnityEngine;
using Xunit;

public class HomeTests : Fresh
{
	[Fact]
	public void ALowClickStartsPlayAndShowsTheSplashForTwoSeconds()
	{
		scene.Command("click 100");
		Assert.True(HorizontalMove.startGame);
		Assert.Null(Find("UI Root (2D)/Camera/Anchor/Panel/HomeBg"));
		Assert.Null(Find("HomeWave"));
		Assert.False(Find("HomePenguin").renderer.enabled);
		Assert.True(scene.splash.activeSelf);
		scene.Wait(1.9f);
		Assert.True(scene.splash.activeSelf);
		scene.Wait(0.2f);
		Assert.False(scene.splash.activeSelf);
	}

	[Fact]
	public void TapsAboveTheLineOrWithHelpOpenStartNothingAndWideScreensRaiseTheLine()
	{
		scene.Command("click 400");
		nGUIScript.isHelpOn = true;
		scene.Command("click 100");
		Assert.False(HorizontalMove.startGame);
		Assert.NotNull(Find("HomeWave"));
		nGUIScript.isHelpOn = false;
		Screen.width = 2048;
		scene.Command("touch 400 0.1");
		Assert.True(HorizontalMove.startGame);
	}

	[Fact]
	public void NoConnectionWhereTheHostNameDoesNotResolve()
	{
		// This machine, like CI's, resolves no outside host names.
		Assert.False(TapToPlay.IsInternetConnected());
	}

	[Fact]
	public void ScaledRectMapsThe960By640LayoutToTheScreen()
	{
		Screen.width = 1280;
		Screen.height = 720;
		// At 1280 by 720, x and width scale by 1280/960 and y and height by 720/640, so 480 gives
		// 640 and 64 gives 72.
		Rect r = ScaleRect_C.scaledRect(480, 320, 96, 64);
		Assert.Equal((640f, 360f, 128f, 72f), (r.x, r.y, r.width, r.height));
	}
}
