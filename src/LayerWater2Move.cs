/*
 * Every second after a 1.3 s delay, Move moves this water segment 30.72 units right of LayerWater1
 * once it passes x = -40. It shows one random obstacle group from g, possibly one fish, and calls
 * increaseSpeed with a step that count selects.
 */
using UnityEngine;

public class LayerWater2Move : MonoBehaviour {
	public GameObject[] g;
	public GameObject[] fish;
	int count;
	
	// Use this for initialization
	void Start () {
		InvokeRepeating("Move",1.3f,1f);
		count=0;
		int a=UnityEngine.Random.Range(0,3);
		g[a].SetActive(true);
	}
	
	float sped = 0;
	void increaseSpeed(float s)
	{
		// Since sped accumulates, three 0.03 calls add 0.03, 0.06 and 0.09 to each Layer speed.
		// Each 0.03 call also multiplies both Horizontal speeds by 1.0075.
		sped += s;
		Layer4.speed += sped;
		Layer3.speed += sped;
		Layer2.speed += sped;
		Layer1.speed += sped;
		if(s == 0.03f)
		{
			HorizontalFast.speed *= 1.0075f;
			HorizontalMove.speed *= 1.0075f;
		}
		else if(s == 0.008f)
		{
			HorizontalFast.speed *= 1.002f;
			HorizontalMove.speed *= 1.002f;
		}
	}
	void Move () {
			if(gameObject.transform.position.x<-40)
			{
				gameObject.transform.position=new Vector3(GameObject.Find("LayerWater1").transform.position.x+30.72f,transform.position.y,transform.position.z);
				for(int i=0;i<g.Length;i++)
				{
						g[i].SetActive(false);
				}
				count++;
				if(count > 8)
				{
					int a = UnityEngine.Random.Range(6,11);
					g[a].SetActive(true);
				}
				else if(count > 4)
				{
					int a = UnityEngine.Random.Range(3,6);
					g[a].SetActive(true);
				}
				else
				{
					int a = UnityEngine.Random.Range(0,3);
					g[a].SetActive(true);
				}
				
				
				for(int i = 0; i < fish.Length; i++)
				{
					fish[i].SetActive(false);
					fish[i].transform.localPosition = new Vector3(0,4.632047f,-1.740545f);
				}
				if(count>1)
				{
					// Fish 0 or 1 are used on recycles 2 and 3, and fish 2 to 6 from the fourth
					// recycle on.
					if(count<4)
					{
						int i = UnityEngine.Random.Range(0,2);
						fish[i].SetActive(true);
					}
					else
					{
						int i = UnityEngine.Random.Range(2,7);
						fish[i].SetActive(true);
					}
				}
				
				
				if( count <5)
					increaseSpeed(0.03f);
				else if(count <8)
					increaseSpeed(0.008f);
				else
					increaseSpeed(0);
			}
	}
}
