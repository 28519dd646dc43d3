/*
 * When an object named Lbg1, Lbg2 or Lbg3 exits this trigger, this shifts the matching background
 * BG1, BG2 or BG3 102.4 units along x, keeping y and z.
 */
using UnityEngine;

public class BackCollider4 : MonoBehaviour {
	public GameObject BG1;
	public GameObject BG2;
	public GameObject BG3;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnTriggerExit(Collider col)
	{
        if (col.gameObject.name == "Lbg1")
        {
            // For example, BG1 at x -51.2 moves to x 51.2; exits by any other name move nothing.
            BG1.transform.position = new Vector3(BG1.transform.position.x + 102.4f, BG1.transform.position.y, BG1.transform.position.z);
        }
        else if (col.gameObject.name == "Lbg2")
        {
            BG2.transform.position = new Vector3(BG2.transform.position.x + 102.4f, BG2.transform.position.y, BG2.transform.position.z);
        }
        else if (col.gameObject.name == "Lbg3")
        {
            BG3.transform.position = new Vector3(BG3.transform.position.x + 102.4f, BG3.transform.position.y, BG3.transform.position.z);
        }
	}
}
