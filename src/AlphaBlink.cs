using UnityEngine;

/// <summary>
/// While blink is set the renderer's alpha flips between faint and full five times a second, the
/// colour kept; PlayerScript.startCollider clears it and sets alpha back to 1.
/// </summary>
public class AlphaBlink : MonoBehaviour {
	public static bool blink;

	void Start () {
		blink=false;
	}

	void Update () {
		if(blink==true)
			renderer.material.color=new Color(renderer.material.color.r,renderer.material.color.g,renderer.material.color.b,(int)(Time.time*10)%2==0?0.2f:1f);
	}
}
