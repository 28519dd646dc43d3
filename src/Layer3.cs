using UnityEngine;

public class Layer3 : MonoBehaviour {
	/// <summary>
	/// Static so the water recycle scripts can add to it; Start resets it to 1.5.
	/// </summary>
	public static float speed = 0;
	// Use this for initialization
	void Start () {
		speed = 1.5f;
	}
	
	// Update is called once per frame
	void Update () {
		if(HorizontalMove.startGame == true)
		gameObject.transform.position = new Vector3(gameObject.transform.position.x - speed * Time.deltaTime, gameObject.transform.position.y, gameObject.transform.position.z);
	}
}
