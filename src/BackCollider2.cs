/*
 * When an object named Plant1, Plant2 or Plant3 exits this trigger, this moves the matching
 * assigned layer 102.4 units along positive x, keeping its y and z.
 */
using UnityEngine;

public class BackCollider2 : MonoBehaviour {
	public GameObject LayerPlant1;
	public GameObject LayerPlant2;
	public GameObject LayerPlant3;
	public GameObject LayerWater1;
	public GameObject LayerWater2;
	private int obMove;

	// Use this for initialization
	void Start () {
		obMove = 0;
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnTriggerExit(Collider col)
	{
        // Matching is by exact GameObject name, not by tag, so any other name leaves every layer
        // in place; at most one branch runs per exit.
        if (col.gameObject.name == "Plant1")
        {
            // Each exit adds the same step, e.g. a layer at x 10 ends at x 112.4, and a second
            // exit puts it at x 214.8.
            LayerPlant1.transform.position = new Vector3(LayerPlant1.transform.position.x + 102.4f, LayerPlant1.transform.position.y, LayerPlant1.transform.position.z);
        }
        else if (col.gameObject.name == "Plant2")
        {
            LayerPlant2.transform.position = new Vector3(LayerPlant2.transform.position.x + 102.4f, LayerPlant2.transform.position.y, LayerPlant2.transform.position.z);
        }
        else if (col.gameObject.name == "Plant3")
        {
            LayerPlant3.transform.position = new Vector3(LayerPlant3.transform.position.x + 102.4f, LayerPlant3.transform.position.y, LayerPlant3.transform.position.z);
        }
	}
}
