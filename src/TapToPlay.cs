/*
 * Starts a run from the home screen. While no game runs, the home panel exists and help and back
 * are off, a touch or mouse press below a height limit hides this object and calls showSplash.
 * That shows the splash, hides the home objects and calls the play function, and dSplash hides the
 * splash again 2 s later. PlayerScript calls dSplash to flash the same splash during play.
 */
using UnityEngine;
using System.Collections;
using System.Net;

public class TapToPlay : MonoBehaviour {
	public GameObject splash,p2;
	
	void Start () {
		splash.gameObject.SetActive(false);
	}
	
	void OnGUI() {
	} 
	
	
	public static bool IsInternetConnected(){
    try{
        Dns.GetHostEntry("www.google.com");
               return true ;
    }
    catch{
                return false;
    }
}
	
	// Update is called once per frame
	void Update () {
		if(!HorizontalMove.startGame && GameObject.Find("UI Root (2D)/Camera/Anchor/Panel/HomeBg")&&!nGUIScript.isHelpOn && !nGUIScript.isBackPressed){
			int checkHigh;
			// The limit is 455 pixels on screens wider than 2000 and 350 otherwise. Touch and
			// mouse y are counted from the bottom of the screen.
			if(Screen.width>2000)
			checkHigh=455;
			else checkHigh=350;
			
					
			
			// Mouse input is read only when there are no touches.
			if((Input.touchCount>0 &&( Input.GetTouch(0).position.y<checkHigh))
					 || (Input.touchCount==0&&Input.GetMouseButton(0) && Input.mousePosition.y<checkHigh)) {
						
						
						
							renderer.enabled=false;
							showSplash();
							
						
						}
					
					
				
			
			
	}
	}

public void showSplash(){

			splash.SetActive(true);
			
				if(GameObject.Find("UI Root (2D)/Camera/Anchor/Panel/HomeBg")){
					GameObject.Find("UI Root (2D)/Camera/Anchor/Panel/HomeBg").SetActive(false);
				}
				GameObject.Find("HomeWave").SetActive(false);
				GameObject.Find("Player1").GetComponent<nGUIScript>().playButtonHomeFunction(gameObject);
			
			
						dSplash();
		
	}
	public void dSplash(){
		StartCoroutine(disableSplash(2f));
		}
	
	IEnumerator disableSplash(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		splash.SetActive(false);
		
	}
}
