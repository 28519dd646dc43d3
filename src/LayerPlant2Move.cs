using UnityEngine;

public class LayerPlant2Move : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		InvokeRepeating("Move",1.1f,1f);
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void Move()
	{
			// Checked once a second; on passing x -40 it jumps 30.72 right of LayerPlant1.
			if(gameObject.transform.position.x<-40)
			{
				gameObject.transform.position=new Vector3(GameObject.Find("LayerPlant1").transform.position.x+30.72f,transform.position.y,transform.position.z);
			}
	}
}
