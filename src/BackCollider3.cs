using UnityEngine;

public class BackCollider3 : MonoBehaviour {
	public GameObject LayerWater3;
	public GameObject pattern1;
	public GameObject pattern2;
	public GameObject pattern3;
	private int obMove;
	
	// Use this for initialization
	void Start () {
		obMove = 0;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// Exits from this trigger currently have no effect.
	/// </summary>
	void OnTriggerExit(Collider col)
	{
	}
}
