using UnityEngine;


public class HorizontalMove : MonoBehaviour
{
	public static float speed = 0;
	/// <summary>
	/// Gates movement for every scrolling layer; nothing in this class sets it.
	/// </summary>
	public static bool startGame;
	
	
	// Use this for initialization
	void Start()
	{
		
	}
	
	// Update is called once per frame
	void Update()
	{
		
		if (startGame == true)
			gameObject.transform.position = new Vector3(gameObject.transform.position.x - speed * Time.deltaTime, gameObject.transform.position.y, gameObject.transform.position.z);
	}
}
