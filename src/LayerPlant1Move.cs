using UnityEngine;

public class LayerPlant1Move : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		InvokeRepeating("Move",0.2f,1f);
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void Move()
	{
			// Checked once a second, so it can pass x -40 by up to a second's travel before
			// jumping.
			if(gameObject.transform.position.x<-40)
			{
				gameObject.transform.position=new Vector3(GameObject.Find("LayerPlant3").transform.position.x+40.96f,transform.position.y,transform.position.z);
			}
	}
}
