/*
 * Shows the submarine sprite on enable and sets Missile.releaseMissile when FrontCollider leaves
 * its trigger.
 */
using UnityEngine;

public class Submarine : MonoBehaviour {
	
	void OnEnable() {
		
		renderer.material.mainTexture=Resources.Load("Images/sub-marine-2")as Texture2D;
		
	}
	void OnTriggerExit(Collider col) {
			if(col.gameObject.name=="FrontCollider") {
				Missile.releaseMissile=true;
			}
		}
}
