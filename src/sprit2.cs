/*
 * Animates a sprite sheet by stepping the material's texture offset through a tile grid on a timer
 * started in Start, destroying the object after 40 steps.
 */
using System;
using UnityEngine;

[Serializable]
public partial class sprit2 : MonoBehaviour
{
	public int uvAnimationTileX1;
	public int uvAnimationTileY;
	public float framesPerSecond;
	public bool Grow;
	private int index1;
	private int count;

	public sprit2()
	{
		uvAnimationTileX1 = 5;
		uvAnimationTileY = 1;
		framesPerSecond = 4f;
		Grow = true;
	}

	public virtual void Start()
	{
		index1 = 0;
		// The third argument is the repeat interval in seconds, so framesPerSecond of 4 advances
		// one tile every quarter second.
		InvokeRepeating("FixedUpdate1", 0, 1f / framesPerSecond);
	}

	public virtual void FixedUpdate1()
	{
		// The 41st call (count 40) stops the timer; at 4 frames per second that is about ten
		// seconds.
		if (count < 40)
		{
			index1++;
		}
		else
		{
			index1 = 0;
			CancelInvoke("FixedUpdate1");
			Destroy(gameObject);
		}
		count++;
		index1 %= uvAnimationTileX1 * uvAnimationTileY;
		var size = new Vector2(1f / uvAnimationTileX1, 1f / uvAnimationTileY);
		var uIndex = index1 % uvAnimationTileX1;
		var vIndex = index1 / uvAnimationTileX1;
		// Rows count down from the top: with 5x1 tiles, index 3 gives offset (0.6, 0).
		var offset = new Vector2(uIndex * size.x, 1 - size.y - vIndex * size.y);
		this.renderer.material.SetTextureOffset("_MainTex", offset);
		this.renderer.material.SetTextureScale("_MainTex", size);
	}

	public virtual void waitforLoad()
	{
		Debug.Log("invoke access");
	}

	public virtual void Main()
	{
	}
}
