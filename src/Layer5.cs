using UnityEngine;

public class Layer5 : MonoBehaviour {

	/// <summary>
	/// Instance field, so the water speed-ups never change it; Start overwrites any Inspector
	/// value.
	/// </summary>
	public float speed=0;
	// Use this for initialization
	void Start () {
		speed=0.4f;
	}
	
	// Update is called once per frame
	void Update () {
		if(HorizontalMove.startGame==true)
			gameObject.transform.position=new Vector3(gameObject.transform.position.x - speed * Time.deltaTime,gameObject.transform.position.y,gameObject.transform.position.z);
	}
}
