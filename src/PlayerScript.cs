/*
 * Moves the player sprite, handles its collisions and applies power-ups. Start begins a timer that
 * calls PenguinMain about 60 times a second. With no touch the penguin rises, and touch or the
 * down key makes it dive and tilt. Trigger hits spawn fish-coin patterns, end the run or cost the
 * dolphin form, and the power-up gives one of three effects at random. Static flags are shared
 * with other scripts. Speed changes go to the static speeds of Layer1–4, HorizontalFast and
 * HorizontalMove, and each one must later be taken back by the same amount.
 */
using UnityEngine;
using System.Collections;

public class PlayerScript : MonoBehaviour {   
		
		public GameObject Environment1;
		public GameObject Environment2;
		public GameObject Environment3;
		public GameObject Environment4;
		public GameObject Environment5;
		public GameObject Environment6;
		public GameObject BonusFish1;
		public GameObject BonusFish2;
		public GameObject BonusFish3;
		public GameObject[] FishCoinPattern;
		public static int wsCount;
		int coinIncrement;
		/// <summary>
		/// Raised by IncrementScore, which PenguinMain schedules for 10 s after play starts and
		/// then every 100 s.
		/// </summary>
		public int score;
		public int point;
		public bool powerUpOne;
		bool powerUpOneDone;
		/// <summary>
		/// Statics keep their values when a scene reloads, so Start resets each of these flags for
		/// a new run.
		/// </summary>
		public static bool isMagnetOn=false;
		public static bool gameOver=false;
		int prob;
		bool invoked=false;
		float objRotate;
		/// <summary>
		/// While true, a deadly hit costs the dolphin form and 5 speed instead of ending the game.
		/// </summary>
		public static bool isDolphin=false;
		/// <summary>
		/// While true, deadly obstacles are only restyled by NitroDestroy and the run goes on.
		/// </summary>
		public static bool isNitrogen=false;
		
		//sound
		public GameObject Splash;
		public AudioClip au_FishCoin;
		public AudioClip au_IceBurgN;
		public AudioClip au_IceBurg;
		public AudioClip au_SeaMime;
		public AudioClip au_PowerCollect;
		public AudioClip au_PenguinInjured;
		public GameObject BgSoundObj;
		/// <summary>
		/// Set by the third power-up; it stops steering in PenguinMain and makes deadly obstacles
		/// do nothing.
		/// </summary>
		public static bool isBonusGame=false;
		/// <summary>
		/// Every sound effect in this class plays only while this is true.
		/// </summary>
		public static bool Sound;
		
		void Awake () {
			
			renderer.material.mainTexture = Resources.Load("Images/Penguin1") as Texture2D;
		}
			
		void Start(){
			Sound=true;
			
			renderer.material.mainTexture = Resources.Load("Images/Penguin1") as Texture2D;
			
			isBonusGame=false;
			prob=171;
			isDolphin=false;
			isNitrogen=false;
			point=0;
			powerUpOne=false;
			powerUpOneDone=false;
			gameOver=false;
			isMagnetOn=false;
			invoked=false;
			wsCount=0;
			// First call after 1 s, then every 0.0165 s. The upward step of 0.09 in PenguinMain is
			// applied per call, not scaled by time.
			InvokeRepeating("PenguinMain",1,0.0165f);
			}
			
			//**********scoring************
		public void IncrementScore(){
				
				score++;
			}
			
		
		/// <summary>
		/// Does nothing until HorizontalMove.startGame is set. While a finger is down the penguin
		/// never rises. Began gives a small dive (0.1 units/s) and a tilt of 10°/s, while Moved and
		/// Stationary dive at 4 units/s and tilt at 60°/s. Tilt is allowed only while the z angle
		/// is below 32 or above 340, and diving only between y -4 and 3.3.
		/// </summary>
		void PenguinMain(){
			
			if(HorizontalMove.startGame)
			{
			if(!isBonusGame)
			{
			
				if(Input.touchCount>0){
					if(Input.touchCount>0){
						if(Input.GetTouch(0).phase==TouchPhase.Began) {
							if(gameObject.transform.position.y<3.2f) {
								if(transform.eulerAngles.z<32||transform.eulerAngles.z>340) {
								transform.Rotate(new Vector3(0,0,10)*Time.deltaTime);}
								if(gameObject.transform.position.y<=3.3f) {
									if(gameObject.transform.position.y>=-4f) {
										gameObject.transform.position=new Vector3(gameObject.transform.position.x,transform.position.y-0.1f*Time.deltaTime,gameObject.transform.position.z);}}}}}
					if(Input.touchCount>0) {
						if(Input.GetTouch(0).phase==TouchPhase.Moved) {
							if(gameObject.transform.position.y<3.2f){
								if(transform.eulerAngles.z<32||transform.eulerAngles.z>340){
								transform.Rotate(new Vector3(0,0,60)*Time.deltaTime);	}
								if(gameObject.transform.position.y<=3.3f) {
									if(gameObject.transform.position.y>=-4f) {
										gameObject.transform.position=new Vector3(gameObject.transform.position.x,transform.position.y-4f*Time.deltaTime,gameObject.transform.position.z);	
										}}}}}
					if(Input.touchCount>0){
						if(Input.GetTouch(0).phase==TouchPhase.Stationary) {
							if(gameObject.transform.position.y<3.2f) {
							
									if(transform.eulerAngles.z<32||transform.eulerAngles.z>340){
								transform.Rotate(new Vector3(0,0,60)*Time.deltaTime);}
								if(gameObject.transform.position.y<=3.3f) {
									if(gameObject.transform.position.y>=-4f) {
										gameObject.transform.position=new Vector3(gameObject.transform.position.x,transform.position.y-4f*Time.deltaTime,gameObject.transform.position.z);	
										}}}}}}
				else {
					// Runs only when there are no touches. The down key dives like a held touch,
					// and otherwise the penguin rises.
					if(Input.GetKey("down")&&gameObject.transform.position.y<3.2f) {
							
							
								if(transform.eulerAngles.z<32||transform.eulerAngles.z>340){
								transform.Rotate(new Vector3(0,0,60)*Time.deltaTime);	}
								if(gameObject.transform.position.y<=3.3f) {
									if(gameObject.transform.position.y>=-4f) {
										gameObject.transform.position=new Vector3(gameObject.transform.position.x,transform.position.y-4f*Time.deltaTime,gameObject.transform.position.z);}}}
			else if(gameObject.transform.position.y>-5&&gameObject.transform.position.y<=3.1f) {
				
							gameObject.transform.position=new Vector3(gameObject.transform.position.x,transform.position.y+0.09f,gameObject.transform.position.z);
							if((transform.eulerAngles.z>350&&transform.eulerAngles.z<360)||(transform.eulerAngles.z>0&&transform.eulerAngles.z<100)) {
								transform.Rotate(new Vector3(0,0,-60)*Time.deltaTime);}}
						else if(gameObject.transform.position.y>3f){
							if(transform.eulerAngles.z<0||transform.eulerAngles.z>340) {
								transform.Rotate(new Vector3(0,0,60)*Time.deltaTime);	
							}
						}
			}
			
			// The invoked flag starts the score timer once; without it each call would stack
			// another repeating timer.
			if(!invoked){
			invoked=true;
			InvokeRepeating("IncrementScore",10,100);}}
			}
			
			
			
		}
		
		

		/// <summary>
		/// While y is within [-4, 3.3], lowers the penguin 0.18 through lowered and moves it 0.02
		/// right. The second check re-reads y after the drop, so a drop below -4 skips the step
		/// right.
		/// </summary>
		void movePlayer(){
			if(HorizontalMove.startGame) {
			if(gameObject.transform.position.y<=3.3f) {
				if(gameObject.transform.position.y>=-4f){
					gameObject.transform.position=new Vector3(gameObject.transform.position.x,lowered(transform.position.y),gameObject.transform.position.z);}}
			if(gameObject.transform.position.y<=3.3f) {
				if(gameObject.transform.position.y>-4f) {
					gameObject.transform.position=new Vector3(gameObject.transform.position.x+0.02f,gameObject.transform.position.y,transform.position.z);}}}
		}
		float lowered(float y){
			y-=0.18f;
			return(y);
		}
		/// <summary>
		/// Same as movePlayer except that y is passed through unchanged, so only the step of 0.02
		/// right applies.
		/// </summary>
		void movePlayer1(){
			if(HorizontalMove.startGame) {
			if(gameObject.transform.position.y<=3.3f) {
				if(gameObject.transform.position.y>=-4f){
					gameObject.transform.position=new Vector3(gameObject.transform.position.x,unchanged(transform.position.y),gameObject.transform.position.z);}}
			if(gameObject.transform.position.y<=3.3f) {
				if(gameObject.transform.position.y>-4f) {
					gameObject.transform.position=new Vector3(gameObject.transform.position.x+0.02f,gameObject.transform.position.y,transform.position.z);}}}
			
		}
		float unchanged(float y){
			return y;
		}
		
		
		/// <summary>
		/// Collider1 to Collider6 each spawn a coin pattern 20 units ahead of the penguin at a
		/// whole-number y from -2 to 2.
		/// </summary>
		void OnTriggerEnter (Collider col){
			
			if(col.gameObject.name=="Collider1"){
				
				// With int arguments the upper bound is excluded, so n is 1 to 7. FishCoinPattern
				// needs at least 8 entries, and slot 0 is never chosen.
				int n=Random.Range(1,8);
						Instantiate(FishCoinPattern[n],new Vector3(gameObject.transform.position.x+20,Random.Range(-2,3),-2.339355f), Quaternion.AngleAxis(0, new Vector3(0,0,0)));
						
				
				
				
			}
			else if(col.gameObject.name=="Collider2"){
				
				int n=Random.Range(1,8);
					Instantiate(FishCoinPattern[n],new Vector3(gameObject.transform.position.x+20,Random.Range(-2,3),-2.339355f), Quaternion.AngleAxis(0, new Vector3(0,0,0)));
					
				
				}
				else if(col.gameObject.name=="Collider3"){
				
				int n=Random.Range(1,8);
					Instantiate(FishCoinPattern[n],new Vector3(gameObject.transform.position.x+20,Random.Range(-2,3),-2.339355f), Quaternion.AngleAxis(0, new Vector3(0,0,0)));
					
				
			}
			else if(col.gameObject.name=="Collider4"){
				
				int n=Random.Range(1,8);
					Instantiate(FishCoinPattern[n],new Vector3(gameObject.transform.position.x+20,Random.Range(-2,3),-2.339355f), Quaternion.AngleAxis(0, new Vector3(0,0,0)));
					
				
				}
				
				else if(col.gameObject.name=="Collider5"){
				
				int n=Random.Range(1,8);
					Instantiate(FishCoinPattern[n],new Vector3(gameObject.transform.position.x+20,Random.Range(-2,3),-2.339355f), Quaternion.AngleAxis(0, new Vector3(0,0,0)));
						
				
			}
				else if(col.gameObject.name=="Collider6"){
				
				int n=Random.Range(1,8);
						Instantiate(FishCoinPattern[n],new Vector3(gameObject.transform.position.x+20,Random.Range(-2,3),-2.339355f), Quaternion.AngleAxis(0, new Vector3(0,0,0)));
						
				
			}
			// With nitrogen on, the obstacle is only restyled. In the bonus game nothing happens.
			if(col.gameObject.tag=="Obstacle_Die"){
				if(!isNitrogen){
					if(!isBonusGame){
						// The run ends here only without the dolphin; the name checks below still
						// add the splash, the extra sound or the 2 s blink.
						if(!isDolphin){
				HorizontalMove.startGame=false;
				gameOver=true;
				if(Sound){
				AudioSource.PlayClipAtPoint(au_PenguinInjured, BgSoundObj.transform.position, 0.3f);
					}
						}
						// Without the dolphin only the splash plays, since the run already ended
						// above. With it, the dolphin is lost and the run goes on.
						if(col.gameObject.name=="Shark"){
							if(!isDolphin){
							Splash.gameObject.SetActive(true);
							GameObject.Find("HomePenguin").GetComponent<TapToPlay>().dSplash();
							if(Sound){
								AudioSource.PlayClipAtPoint(au_PenguinInjured, BgSoundObj.transform.position, 0.3f);
								}
							}
							else if(isDolphin){
								renderer.material.mainTexture=Resources.Load("Images/Penguin1")as Texture2D;
								GetComponent<AnimatedTextureExtendedUV>().colCount=2;
								GetComponent<AnimatedTextureExtendedUV>().rowCount=6;
								GetComponent<AnimatedTextureExtendedUV>().totalCells=11;
								// The -5 on each of the six speeds undoes the +5 added when the
								// dolphin was gained: a speed of 10 becomes 15 on pickup and 10
								// here.
								Layer4.speed=Layer4.speed-5;Layer3.speed=Layer3.speed-5;
								Layer2.speed=Layer2.speed-5;Layer1.speed=Layer1.speed-5;
								HorizontalFast.speed=HorizontalFast.speed-5;HorizontalMove.speed=HorizontalMove.speed-5;
								
								
								Splash.gameObject.SetActive(true);
							GameObject.Find("HomePenguin").GetComponent<TapToPlay>().dSplash();
							isDolphin=false;
							if(Sound){
									AudioSource.PlayClipAtPoint(au_PenguinInjured, BgSoundObj.transform.position, 0.3f);
									}
							// Turning off the collider for 2 s while blinking keeps overlapping
							// obstacles from landing a second hit at once. startCollider turns it
							// back on.
							gameObject.collider.enabled=false;
							AlphaBlink.blink=true;
							StartCoroutine(startCollider(2f));
							}
						}
						else if(col.gameObject.name=="Whale"){
							if(!isDolphin){
							// Snaps the penguin to a fixed offset from the whale.
							gameObject.transform.position=new Vector3(col.gameObject.transform.position.x-1.4227891f,col.gameObject.transform.position.y-0.5126406f,-2);
							Splash.gameObject.SetActive(true);
							GameObject.Find("HomePenguin").GetComponent<TapToPlay>().dSplash();
							if(Sound){
									AudioSource.PlayClipAtPoint(au_PenguinInjured, BgSoundObj.transform.position, 0.3f);
									}
							}
							else if(isDolphin){
								renderer.material.mainTexture=Resources.Load("Images/Penguin1")as Texture2D;
								GetComponent<AnimatedTextureExtendedUV>().colCount=2;
								GetComponent<AnimatedTextureExtendedUV>().rowCount=6;
								GetComponent<AnimatedTextureExtendedUV>().totalCells=11;
								Layer4.speed=Layer4.speed-5;Layer3.speed=Layer3.speed-5;
								Layer2.speed=Layer2.speed-5;Layer1.speed=Layer1.speed-5;
								HorizontalFast.speed=HorizontalFast.speed-5;HorizontalMove.speed=HorizontalMove.speed-5;
								Splash.gameObject.SetActive(true);
							GameObject.Find("HomePenguin").GetComponent<TapToPlay>().dSplash();
							isDolphin=false;
							if(Sound){
									AudioSource.PlayClipAtPoint(au_PenguinInjured, BgSoundObj.transform.position, 0.3f);
									}
							gameObject.collider.enabled=false;
							AlphaBlink.blink=true;
							StartCoroutine(startCollider(2f));
							}
						}
						else if(col.gameObject.name=="Missile"){
							if(!isDolphin){
							// Moves the object named "Small explosion" to just below the penguin.
							GameObject.Find("Small explosion").transform.position=new Vector3(0,gameObject.transform.position.y-1,-6);
							Splash.gameObject.SetActive(true);
							GameObject.Find("HomePenguin").GetComponent<TapToPlay>().dSplash();
							if(Sound){
								AudioSource.PlayClipAtPoint(au_PenguinInjured, BgSoundObj.transform.position, 0.3f);
								}
							}
							else if(isDolphin){
								renderer.material.mainTexture=Resources.Load("Images/Penguin1")as Texture2D;
								GetComponent<AnimatedTextureExtendedUV>().colCount=2;
								GetComponent<AnimatedTextureExtendedUV>().rowCount=6;
								GetComponent<AnimatedTextureExtendedUV>().totalCells=11;
								Layer4.speed=Layer4.speed-5;Layer3.speed=Layer3.speed-5;
								Layer2.speed=Layer2.speed-5;Layer1.speed=Layer1.speed-5;
								HorizontalFast.speed=HorizontalFast.speed-5;HorizontalMove.speed=HorizontalMove.speed-5;
								Splash.gameObject.SetActive(true);
							GameObject.Find("HomePenguin").GetComponent<TapToPlay>().dSplash();
							isDolphin=false;
							if(Sound){
									AudioSource.PlayClipAtPoint(au_PenguinInjured, BgSoundObj.transform.position, 0.3f);
									}
							gameObject.collider.enabled=false;
							AlphaBlink.blink=true;
							StartCoroutine(startCollider(2f));
							}
						}
						else {
							// Other deadly obstacles run the same sprite reset and 2 s collider pause
							// as losing the dolphin, and take off its +5 when it was on.
							renderer.material.mainTexture=Resources.Load("Images/Penguin1")as Texture2D;
							GetComponent<AnimatedTextureExtendedUV>().colCount=2;
							GetComponent<AnimatedTextureExtendedUV>().rowCount=6;
							GetComponent<AnimatedTextureExtendedUV>().totalCells=11;
							if(isDolphin){
							Layer4.speed=Layer4.speed-5;Layer3.speed=Layer3.speed-5;
								Layer2.speed=Layer2.speed-5;Layer1.speed=Layer1.speed-5;
								HorizontalFast.speed=HorizontalFast.speed-5;HorizontalMove.speed=HorizontalMove.speed-5;}
								isDolphin=false;
							gameObject.collider.enabled=false;
							AlphaBlink.blink=true;
							StartCoroutine(startCollider(2f));
							
						}
				}
				}
				else if(isNitrogen){
					NitroDestroy(col.gameObject);
				}
			}
			else if(col.gameObject.name=="PowerUp6") {
				
				Splash.gameObject.SetActive(true);
					col.gameObject.renderer.enabled=false;
					col.gameObject.collider.enabled=false;
					// The int range excludes 3, so v is 0, 1 or 2: dolphin, nitrogen or bonus,
					// each one time in three.
					int v=Random.Range(0,3);
					if(v==0) {
						// The +5 goes on only if the dolphin was not already active, so a single
						// -5 on loss brings the speeds back to base.
						bool hadDolphin=isDolphin;
						isDolphin=true;
						if(Sound){
									AudioSource.PlayClipAtPoint(au_PowerCollect, BgSoundObj.transform.position, 0.3f);
									}
					Splash.gameObject.SetActive(true);
					renderer.material.mainTexture=Resources.Load("Images/Dolphin3")as Texture2D;
								GetComponent<AnimatedTextureExtendedUV>().colCount=4;
								GetComponent<AnimatedTextureExtendedUV>().rowCount=3;
								GetComponent<AnimatedTextureExtendedUV>().totalCells=12;
								if(!hadDolphin){
								Layer4.speed=Layer4.speed+5;Layer3.speed=Layer3.speed+5;
								Layer2.speed=Layer2.speed+5;Layer1.speed=Layer1.speed+5;
								HorizontalFast.speed=HorizontalFast.speed+5;HorizontalMove.speed=HorizontalMove.speed+5;}
								GameObject.Find("HomePenguin").GetComponent<TapToPlay>().dSplash();
					}
					else if(v==1){
						isNitrogen=true;
						if(Sound){
									AudioSource.PlayClipAtPoint(au_PowerCollect, BgSoundObj.transform.position, 0.3f);
									}
						Splash.gameObject.SetActive(true);
					renderer.material.mainTexture=Resources.Load("Images/penguin Nitrogen 1")as Texture2D;
					GetComponent<AnimatedTextureExtendedUV>().colCount=2;
					GetComponent<AnimatedTextureExtendedUV>().rowCount=5;
					GetComponent<AnimatedTextureExtendedUV>().totalCells=10;
								// Adds 8 to each speed, and stopNitrogen takes 8 off after 10 s.
								// Two pickups in a row give +16, and two coroutines each remove 8.
								int sped=8;
								Layer4.speed=Layer4.speed+sped;Layer3.speed=Layer3.speed+sped;
								Layer2.speed=Layer2.speed+sped;Layer1.speed=Layer1.speed+sped;
								HorizontalFast.speed=HorizontalFast.speed+sped;HorizontalMove.speed=HorizontalMove.speed+sped;	
								StartCoroutine(stopNitrogen(10));
					
							GameObject.Find("HomePenguin").GetComponent<TapToPlay>().dSplash();
					}
					else if(v==2){
						isBonusGame=true;
						Splash.gameObject.SetActive(true);
						
							GameObject.Find("HomePenguin").GetComponent<TapToPlay>().dSplash();
						// Hands the penguin to physics: gravity on, non-kinematic, and one upward
						// acceleration push. CamMOve.followPenguin makes the camera track it.
						gameObject.transform.eulerAngles=new Vector3(0,180,270);
						gameObject.rigidbody.useGravity=true;
						gameObject.rigidbody.isKinematic=false;
						rigidbody.AddForce(Vector3.up*1000,ForceMode.Acceleration);
						renderer.material.mainTexture=Resources.Load("Images/BonusPenguin")as Texture2D;
						GetComponent<AnimatedTextureExtendedUV>().colCount=1;
						GetComponent<AnimatedTextureExtendedUV>().rowCount=10;
						GetComponent<AnimatedTextureExtendedUV>().totalCells=10;
						
						// Gives 1, 2 or 3, which picks one of the three bonus fish spawned at a
						// fixed spot.
						int num=Random.Range(1,4);
						if(num==1){
						Instantiate(BonusFish1,new Vector3(8.058024f,7.219397f,-2.339355f), Quaternion.AngleAxis(0, new Vector3(0,0,0)));}
						else if(num==2){
						Instantiate(BonusFish2,new Vector3(8.058024f,7.219397f,-2.339355f), Quaternion.AngleAxis(0, new Vector3(0,0,0)));}
						else if(num==3){
						Instantiate(BonusFish3,new Vector3(8.058024f,7.219397f,-2.339355f), Quaternion.AngleAxis(0, new Vector3(0,0,0)));}
						CamMOve.followPenguin=true;
					}
			}
			else if(col.gameObject.name=="BottomCollider") {
				gameObject.rigidbody.isKinematic=true;
			}
			
		}
		/// <summary>
		/// After waitTime, restores the penguin sprite, removes the +8 and clears the flag. The 2 s
		/// collider pause then keeps an obstacle overlapping the penguin at that moment from
		/// hitting it at once.
		/// </summary>
		IEnumerator stopNitrogen(float waitTime){
				yield return new WaitForSeconds(waitTime);
				renderer.material.mainTexture=Resources.Load("Images/Penguin1")as Texture2D;
						GetComponent<AnimatedTextureExtendedUV>().colCount=2;
						GetComponent<AnimatedTextureExtendedUV>().rowCount=6;
						GetComponent<AnimatedTextureExtendedUV>().totalCells=11;
						int sped=8;
						Layer4.speed=Layer4.speed-sped;Layer3.speed=Layer3.speed-sped;
						Layer2.speed=Layer2.speed-sped;Layer1.speed=Layer1.speed-sped;
						HorizontalFast.speed=HorizontalFast.speed-sped;HorizontalMove.speed=HorizontalMove.speed-sped;
						
						isNitrogen=false;
						Splash.gameObject.SetActive(true);
						GameObject.Find("HomePenguin").GetComponent<TapToPlay>().dSplash();
						gameObject.collider.enabled=false;
						AlphaBlink.blink=true;
						StartCoroutine(startCollider(2f));
			}
			
		/// <summary>
		/// Only swaps the obstacle's texture and plays a sound. The obstacle stays in the scene and
		/// keeps its collider.
		/// </summary>
		void NitroDestroy(GameObject g){
			g.renderer.material.mainTexture=Resources.Load("Images/Effect3")as Texture2D;
			if(Sound){
									AudioSource.PlayClipAtPoint(au_IceBurgN, BgSoundObj.transform.position, 0.3f);
									}
		}
		
		
		/// <summary>
		/// After the wait, turns the collider back on and stops the blink. Alpha is forced to 1 so
		/// the sprite is fully opaque whatever alpha the blink left.
		/// </summary>
		IEnumerator startCollider(float waitTime){
			
				yield return new WaitForSeconds(waitTime);
				
				
					gameObject.collider.enabled=true;
					AlphaBlink.blink=false;
					renderer.material.color=new Color(renderer.material.color.r,renderer.material.color.g,renderer.material.color.b,1);
				
			}
			
}
