using UnityEngine;

public class Layer2 : MonoBehaviour {
	
	// Use this for initialization
	public static float speed = 0;
	void Start () {
		speed = 2.8f;
	}

	// Update is called once per frame
	void Update () {
		if(HorizontalMove.startGame == true)
		gameObject.transform.position = new Vector3(gameObject.transform.position.x - speed * Time.deltaTime, gameObject.transform.position.y, gameObject.transform.position.z);
	}
}
