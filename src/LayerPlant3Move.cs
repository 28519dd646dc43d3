/*
 * Every second after a 2.6 s delay, Move places this object 30.72 units right of LayerPlant2. It
 * does this once when the game first starts, and again whenever the object is left of x = -40.
 */
using UnityEngine;

public class LayerPlant3Move : MonoBehaviour {
	bool snapOnStart;
	// Use this for initialization
	void Start () {
		snapOnStart = true;
		InvokeRepeating("Move",2.6f,1f);
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void Move()
	{
		if(snapOnStart==true && HorizontalMove.startGame == true)
		{
				gameObject.transform.position=new Vector3(GameObject.Find("LayerPlant2").transform.position.x + 30.72f,transform.position.y,transform.position.z);
				// Cleared so that the start snap runs only once.
				snapOnStart = false;
		}
		if(gameObject.transform.position.x<-40)
			{
				gameObject.transform.position=new Vector3(GameObject.Find("LayerPlant2").transform.position.x+30.72f,transform.position.y,transform.position.z);
			}
	}
}
