/*
 * Once per second, Move checks whether this water segment has passed x = -40. If so, it moves the
 * segment 40.96 units right of LayerWater3 and moves LayerPlant1 the same way. It then resets the
 * submarine and missile, shows one random obstacle group from g and maybe one fish, and calls
 * increaseSpeed. count tracks recycles and selects harder groups and smaller speed steps.
 */
using UnityEngine;

public class LayerWater1Move : MonoBehaviour {
	public GameObject[] g;
	public GameObject[] fish;
	// Use this for initialization
	int count;
	public GameObject submarine;
	public GameObject missle;
	void Start () {
		HorizontalMove.speed=4;
		count = 0;
		InvokeRepeating("Move",0.1f,1f);
		submarine.gameObject.SetActive(false);
		int a = UnityEngine.Random.Range(0,2);
		g[a].SetActive(true);
	}
	float sped = 0;
	void increaseSpeed(float s)
	{
		// sped accumulates and its whole total is added on each call, so 0.08 steps raise each
		// Layer speed by 0.08, then 0.16, then 0.24. A step of 0 still adds the total so far.
		sped += s;
		Layer4.speed += sped;
		Layer3.speed += sped;
		Layer2.speed += sped;
		Layer1.speed += sped;
		if(s == 0.08f)
		{
			HorizontalFast.speed *= 1.02f;
			HorizontalMove.speed *= 1.02f;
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
				gameObject.transform.position=new Vector3(GameObject.Find("LayerWater3").transform.position.x+40.96f,transform.position.y,transform.position.z);
				GameObject.Find("LayerPlant1").transform.position =new Vector3(GameObject.Find("LayerPlant3").transform.position.x+40.96f,GameObject.Find("LayerPlant1").transform.position.y,GameObject.Find("LayerPlant1").transform.position.z);
				submarine.gameObject.transform.localPosition = new Vector3(17.16711f,5.024911f,-1.740545f);
				for(int i=0;i<g.Length;i++)
				{
					g[i].SetActive(false);
				}
				Missile.releaseMissile = false;
				missle.gameObject.transform.localPosition = new Vector3(0.6842225f,-0.1580931f,0f);
				submarine.gameObject.SetActive(false);
				count++;
				if(count > 8)
				{
					// After 8 recycles, groups 5 to 7 are used, because the integer Range excludes
					// its maximum. The submarine appears on rolls 0 or 2, two chances in three.
					int a = UnityEngine.Random.Range(5,8);
					g[a].SetActive(true);
					int roll = UnityEngine.Random.Range(0,3);
					if(roll == 0 || roll == 2)
					{
						submarine.gameObject.SetActive(true);
					}
				}
				else if(count > 4)
				{
					int a = UnityEngine.Random.Range(3,5);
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
				// No fish appears on the first recycle.
				if(count>1)
				{
					int i = UnityEngine.Random.Range(0,fish.Length);
					fish[i].SetActive(true);
				}
				
				if( count <5)
					increaseSpeed(0.08f);
				else if(count <8)
					increaseSpeed(0.008f);
				else
					increaseSpeed(0);
			}
	}
}
