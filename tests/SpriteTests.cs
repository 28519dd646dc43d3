/*
 * Checks by the clock that sprite sheet materials pick their cell from elapsed time through the
 * main texture's offset and scale. Each test advances the scene with Wait and then reads the
 * material.
 */
using UnityEngine;
using Xunit;

public class SpriteTests : Fresh
{
	[Fact]
	public void ThePenguinSheetShowsTheCellThatTimeGives()
	{
		// At 0.55 s and 10 frames a second, cell 5 of 11: column 1, row 2 of the 2x6 sheet.
		scene.Wait(0.55f);
		Material sheet = scene.player.renderer.material;
		Assert.Equal(0.5f, sheet.GetTextureOffset("_MainTex").x, 5);
		Assert.Equal(0.5f, sheet.GetTextureOffset("_MainTex").y, 5);
		Assert.Equal((0.5f, 1f / 6), (sheet.GetTextureScale("_MainTex").x, sheet.GetTextureScale("_MainTex").y));
		// Waiting until 1.15 s gives cell 11, which wraps to cell 0 of 11. That is column 0 and
		// row 0, so the offset y is 1 − 1/6.
		scene.Wait(0.6f);
		Assert.Equal(0f, sheet.GetTextureOffset("_MainTex").x);
		Assert.Equal(5f / 6, sheet.GetTextureOffset("_MainTex").y, 5);
	}

	[Fact]
	public void TheExplosionStepsFourTilesASecondAndGoesAfterFortySteps()
	{
		GameObject boom = Find("Small explosion/Flash");
		scene.Wait(0.1f);
		Assert.Equal(0.2f, boom.renderer.material.GetTextureOffset("_MainTex").x, 5);
		Assert.Equal(0.2f, boom.renderer.material.GetTextureScale("_MainTex").x, 5);
		// The scale of 0.2 means five tiles. Steps land every 0.25 s from 0 s, so 0.1 s shows one
		// step and 0.6 s shows three.
		scene.Wait(0.5f);
		Assert.Equal(0.6f, boom.renderer.material.GetTextureOffset("_MainTex").x, 5);
		// Forty steps of 0.25 s end at 10 s, so the flash still exists at 9.9 s and is destroyed
		// by 10.1 s. Unity's bool conversion reports false for a destroyed object.
		scene.Wait(9.3f);
		Assert.True(boom);
		scene.Wait(0.2f);
		Assert.False(boom);
		Assert.Null(Find("Small explosion/Flash"));
		Assert.NotNull(Find("Small explosion"));
	}

	[Fact]
	public void TheHomeWaveTurnsAtATenthAndAtZero()
	{
		Material wave = Find("HomeWave").renderer.material;
		scene.Wait(100 * Scene.Frame);
		Assert.Equal(0.1, wave.GetTextureOffset("_MainTex").x, 0.0015);
		// The offset rises 0.001 a frame to 0.1 and then falls: 150 frames gives 0.05, and after
		// turning at 0 near frame 200 it is back up to 0.01.
		scene.Wait(50 * Scene.Frame);
		Assert.Equal(0.05, wave.GetTextureOffset("_MainTex").x, 0.003);
		scene.Wait(60 * Scene.Frame);
		Assert.Equal(0.01, wave.GetTextureOffset("_MainTex").x, 0.004);
	}
}
