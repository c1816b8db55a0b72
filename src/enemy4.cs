/*
 * Drives an enemy that patrols four waypoints until the transform in enemy comes within 25 units.
 * It then turns both toward each other and fires particle bursts with sound that drain
 * PlayerController.playerhealth by 1.5 per frame. Range, attack state, health and death are static
 * for other scripts, so Start resets them. Update applies damage, checks range, starts attacks,
 * handles death and patrols in that order. The two coroutines run each burst's timing, particles
 * and audio. At zero health it plays die and a sound once, hides sphere3 and raises
 * gui.missioncomplete.
 */
using UnityEngine;
using System.Collections;

public class enemy4 : MonoBehaviour {
	
	public Transform startpoint;
	public Transform point2;
	public Transform point3;
	public Transform point4;	
	public Transform mytransform;
	public float  movespeed=2;
	private float distance;
	public static float Enemydistance3;
	public Transform enemy;
	public static bool isAttacked;
	private bool dead;
	public static Vector3 enemylookdir;
	public static Vector3 playerlookdire;
	public ParticleSystem enemyfire;
	private Vector3 scale;
	public Texture healthbg4;
	public Texture healthbar4;
	private bool fireattack;
	
	public static bool enemydeath;
	private  bool starttar=true;
	private int no=9;
	private float rotationspeed=2;
	private bool firestart;
	private float originalWidth = 1024f;
	private float originalHeight = 768f;
	public GameObject movejoystick;
	public GameObject sphere3;
	public AudioClip sound;
	public AudioClip sound1;
	private bool Enemyfire=true;
	private bool animstate=true;
	private bool isGharibLog;
	/// <summary>
	/// Full health of 140 is scaled by 1.42 for the bar, giving about 199 pixels.
	/// </summary>
	public static float enemyhealth=140;
	// Use this for initialization
	void Start () {
		animstate=true;
		enemydeath=false;
		Enemyfire=true;
		enemyhealth=140;
		fireattack=false;
		isAttacked=false;
		dead=false;
		no=9;
	}
	
	// Update is called once per frame
	void Update () {
		// 1.5 per frame, not scaled by deltaTime, so a 1 s burst at 60 fps removes about 90. The
		// check uses the previous frame's distance.
		if(Enemydistance3<=25 && fireattack && !enemydeath)
		{
			PlayerController.playerhealth=PlayerController.playerhealth-1.5f;
		}
		
		// With the player dead the range is not updated and isAttacked stays false, sending the
		// enemy back to patrol.
		if(!PlayerController.playerDeath)
		{
			Enemydistance3 = (mytransform.position - enemy.position).magnitude;
		if(Enemydistance3<25)
		{
		enemylookdir = enemy.position - mytransform.position;
		mytransform.rotation = Quaternion.Slerp (mytransform.rotation,Quaternion.LookRotation(enemylookdir), rotationspeed * Time.deltaTime);
		playerlookdire=transform.position - enemy.position;
		enemy.rotation = Quaternion.Slerp (enemy.rotation,Quaternion.LookRotation(playerlookdire), rotationspeed * Time.deltaTime);
		PlayerController.enemyname = transform.name;
		isAttacked = true;	
		}
		else
		{
			isAttacked = false;	
		}
	}
		else
		{
			isAttacked = false;	
		}
		
		
		// Enemyfire prevents overlapping bursts; each cycle is a 0.5 s wind-up, 1 s of fire and a
		// 0.8 s pause.
		if(isAttacked && !enemydeath && Enemyfire &&Enemydistance3<=25)
		{
			mytransform.animation.Stop("walk");
			enemy.animation.Stop("walk");
			mytransform.animation["stand_breath"].wrapMode=WrapMode.Loop;
			mytransform.animation.Play("stand_breath");
			StartCoroutine(waitforenemyfire());
			Enemyfire=false;
		}
		
		
		if(enemyhealth<=0)
		{
			enemyhealth=0;
			if(animstate)
			{
			mytransform.animation.Play("die");	
			fire.playerdeath=true;
			animstate = false;
			}
			enemydeath =true;
			// isGharibLog limits the death sound to one play while this block repeats every frame.
			if(!isGharibLog){
				isGharibLog = true;
				audio.PlayOneShot(sound);
			}
	  	    sphere3.SetActive(false);
			gui.missioncomplete=true;
		}
		if(!isAttacked && !enemydeath)
		{
			// Stages 9 to 12 walk the waypoints and wrap to 9, each handing over within 2 units.
			if(no==9)
			{
				distance = (startpoint.position - mytransform.position).magnitude;
				if(distance>2)
				{
					mytransform.animation.Play("walk");
					Vector3 targetDir = startpoint.position - mytransform.position;
					mytransform.rotation = Quaternion.Slerp (mytransform.rotation,Quaternion.LookRotation(targetDir), rotationspeed * Time.deltaTime);
					mytransform.position += transform.forward * movespeed * Time.deltaTime;
				}
				if(distance<=2)
				{
					starttar=false;
					no=10;
				}
			}
			if(no==10)
			{
				distance = (point2.position - mytransform.position).magnitude;
				if(distance>2)
				{
					mytransform.animation.Play("walk");
					Vector3 targetDir = point2.position - mytransform.position;
					mytransform.rotation = Quaternion.Slerp (mytransform.rotation,Quaternion.LookRotation(targetDir), rotationspeed * Time.deltaTime);
					mytransform.position += transform.forward * movespeed * Time.deltaTime;
				}
				if(distance<=2)
				{
					no=11;
				}
			}
			if(no==11)
			{
				distance = (point3.position - mytransform.position).magnitude;
				if(distance>2)
				{
					mytransform.animation.Play("walk");
					Vector3 targetDir = point3.position - mytransform.position;
					mytransform.rotation = Quaternion.Slerp (mytransform.rotation,Quaternion.LookRotation(targetDir), rotationspeed * Time.deltaTime);
					mytransform.position += transform.forward * movespeed * Time.deltaTime;
				}
				if(distance<=2)
				{
					no=12;
				}
			}
			if(no==12)
			{
				distance = (point4.position - mytransform.position).magnitude;
				if(distance>2)
				{
					mytransform.animation.Play("walk");
					Vector3 targetDir = point4.position - mytransform.position;
					mytransform.rotation = Quaternion.Slerp (mytransform.rotation,Quaternion.LookRotation(targetDir), rotationspeed * Time.deltaTime);
					mytransform.position += transform.forward * movespeed * Time.deltaTime;
				}
				if(distance<=2)
				{
					no=9;
				}
			}
		}
	}
	void OnGUI()
	{
		scale.x = Screen.width/originalWidth;
		scale.y = Screen.height/originalHeight;
		scale.z = 1;
		var svMat = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);
		if(gui.resume && !gui.gameover)
		{
			GUI.DrawTexture (new Rect (20, originalHeight / 2 - 200, 220, 71), healthbg4);
			// Bar width is health * 1.42, e.g. 70 health gives about 99 pixels.
			GUI.DrawTexture (new Rect( 30, originalHeight / 2 - 191, enemyhealth * 1.42f, 50), healthbar4);
		}
		GUI.matrix = svMat;
		
	}
	IEnumerator waitforenemyfire()
	{
		// Particles and sound1 start after the wind-up, and fireattack then enables damage in
		// Update.
		yield return new WaitForSeconds(0.5f);
		enemyfire.Play();
		
		audio.PlayOneShot(sound1);
		fireattack = true;
		StartCoroutine(waitforenemyfirestop());
		
	}
	IEnumerator waitforenemyfirestop()
	{
		yield return new WaitForSeconds(1);
		fireattack=false;
		firestart=false;
		enemyfire.Stop();
		// Stopping the audio source cuts off the fire sound when the burst ends.
		audio.Stop();
		yield return new WaitForSeconds(0.8f);
		Enemyfire=true;
	}
}
