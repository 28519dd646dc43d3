/*
 * Slides the material's texture horizontally back and forth between offsets 0 and 0.1, moving
 * 0.001 each frame.
 */
using System;
using UnityEngine;

[Serializable]
public partial class sprite2 : MonoBehaviour
{
	public float scrollSpeed;
	private float offset;
	private float step;

	public sprite2()
	{
		scrollSpeed = 0.01f;
	}

	public virtual void Start()
	{
		scrollSpeed = 0;
	}

	public virtual void Update()
	{
		// The step flips sign at either bound, so the offset bounces between them.
		if (offset >= 0.1f)
		{
			step = -0.001f;
		}
		else if (offset <= 0)
		{
			step = 0.001f;
		}
		offset += step;
		this.renderer.material.SetTextureOffset("_MainTex", new Vector2(offset, 0));
	}

	public virtual void Main()
	{
	}
}
