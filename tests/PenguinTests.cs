/*
 * Runs the penguin through Scene's commands after Play and checks height, tilt, score, fish count
 * and the static flags and speeds the scripts share. Contacts go by name through Scene.Contact, so
 * an obstacle counts whatever its position. PowerUpGives fixes the power-up's draw: 0 gives the
 * dolphin, 1 nitrogen and 2 the bonus round.
 */
using UnityEngine;
using Xunit;

public class PenguinTests : Fresh
{
	/// <summary>
	/// Height is the world y; Tilt is the z angle in 0..360, so a slight backward tilt reads near
	/// 360.
	/// </summary>
	float Height { get { return scene.player.transform.position.y; } }
	float Tilt { get { return scene.player.transform.eulerAngles.z; } }

	[Fact]
	public void TheDownKeyDivesAndTiltsToTheFloorThenThePenguinFloatsUpLevelAndScores()
	{
		Play();
		scene.Wait(1.5f);
		float top = Height;
		scene.Command("down 0.5");
		// Half a second held lowers the penguin about 2, so the dive runs near 4 a second.
		Assert.Equal(top - 2, Height, 0.1);
		Assert.InRange(Tilt, 25, 32.1f);
		scene.Command("down 3");
		Assert.InRange(Height, -4.1f, -4);
		Assert.InRange(Tilt, 31.9f, 32.1f);
		scene.Wait(2);
		Assert.True(Height > 3.1f);
		// Level again: the tilt is within a degree of 0, read from either side of the wrap.
		Assert.True(Tilt < 1 || Tilt >= 349);
		Assert.Equal(0, scene.script.score);
		// One point 10 s after the first tick, the next 100 s later.
		scene.Wait(8);
		Assert.Equal(1, scene.script.score);
	}

	[Fact]
	public void AHeldTouchDivesWhileAFreshOneOnlyNudges()
	{
		Play();
		scene.Wait(1.5f);
		float top = Height;
		scene.Press(100, Scene.Frame);
		// One frame held gives only the Began phase, a drop of 0.1 a second for one frame, about
		// 0.0017.
		Assert.Equal(top - 0.1f * Scene.Frame, Height, 0.0001);
		scene.Press(100, 0.5f);
		Assert.Equal(top - 2, Height, 0.1);
	}

	[Fact]
	public void FishCountOneAndFiveAndTurnIntoTheCollectSheet()
	{
		Play();
		scene.Contact("Collider1", "Player1", true);
		// The pattern prefabs are out of the scene, so the Coin that Find returns is an
		// Instantiate copy.
		GameObject fish = Find("Coin");
		scene.Contact("Coin", "Player1", true);
		Assert.Equal("1", Find("FishCount").GetComponent<UILabel>().text);
		scene.Contact("Coin5", "Player1", true);
		Assert.Equal("6", Find("FishCount").GetComponent<UILabel>().text);
		Assert.Equal("Images/FishCollect1", fish.renderer.material.mainTexture.name);
		Assert.Equal((4, 3), (fish.GetComponent<AnimatedTextureExtendedUV>().colCount, fish.GetComponent<AnimatedTextureExtendedUV>().rowCount));
		scene.Wait(0.25f);
		Assert.True(fish.renderer.enabled);
		// The collected fish stays shown for between 0.25 and 0.35 s.
		scene.Wait(0.1f);
		Assert.False(fish.renderer.enabled);
	}

	[Fact]
	public void AnObstacleEndsTheRunWithoutTheDolphin()
	{
		Play();
		scene.Wait(3);
		scene.Contact("Shark", "Player1", true);
		Assert.False(HorizontalMove.startGame);
		Assert.True(PlayerScript.gameOver);
		Assert.True(scene.splash.activeSelf);
		float x = Find("Layer1").transform.position.x;
		scene.Wait(1);
		Assert.Equal(x, Find("Layer1").transform.position.x);
	}

	[Fact]
	public void AWhalePutsThePenguinBesideIt()
	{
		Play();
		scene.Contact("Whale", "Player1", true);
		Vector3 whale = Find("Whale").transform.position, at = scene.player.transform.position;
		Assert.Equal((whale.x - 1.4227891f, whale.y - 0.5126406f, -2f), (at.x, at.y, at.z));
		Assert.True(PlayerScript.gameOver);
	}

	[Fact]
	public void WithTheDolphinAHitCostsTheDolphinAndTwoBlinkingSecondsWithoutCollider()
	{
		Play();
		PowerUpGives(0);
		scene.Contact("PowerUp6", "Player1", true);
		Assert.True(PlayerScript.isDolphin);
		Assert.Equal((7.3f, 9f, 10f), (Layer1.speed, HorizontalMove.speed, HorizontalFast.speed));
		Assert.Equal("Images/Dolphin3", scene.player.renderer.material.mainTexture.name);
		// The power-up's collider is off after a pickup, so a second contact sends nothing.
		Assert.StartsWith("no contact", scene.Contact("PowerUp6", "Player1", true));
		// A second power-up that gives the dolphin again adds no more speed.
		Find("PowerUp6").collider.enabled = true;
		PowerUpGives(0);
		scene.Contact("PowerUp6", "Player1", true);
		Assert.Equal((7.3f, 9f, 10f), (Layer1.speed, HorizontalMove.speed, HorizontalFast.speed));

		scene.Contact("Shark", "Player1", true);
		Assert.False(PlayerScript.isDolphin);
		Assert.True(HorizontalMove.startGame);
		// Losing the dolphin takes back the 5 it added to each speed: 7.3 to 2.3, 9 to 4, 10 to 5;
		// five places allow for float rounding.
		Assert.Equal(2.3f, Layer1.speed, 5);
		Assert.Equal((4f, 5f), (HorizontalMove.speed, HorizontalFast.speed));
		Assert.Equal("Images/Penguin1", scene.player.renderer.material.mainTexture.name);
		Assert.False(scene.player.collider.enabled);
		Assert.True(AlphaBlink.blink);
		bool faint = false;
		// Thirty frames are half a second, and alpha flips every tenth of a second, so some frame
		// must be faint.
		for (int i = 0; i < 30; i++)
		{
			scene.Wait(Scene.Frame);
			faint |= scene.player.renderer.material.color.a < 1;
		}
		Assert.True(faint);
		Assert.StartsWith("no contact", scene.Contact("Whale", "Player1", true));
		Assert.True(HorizontalMove.startGame);

		scene.Wait(1.5f);
		Assert.True(scene.player.collider.enabled);
		Assert.False(AlphaBlink.blink);
		Assert.Equal(1, scene.player.renderer.material.color.a);
		scene.Contact("Shark", "Player1", true);
		Assert.True(PlayerScript.gameOver);
	}

	[Fact]
	public void NitrogenSmashesObstaclesForTenSecondsThenGivesTheSpeedBack()
	{
		Play();
		scene.Wait(0.78f);
		PowerUpGives(1);
		scene.Contact("PowerUp6", "Player1", true);
		Assert.True(PlayerScript.isNitrogen);
		// Nitrogen adds 8 to each speed: 2.3 to 10.3, 4 to 12, 5 to 13.
		Assert.Equal((10.3f, 12f, 13f), (Layer1.speed, HorizontalMove.speed, HorizontalFast.speed));
		scene.Contact("Iceberg", "Player1", true);
		Assert.Equal("Images/Effect3", Find("Iceberg").renderer.material.mainTexture.name);
		Assert.True(HorizontalMove.startGame);

		// The water strips speed up too as they recycle, so the 8 is read across the 10 s mark.
		scene.Wait(9.9f);
		float layer = Layer1.speed, move = HorizontalMove.speed;
		Assert.True(PlayerScript.isNitrogen);
		scene.Wait(0.2f);
		Assert.False(PlayerScript.isNitrogen);
		Assert.Equal((layer - 8, move - 8), (Layer1.speed, HorizontalMove.speed));
		Assert.False(scene.player.collider.enabled);
	}

	[Fact]
	public void AGameReloadedUnderNitrogenStartsWithoutIt()
	{
		Play();
		PowerUpGives(1);
		scene.Contact("PowerUp6", "Player1", true);
		// A new Scene does not reset the scripts' static fields, so this checks that nitrogen from
		// the last game no longer shields the penguin.
		scene = new Scene();
		Play();
		scene.Contact("Whale", "Player1", true);
		Assert.True(PlayerScript.gameOver);
	}

	[Fact]
	public void TheBonusRoundHandsThePenguinToPhysicsAndTheCameraFollows()
	{
		Play();
		PowerUpGives(2);
		scene.Contact("PowerUp6", "Player1", true);
		Assert.True(PlayerScript.isBonusGame);
		Assert.True(CamMOve.followPenguin);
		Assert.True(scene.player.rigidbody.useGravity);
		Assert.False(scene.player.rigidbody.isKinematic);
		Assert.Equal("Images/BonusPenguin", scene.player.renderer.material.mainTexture.name);
		Assert.Equal(8.058024f, Find("BonusFish").transform.position.x, 0.2);
		scene.Wait(0.5f);
		Assert.True(Height > 5);
		// The camera's y matches the penguin's exactly because CamMOve copies it each frame.
		Assert.Equal(Height, scene.mainCamera.transform.position.y);
		scene.Contact("Shark", "Player1", true);
		Assert.True(HorizontalMove.startGame);

		scene.Contact("BottomCollider", "Player1", true);
		// Hitting the bottom makes the penguin kinematic again, so Engine stops moving it and the
		// height holds.
		Assert.True(scene.player.rigidbody.isKinematic);
		float y = Height;
		scene.Wait(0.5f);
		Assert.Equal(y, Height);
	}
}
