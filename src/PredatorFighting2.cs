/*
 * Drives one enemy each frame: keeps it on the terrain, reads hit flags and a static health value
 * set elsewhere, and then dies, staggers, chases and spits fire at the player, or walks to and
 * fights a dragon target. Timed phases run as coroutines that reset the guard fields fire,
 * bullethit and soundstatus, so each phase starts once and runs until its coroutine finishes.
 * OnGUI draws a health bar and hit labels in a 1024x768 reference space.
 */
using UnityEngine;
using System.Collections;

public class PredatorFighting2 : MonoBehaviour
{

	/// <summary>
	/// Static, so every instance shares one health value; Start resets it to 100 and the health bar
	/// reads it directly.
	/// </summary>
	public static int healthenemy6 = 100;

	private bool soundstatus=true;
	

	public float moveSpeed = 3f;
	public float rotationSpeed = 3f;
	public Transform myTransform;
	public Transform player;
	public Transform dragontarget;
	private float dragondistance;
	public Vector3 scale;
	public AudioClip roarsound;
	public AudioClip deathsound;
	private bool bullethit = false;
	private bool death = false;
	public string transformname=string.Empty;
	public Texture healthbg;
	public Texture healthtexture;
	private float healthbarsize ;
	public float originalWidth = 1024f;
	public float originalHeight = 768f;
	private bool attackmode = false;
	private bool animstate = true;
	private float playerdistance;
	public AudioClip firesound;
	public ParticleSystem Spitfire;
	

	private bool fire = true;
	public GUIStyle textstyle ;
	
	void Start ()
	{
		fire=true;
		soundstatus = true;
		attackmode = false;
		healthbarsize = 0;
		death = false;
		animstate = true;
		healthenemy6 = 100;
		bullethit=false;
		// The tag is compared with Hit_Body.name to tell whether the shared hit and death state
		// belong to this enemy.
		transformname = myTransform.tag;
		
	}
	void Update ()
	{

		//===================following code is for keeping the enemy on the terrain==================================
		
		Vector3 enemy = myTransform.position;
		// Snaps height to the terrain under the current x and z before any movement this frame, so
		// walking does not leave the enemy floating or buried.
		myTransform.position = new Vector3 (enemy.x, Terrain.activeTerrain.SampleHeight(enemy) ,enemy.z);
		//=========================================================================================================
		
		
		//=======================following code is for checking hit by bullet=======================================
		//=================also following code is for attack mode==================================================
		if (guiscript.gameover == false) {	
			
			
			
			// Attack mode follows BulletHit.hitbullet every frame, so the enemy goes back to idle
			// behaviour as soon as that flag clears.
			if (BulletHit.hitbullet) {
                  attackmode = true;
             		
			}
			else{
				attackmode = false;
			}
			
			
			//===========following code is for death==========================
			if (transformname == Hit_Body.name){
				if (healthenemy6 > 0 ) {
					death = false;
				}
				else 
					if (healthenemy6 <=0 ) {
					death = true; 
				}
			}
			
			if (death == true) {
				
				// animstate lets the death sound, animation and coroutine start only on the first
				// frame that health is found at or below zero.
				if (animstate == true) {
					audio.PlayOneShot(deathsound);
					soundstatus = false;
					
					myTransform.animation.Play ("death");
					
					StartCoroutine (waitcomplete ());
					animstate = false;
				}			
				
				
				
			}
			
			//========================================================================================
			
			
			
			if(!death){
		
				
				if (transformname == Hit_Body.name){
					if (bullethit==false && Hit_Body.hitbody==true) {
						
						bullethit=true;
				
						// The stagger lasts 3.1 seconds until waitforhit clears bullethit. Until
						// then offense plays and the chase and idle branches are skipped. Clearing
						// hitbody means one hit starts one stagger.
						StartCoroutine(waitforhit());
						Hit_Body.hitbody=false;
						
					}	
				}
				
				
				
				
				if (bullethit) {
					// soundstatus keeps the roar from being queued on every frame of the stagger;
					// waitforhit sets it back to true.
					if (soundstatus==true) {
						
					
						StartCoroutine(waitforsound());
						soundstatus=false;
						
					}
					myTransform.animation.Play("offense");
					
				}
				
			
				//attack mode
				
				if (attackmode) {
					if (bullethit == false && death==false ) {
						
					

						playerdistance = (player.position - myTransform.position).magnitude;
				
				
				
						
						// Beyond 20 units the enemy chases at 10 units per second; within 20 it
						// drains the player and spits fire.
						if (playerdistance > 20){
							
							
							myTransform.animation.Play ("walk");
							
							Vector3 playertargetpos = player.position - myTransform.position;
							
							
							// Zeroing y keeps LookRotation a turn about the vertical axis, so the
							// enemy does not tilt toward a player above or below it.
							playertargetpos.y = 0;
							
							
							
							
							
							
							 
							
							// Slerp by rotationSpeed times deltaTime turns part of the way each
							// frame: at 3 and 0.02 s it covers 6 percent of the remaining angle.
							myTransform.rotation = Quaternion.Slerp (myTransform.rotation, Quaternion.LookRotation (playertargetpos), rotationSpeed * Time.deltaTime);
							myTransform.position += myTransform.forward * 10 * Time.deltaTime;
							
							
						}
						
						else if(playerdistance <=20){
							
							
							
							
							// Health falls by 0.5 per Update call rather than per second, so the
							// loss follows the frame rate: at 60 frames it is 30 per second.
							PlayerHealth.playerhealth-=0.5f;
							
							
							
							
							 
							// StartCoroutine runs waitforfire up to its first yield at once, while
							// fire is still true, so its own fire check passes. Setting fire to
							// false afterwards blocks a second attack until the coroutine sets it
							// back.
							if (fire==true) {
								StartCoroutine(waitforfire());
								fire=false;
								
							}
						}
						
						
						
					}
				} 

				
				// idle mode
				
				else {
									 
					
					if (bullethit == false && death==false ) {
					
					
					
					dragondistance = (dragontarget.position - myTransform.position).magnitude;
					
					// With no hit, the enemy walks toward dragontarget at half its chase speed and
					// fights once within 30 units.
					if (dragondistance > 30){
						
						
						myTransform.animation.Play ("walk");
						
						Vector3 target = dragontarget.position - myTransform.position;
						
						
						target.y = 0;
						
						
						
						
						
						
						
						

						myTransform.rotation = Quaternion.Slerp (myTransform.rotation, Quaternion.LookRotation (target), rotationSpeed * Time.deltaTime);
						myTransform.position += myTransform.forward * 5 * Time.deltaTime;
						
						
					}
					
					else if (dragondistance <=30){
						
						
						
						
						
						
						if (fire==true) {
							StartCoroutine(waitforfightfire());
							fire=false;
							
						}
						
						
						
					}
					
				}
					

				}
						


				
			}
		}		
		
	}


	void OnGUI()
	{
		// On a 2048x1536 screen the scale is 2 on both axes, so rects written for 1024x768 fill
		// the real screen.
		scale.x = Screen.width  /originalWidth;
		scale.y = Screen.height  / originalHeight;
		scale.z = 1;
		var svMat = GUI.matrix; 
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);  
		
		
		if (guiscript.gameover == false) {
			if (healthenemy6 > 0) {
				// Full health of 100 gives a 230-unit bar, which fits within the 300-wide
				// background span; health at or below zero gives no bar.
				healthbarsize = healthenemy6*2.3f;
			} else {
				healthbarsize = 0;
			}

					

			
			GUI.DrawTexture(new Rect(71,180,healthbarsize , 20), healthtexture);
			GUI.DrawTexture(new Rect(10,160,300 , 60), healthbg);		
				
			
			
		}

		

		
		
		
		if (transformname == Hit_Body.name){
		
			if (Hit_Body.bodytext==true) {
				
				
				
				
				
				
				GUI.Label(new Rect(originalWidth/2-50, originalHeight/2-30, 100, 60),"Body Shoot",textstyle );
				
				// Each OnGUI call while bodytext is true starts another Bodytextwait; the earliest
				// one clears the flag about two seconds after the label first appeared.
				StartCoroutine(Bodytextwait());
				
				
			}
			
			if (Hit_Head.headtext==true) {
				
				
				GUI.Label(new Rect(originalWidth/2-50, originalHeight/2-30, 100, 60),"Head Shoot",textstyle );
				
				StartCoroutine(Headtextwait());
				
				
			}
		}
		
		// Restoring the saved matrix keeps this scaling away from GUI drawn later.
		GUI.matrix = svMat;
		
	}
	
	
	IEnumerator Bodytextwait()
	{
		yield return new WaitForSeconds (2);
		
		Hit_Body.bodytext=false;
	}
	
	IEnumerator Headtextwait()
	{
		
		
		yield return new WaitForSeconds (2);
		
		Hit_Head.headtext=false;
		
	}
	
	
	
	
	IEnumerator waitforfire()
	{
		
			// The guards are checked only on entry, so death or a hit during the waits does not
			// cut the sequence short.
			if (death == false && bullethit==false  && fire==true) {
			
			myTransform.animation.Play ("predator anim spitfire");

			yield return new WaitForSeconds (2.1f);
				// The sound waits 2.1 seconds into the animation and plays only when the FX
				// preference is 1.
				if (PlayerPrefs.GetInt("FX")==1 && soundstatus==true){
					audio.PlayOneShot(firesound);	

					soundstatus=false;
				}

			Spitfire.Play();
				
			// Flames run for four seconds; then fire and soundstatus are reset so Update can start
			// the next attack.
			yield return new WaitForSeconds (4f);
				
			Spitfire.Stop();	
				myTransform.animation.Stop ("predator anim spitfire");
				soundstatus=true;
				fire=true;
			}
		
	}


	IEnumerator waitforfightfire()
	{
		
		if (death == false && bullethit==false && fire==true) {
			
			myTransform.animation.Play ("predator anim spitfire");
			
			yield return new WaitForSeconds (2.1f);
			if (PlayerPrefs.GetInt("FX")==1 && soundstatus==true){
				audio.PlayOneShot(firesound);
				
				soundstatus=false;
			}
			
			Spitfire.Play();
			
			yield return new WaitForSeconds (4f);
			
			Spitfire.Stop();	
			myTransform.animation.Stop ("predator anim spitfire");
			myTransform.animation.Play ("idle");
			// The fight version adds two idle seconds before the next attack can start.
			yield return new WaitForSeconds (2f);
			soundstatus=true;	
			fire=true;
		}
		
	}


	IEnumerator waitforsound()
	{

		
		
		yield return new WaitForSeconds (1f);
		
		audio.PlayOneShot(roarsound);	
		

		
	}
	

	
	IEnumerator waitforhit()
	{
		
		yield return new WaitForSeconds (3.1f);
		
		bullethit = false;
		soundstatus=true;
		
	}
	
	
	
	IEnumerator waitcomplete()
	{
		
		yield return new WaitForSeconds (3f);
		guiscript.killed+=1;
		animstate = false;
		
	}
	
	
	
	
}
