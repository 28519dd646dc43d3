/*
 * Checks the scrolling world: layer speeds, the recycling of water strips with their sets, fish
 * and speed-ups, the coin patterns that colliders spawn, and the submarine. Tests call Play to
 * start scrolling and then drive time with Wait or fire contacts with Contact.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WorldTests : Fresh
{
	/// <summary>
	/// Paired with speeds by index. Each entry is the units per second that the layer moves left
	/// after Play.
	/// </summary>
	static readonly string[] layers = { "Layer1", "Layer2", "Layer3", "Layer4", "Layer5", "Layer6", "Layer7", "LayerWater1", "LayerPlant1" };
	static readonly float[] speeds = { 2.3f, 2.8f, 1.5f, 4, 0.4f, 1.2f, 0.3f, 4, 5 };

	static float X(string name)
	{
		return Find(name).transform.position.x;
	}

	// The indices of the children named strip/prefix0.. that show.
	static int[] Shown(string strip, string prefix)
	{
		// Indices 0 to 10 cover the highest set index, 10, used in the range data below.
		return Enumerable.Range(0, 11).Where(i => Find(strip + "/" + prefix + i) != null).ToArray();
	}

	[Fact]
	public void LayersScrollAtTheirOwnSpeedsOnlyOncePlayStarts()
	{
		float[] before = layers.Select(X).ToArray();
		scene.Wait(2);
		Assert.Equal(before, layers.Select(X).ToArray());
		Play();
		before = layers.Select(X).ToArray();
		scene.Wait(2);
		for (int i = 0; i < layers.Length; i++)
			Assert.Equal(before[i] - 2 * speeds[i], X(layers[i]), 0.01);
	}

	[Fact]
	public void AWaterStripPastTheEdgeJumpsAheadWithOneNewSetAndSpeedsRiseAndPlantsAndBackgroundsLoop()
	{
		Play();
		scene.Wait(11);
		// By 11 s LayerWater1 has recycled once, and both speeds show one rise of 0.08: 2.3
		// becomes 2.38 and 4 becomes 4.08.
		Assert.Equal(40.96, X("LayerWater1") - X("LayerWater3"), 0.01);
		int[] shown = Shown("LayerWater1", "Water1Set");
		Assert.Single(shown);
		Assert.InRange(shown[0], 0, 2);
		Assert.Equal(2.38f, Layer1.speed, 5);
		Assert.Equal(4.08f, HorizontalMove.speed, 5);

		float plant = X("LayerPlant2"), background = X("Lbg1");
		// A contact ending with a back collider moves a plant strip or a background ahead by
		// 102.4.
		scene.Contact("Plant2", "BackCollider2", false);
		scene.Contact("Lbg1", "BackCollider4", false);
		Assert.Equal(plant + 102.4f, X("LayerPlant2"), 0.2);
		Assert.Equal(background + 102.4f, X("Lbg1"), 0.01);
	}

	// Counts 1-4, 5-8 and above 8 pick their sets from these ranges; fish show from the second.
	// The strips check their place once a second from 0.1, 1.3 and 2.5 s.
	[Theory]
	[InlineData("LayerWater1", 0, 2, 3, 4, 5, 7, true)]
	[InlineData("LayerWater2", 0, 2, 3, 5, 6, 10, true)]
	[InlineData("LayerWater3", 0, 4, 5, 6, 7, 10, false)]
	public void EachRecycleShowsOneSetFromTheRangeItsCountPicksAndSpeedsUp(string strip, int low1, int high1, int low2, int high2, int low3, int high3, bool fish)
	{
		Play();
		// Waiting 2.5 s lets all three strips' once-a-second checks begin before any strip is
		// forced past the edge.
		scene.Wait(2.5f);
		string name = strip.Replace("Layer", "");
		for (int count = 1; count <= 10; count++)
		{
			float speed = HorizontalMove.speed;
			// Moving the strip to x = −41 puts it past the edge. The following one-second wait
			// guarantees that its check runs once.
			Find(strip).transform.position = new Vector3(-41, 0, 0);
			scene.Wait(1);
			int[] shown = Shown(strip, name + "Set");
			Assert.Single(shown);
			// For example, count 6 on LayerWater2 must pick a set from 3 to 5.
			Assert.InRange(shown[0], count > 8 ? low3 : count > 4 ? low2 : low1, count > 8 ? high3 : count > 4 ? high2 : high1);
			Assert.Equal(fish && count > 1 ? 1 : 0, Shown(strip, name + "Fish").Length);
			// The rise is only asserted for the first seven recycles.
			if (count < 8)
				Assert.True(HorizontalMove.speed > speed);
		}
	}

	[Fact]
	public void MeetingAColliderSpawnsAPatternAheadThatGoesThreeAndAHalfSecondsAfterLeaving()
	{
		Play();
		Assert.Null(Find("CoinPattern"));
		scene.Contact("Collider1", "Player1", true);
		GameObject pattern = Find("CoinPattern");
		Assert.Equal(scene.player.transform.position.x + 20, pattern.transform.position.x, 0.1);
		Assert.InRange(pattern.transform.position.y, -2, 2);
		// The pattern goes once 3.5 s have passed since this contact ended, so it still exists at
		// 3.4 s and is gone by 3.6 s.
		scene.Contact("CoinPattern", "BackCollider", false);
		scene.Wait(3.4f);
		Assert.True(pattern);
		scene.Wait(0.2f);
		Assert.False(pattern);
		Assert.Null(Find("CoinPattern"));
	}

	[Theory]
	[InlineData("Collider2")]
	[InlineData("Collider3")]
	[InlineData("Collider4")]
	[InlineData("Collider5")]
	[InlineData("Collider6")]
	public void EveryColliderSpawnsAPattern(string name)
	{
		Play();
		scene.Contact(name, "Player1", true);
		Assert.NotNull(Find("CoinPattern"));
	}

	[Fact]
	public void TheSubmarineComesAfterTheEighthRecycleAndItsMissileFliesOnceFrontColliderLeavesIt()
	{
		Play();
		// Clearing the texture proves that the submarine's arrival assigns sub-marine-2.
		scene.submarine.renderer.material.mainTexture = null;
		int count = 0;
		while (!scene.submarine.activeSelf && count < 20)
		{
			count++;
			Find("LayerWater1").transform.position = new Vector3(-41, 0, 0);
			scene.Wait(1);
		}
		// The submarine appears on some forced recycle between the ninth and the nineteenth.
		Assert.InRange(count, 9, 19);
		Assert.Equal("Images/sub-marine-2", scene.submarine.renderer.material.mainTexture.name);
		scene.Wait(0.5f);
		// The missile holds its start position until the FrontCollider contact ends. After that it
		// moves 8 units a second, and the wait of 0.5 s plus one frame gives the expected drop.
		Assert.Equal(0.6842225f, scene.missile.transform.localPosition.x);
		scene.Contact("FrontCollider", "Submarine", false);
		scene.Wait(0.5f);
		Assert.Equal(0.6842225f - 8 * (0.5f + Scene.Frame), scene.missile.transform.localPosition.x, 0.01);
	}
}
