/*
 * Moves a menu-scene enemy toward the object tagged target4 until it is within 20 units, then
 * plays one timed spitfire sequence and idles from then on. It writes the shake preference, 1
 * while flames run and 2 otherwise, for other code to read.
 */
using UnityEngine;

public class PredatorMenu : MonoBehaviour {



	public AudioClip firesound;
	public GameObject  target;
	public Transform myTransform;
	private float distance;
	private float rotationSpeed = 3;
	public ParticleSystem Spitfire;
	private bool fire=true;
	private bool soundstatus=true;
	private bool attack2=false;
	private float time;
	private float secondanimation;
	
	void Start () 
	{
		
		PlayerPrefs.SetInt("shake", 2);
		target = GameObject.FindGameObjectWithTag ("target4");
		time = 0;
		secondanimation = 0;
		fire=true;
		soundstatus=true;
		attack2 = false;
	
	}
	
	void Update () 
	{

		distance = (target.transform.position - myTransform.position).magnitude;
		
		if(distance>20){		
			
			PlayerPrefs.SetInt("shake", 2);
			myTransform.animation.Play ("walk");
			
			Vector3 target1 = target.transform.position - myTransform.position;
			
			
			target1.y = 0;
			

			
			myTransform.rotation = Quaternion.Slerp (myTransform.rotation, Quaternion.LookRotation (target1), rotationSpeed * Time.deltaTime);
			myTransform.position += myTransform.forward * 6  * Time.deltaTime;
		}
		else if(distance<=20){
			
			
			if (fire == true) {
				
				
				
				time += Time.deltaTime; 
				
				myTransform.animation.Play ("predator anim spitfire");
				
				// time grows only while firing. Between 2.1 and 5.8 seconds the flames and shake
				// are on. The stop branch runs only from 5.8, since at 5.6 the first test still
				// holds.
				if (time>2.1f && time <5.8f){
					
					if (PlayerPrefs.GetInt("FX")==1 && soundstatus==true){
						audio.PlayOneShot(firesound);	
						soundstatus=false;
					}
					
					Spitfire.Play();
					
					PlayerPrefs.SetInt("shake", 1);
				}
				
				
				else if (time>5.5f){
					
					
					PlayerPrefs.SetInt("shake", 2);
					Spitfire.Stop();
				}
				
				// Past about 6.667 seconds fire stays false, so the sequence never repeats and
				// idle plays.
				if (time>6.667f ){
					fire=false;
					
				}
				
			}
			else {
				
				PlayerPrefs.SetInt("shake", 2);
				myTransform.animation.Play ("idle");
			}
			
			
			
		}
		
	}
}
