using UnityEngine;

public class HorizontalFast : MonoBehaviour {
	/// <summary>
	/// Static so LayerWater1Move and LayerWater2Move can scale it; Start resets it to 5.
	/// </summary>
	public static float speed = 0;
	// Use this for initialization
	void Start () {
		speed = 5;
	}
	
	// Update is called once per frame
	void Update () {
		if(HorizontalMove.startGame == true)
		gameObject.transform.position = new Vector3(gameObject.transform.position.x - speed * Time.deltaTime, gameObject.transform.position.y, gameObject.transform.position.z);
	}
}
