/*
 * Counts pickups that enter this object's trigger: a collider tagged "Coin" adds 1 and one tagged
 * "Coin5" adds 5, each may play a clip, and the pickup switches to the FishCollect1 texture. The
 * total is static, so all instances share it, and Update copies it into the label each frame.
 */
using UnityEngine;

public class CoinCollision : MonoBehaviour {


	public static int fishTotal;
	public UILabel FishCount;

	public AudioClip au_FishCoin;
	public static bool fishSound;

	void Start () {
		fishSound = true;
		// Resetting here means the shared total goes back to zero whenever any instance starts.
		fishTotal=0;
		au_FishCoin = Resources.Load("Audio/000")as AudioClip;
		
	}
	
	// Update is called once per frame
	void Update () {
		FishCount.text = "" + fishTotal;
	}


	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "Coin")
		{
			if(fishSound == true)
			{
				AudioSource.PlayClipAtPoint(au_FishCoin , new Vector3(4.321098f , .39f , -7.322248f) , 0.2f );
			}
			fishTotal++;
			// Disabling the pickup's collider stops it from firing this trigger again, so it is
			// counted once.
			col.enabled=false;
			col.transform.localPosition=new Vector3(col.transform.localPosition.x,col.transform.localPosition.y,-0.5f);
			col.renderer.material.mainTexture=Resources.Load("Images/FishCollect1") as Texture2D;
			col.GetComponent<AnimatedTextureExtendedUV>().colCount=4;
			col.GetComponent<AnimatedTextureExtendedUV>().rowCount=3;
			col.GetComponent<AnimatedTextureExtendedUV>().stopAnimation();
		}
		if(col.gameObject.tag == "Coin5")
		{
			if(fishSound == true)
			{
				AudioSource.PlayClipAtPoint(au_FishCoin , new Vector3(4.321098f , .39f , -7.322248f) , 0.2f );
			}
			fishTotal+=5;
			col.enabled=false;
			col.transform.localPosition=new Vector3(col.transform.localPosition.x,col.transform.localPosition.y,-0.5f);
			col.renderer.material.mainTexture=Resources.Load("Images/FishCollect1") as Texture2D;
			col.GetComponent<AnimatedTextureExtendedUV>().colCount=4;
			col.GetComponent<AnimatedTextureExtendedUV>().rowCount=3;
			col.GetComponent<AnimatedTextureExtendedUV>().stopAnimation();
		}

	}

}
