using UnityEngine;
using System.Collections;

//	Tangent weblinks:
//	http://answers.unity3d.com/questions/412089/tiling-and-offseting-mainmaterial-wih-particles.html
//	http://answers.unity3d.com/questions/10984/how-to-unloop-a-tiling-texture-at-runtime-1.html
//	http://docs.unity3d.com/Documentation/ScriptReference/Material-mainTextureOffset.html
//	http://docs.unity3d.com/Documentation/ScriptReference/Material-mainTextureScale.html
//	http://forum.unity3d.com/threads/59661-How-to-get-a-reference-to-a-GameObject-script
//	http://docs.unity3d.com/Documentation/ScriptReference/Component-gameObject.html

public class AnimatedTextureExtendedUV : MonoBehaviour
{
	public 	    int	    rowNumber;					//	Starting row for animation (first row = 0)
	public 	    int	    colNumber;					//	Starting column (first col = 0)
	public 	    int	    colCount = 4;				//	Sprite columns in texture
	public 	    int	    rowCount = 4;				//	Sprite rows in texture
	public 	    int	    totalCells = 4;				//	Total sprites to render from the texture
	public 	    int	    fps = 10;					//	Render frames per second - seems ok at 10
	private	Vector2 offset;						//	UV coords for animatedTexture, Keep private to prevent accidental tweaks in inspector
	
	// Update is called per frame
	//	-------------------------------------------------------------------------
 	void Update ()
	{
		// Runs every frame with no stop check, so frames keep advancing even after stopAnimation
		// until the renderer is hidden.
		SetSpriteAnimation(colCount,rowCount,rowNumber,colNumber,totalCells,fps);
	}

	//	SetSpriteAnimation
	//	sets scale & offset in material, which scales and moves the UV of the sprite
	//	-------------------------------------------------------------------------
	private void SetSpriteAnimation (int colCount ,int rowCount ,int rowNumber ,int colNumber ,int totalCells ,int fps)
	{
		// Calculate index
		int index = (int)(Time.time * fps);
		// Repeat when exhausting all cells
		index = index % totalCells;
		
		// Size of every cell (hardcoded to use 1 & 1, because Material
		//	then have tiling sizes of (1,1))
		float size_x = 1.0f / colCount;
		// colCount and rowCount must be nonzero. With 4, each cell is 0.25 of the texture.
		float size_y = 1.0f / rowCount;
		Vector2 size = new Vector2(size_x,size_y);
		
		//split into horizontal and vertical index
		int uIndex = index % colCount;
		// Cells fill left to right, then move down a row. For example, index 5 with colCount 4
		// gives column 1, row 1.
		int vIndex = index / colCount;

		// build offset
		// v coordinate is the bottom of the image in opengl so we need to invert.
		float offsetX = ((float)uIndex + colNumber) * size.x;
		// Rows count down from the top. For example, size.y 0.25 with row 0 gives offsetY 0.75,
		// and row 1 gives 0.5.
		float offsetY = (1.0f - size.y) - (vIndex + rowNumber) * size.y;		
		Vector2 offsetUV = new Vector2(offsetX, offsetY);

		renderer.material.SetTextureOffset ("_MainTex", offsetUV);
		renderer.material.SetTextureScale ("_MainTex", size);
	}

	public void stopAnimation()
	{
		// The coin stays visible and animating for 0.3 seconds, then only its renderer is
		// disabled.
		StartCoroutine(CoinFishRendererOff(0.3f));
	}

	private IEnumerator CoinFishRendererOff(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		gameObject.renderer.enabled = false;
	}
}
