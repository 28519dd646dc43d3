using UnityEngine;

/// <summary>
/// Set when the bonus round starts; from then on the camera follows the penguin's height.
/// </summary>
public class CamMOve : MonoBehaviour {
	public static bool followPenguin;

	void Start () {
		followPenguin=false;
	}

	void Update () {
		if(followPenguin==true)
			transform.position=new Vector3(transform.position.x,GameObject.Find("Player1").transform.position.y,transform.position.z);
	}
}
