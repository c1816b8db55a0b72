/*
 * Drives an enemy that patrols four waypoints until the transform in enemy comes within 25 units.
 * It then turns both toward each other and plays Attack3 in timed bursts that drain
 * PlayerController.playerhealth. Range, attack state, health and death are static so other scripts
 * can read them, which is why Start resets them. Update handles damage, the range check, attack
 * start, death and patrol in that order, and two coroutines time each burst. At zero health it
 * plays Death and a sound once, hides sphere and raises gui.missioncomplete.
 */
using UnityEngine;
using System.Collections;

public class enemy3 : MonoBehaviour {
	
	public Transform startpoint;
	public Transform point2;
	public Transform point3;
	public Transform point4;	
	public Transform mytransform;
	public float  movespeed=4;
	private float distance;
	public static float Enemydistance2;
	public Transform enemy;
	public static bool isAttacked;
	private bool dead;
	public static Vector3 enemylookdir;
	public static Vector3 playerlookdire;
	private Vector3 scale;
	public Texture healthbg3;
	public Texture healthbar3;
	private bool fireattack;
	public static bool enemydeath;
	private  bool starttar=true;
	private int no=1;
	private float rotationspeed=2;
	private bool firestart;
	private float originalWidth = 1024f;
	private float originalHeight = 768f;
	public GameObject movejoystick;
	public GameObject sphere;
	public AudioClip sound3;
	private bool Enemyfire=true;
	private bool animstate=true;
	private bool isGharibLog;
	/// <summary>
	/// Full health of 80 is drawn 2.5 times wide, giving a 200-pixel bar.
	/// </summary>
	public static float enemyhealth=80;
	// Use this for initialization
	void Start () {
		isGharibLog=false;
		animstate=true;
		enemydeath=false;
		Enemyfire=true;
		enemyhealth=80;
		fireattack=false;
		isAttacked=false;
		dead=false;
		no=1;
	}
	
	// Update is called once per frame
	void Update () {
		// Removes 1 per frame, not scaled by deltaTime, during the 1 s fire window. It uses the
		// distance measured in the previous frame.
		if(Enemydistance2<=25 && fireattack && !enemydeath)
		{
			PlayerController.playerhealth=PlayerController.playerhealth-1;
		}
		
		// When the player is dead the distance is left unchanged and isAttacked is false, so
		// patrol resumes.
		if(!PlayerController.playerDeath)
		{
			Enemydistance2 = (mytransform.position - enemy.position).magnitude;
		if(Enemydistance2<25)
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
		
		
		// Enemyfire stays false until 0.8 s after the fire window ends, so bursts repeat every 2.3
		// s while in range.
		if(isAttacked && !enemydeath && Enemyfire &&Enemydistance2<=25)
		{
			mytransform.animation.Stop("Walk");
			enemy.animation.Stop("walk");
			mytransform.animation.Play("Attack3");
			StartCoroutine(waitforenemyfire());
			Enemyfire=false;
		}
		     
		if(enemyhealth<=0)
		{
			enemyhealth=0;
			if(animstate)
			{
			mytransform.animation.Play("Death");	
			fire.playerdeath=true;
			animstate = false;
			}
			enemydeath =true;
		    // isGharibLog makes the death sound play once even though this block runs every frame
		    // after death.
		    if(!isGharibLog){
				isGharibLog = true;
				audio.PlayOneShot(sound3);
			}
			sphere.SetActive(false);
			gui.missioncomplete=true;
		}
		if(!isAttacked && !enemydeath)
		{
			// Stages 1 to 4 visit the waypoints and wrap back to 1, each handing over within 2
			// units. With movespeed 4 this enemy walks twice as fast as one at 2.
			if(no==1)
			{
				distance = (startpoint.position - mytransform.position).magnitude;
				if(distance>2)
				{
					mytransform.animation.Play("Walk");
					Vector3 targetDir = startpoint.position - mytransform.position;
					mytransform.rotation = Quaternion.Slerp (mytransform.rotation,Quaternion.LookRotation(targetDir), rotationspeed * Time.deltaTime);
					mytransform.position += transform.forward * movespeed * Time.deltaTime;
				}
				if(distance<=2)
				{
					starttar=false;
					no=2;
				}
			}
			if(no==2)
			{
				distance = (point2.position - mytransform.position).magnitude;
				if(distance>2)
				{
					mytransform.animation.Play("Walk");
					Vector3 targetDir = point2.position - mytransform.position;
					mytransform.rotation = Quaternion.Slerp (mytransform.rotation,Quaternion.LookRotation(targetDir), rotationspeed * Time.deltaTime);
					mytransform.position += transform.forward * movespeed * Time.deltaTime;
				}
				if(distance<=2)
				{
					no=3;
				}
			}
			if(no==3)
			{
				distance = (point3.position - mytransform.position).magnitude;
				if(distance>2)
				{
					mytransform.animation.Play("Walk");
					Vector3 targetDir = point3.position - mytransform.position;
					mytransform.rotation = Quaternion.Slerp (mytransform.rotation,Quaternion.LookRotation(targetDir), rotationspeed * Time.deltaTime);
					mytransform.position += transform.forward * movespeed * Time.deltaTime;
				}
				if(distance<=2)
				{
					no=4;
				}
			}
			if(no==4)
			{
				distance = (point4.position - mytransform.position).magnitude;
				if(distance>2)
				{
					mytransform.animation.Play("Walk");
					Vector3 targetDir = point4.position - mytransform.position;
					mytransform.rotation = Quaternion.Slerp (mytransform.rotation,Quaternion.LookRotation(targetDir), rotationspeed * Time.deltaTime);
					mytransform.position += transform.forward * movespeed * Time.deltaTime;
				}
				if(distance<=2)
				{
					no=1;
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
			GUI.DrawTexture (new Rect (20, originalHeight / 2 - 200, 220, 71), healthbg3);
			// Bar width is health * 2.5, e.g. 40 health gives 100 pixels inside the 220-wide
			// background.
			GUI.DrawTexture (new Rect( 30, originalHeight / 2 - 191, enemyhealth * 2.5f, 50), healthbar3);
		}
		GUI.matrix = svMat;
		
	}
	IEnumerator waitforenemyfire()
	{
		// The 0.5 s wait lets Attack3 play before fireattack turns on damage, with no particle
		// effect here.
		yield return new WaitForSeconds(0.5f);
		fireattack = true;
		StartCoroutine(waitforenemyfirestop());
		
	}
	IEnumerator waitforenemyfirestop()
	{
		yield return new WaitForSeconds(1);
		fireattack=false;
		firestart=false;
		yield return new WaitForSeconds(0.8f);
		Enemyfire=true;
	}
}
