/*
 * Drives an enemy that patrols four waypoints until the transform in enemy comes within 20 units.
 * It then turns both toward each other and attacks in timed bursts that drain
 * PlayerController.playerhealth. Range, attack state, health and death are static so other scripts
 * can read and change them, which is why Start resets them. Update runs damage, the range check,
 * attack start, death and patrol in that order. The two coroutines time each burst, and OnGUI
 * draws the health bar.
 */
using UnityEngine;
using System.Collections;

public class enemy2controller : MonoBehaviour {
	
	public Transform startpoint;
	public Transform point2;
	public Transform point3;
	public Transform point4;	
	public Transform mytransform;
	public float  movespeed=2;
	private float distance;
	public static float Enemydistance1;
	public Transform enemy;
	public static bool isAttacked;
	private bool dead;
	public static Vector3 enemylookdir;
	public static Vector3 playerlookdire;
	public ParticleSystem enemyfire;
	private Vector3 scale;
	public Texture healthbg2;
	public Texture healthbar2;
	private bool fireattack;
	
	public static bool enemydeath;
	private  bool starttar=true;
	private int no=5;
	private float rotationspeed=2;
	private bool firestart;
	private float originalWidth = 1024f;
	private float originalHeight = 768f;
	public GameObject movejoystick;
	public GameObject sphere;
	private bool Enemyfire=true;
	private bool animstate=true;
	/// <summary>
	/// Full health of 200 also equals the bar width in pixels at the reference resolution.
	/// </summary>
	public static float enemyhealth=200;
	// Use this for initialization
	void Start () {
		animstate=true;
		enemydeath=false;
		Enemyfire=true;
		enemyhealth=200;
		fireattack=false;
		isAttacked=false;
		dead=false;
		no=5;
	}
	
	// Update is called once per frame
	void Update () {
		// Damage is 1 per frame and is not scaled by deltaTime. It uses the previous frame's
		// distance because that is measured below, so a 1 s burst at 60 fps removes about 60.
		if(Enemydistance1<=20 && fireattack && !enemydeath)
		{
			PlayerController.playerhealth=PlayerController.playerhealth-1;
		}
		
		// While the player is dead the distance is not updated and isAttacked stays false, so the
		// enemy returns to its patrol.
		if(!PlayerController.playerDeath)
		{
			Enemydistance1 = (mytransform.position - enemy.position).magnitude;
		if(Enemydistance1<20)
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
		
		
		// Enemyfire blocks a new burst until waitforenemyfirestop sets it again, so one cycle is a
		// 0.5 s wind-up, 1 s of fire and a 0.8 s pause, 2.3 s in all.
		if(isAttacked && !enemydeath && Enemyfire &&Enemydistance1<=20)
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
			// animstate makes the die animation and fire.playerdeath happen once, while the other
			// death flags are set again every frame.
			if(animstate)
			{
			mytransform.animation.Play("die");	
			fire.playerdeath=true;
			animstate = false;	
			}
			enemydeath =true;
			sphere.SetActive(false);
			gui.missioncomplete=true;
		}
		if(!isAttacked && !enemydeath)
		{
			// Waypoint stages 5 to 8 loop back to 5, and each hands over within 2 units. Because
			// the checks run in sequence, the next leg can start in the same frame.
			if(no==5)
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
					no=6;
				}
			}
			if(no==6)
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
					no=7;
				}
			}
			if(no==7)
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
					no=8;
				}
			}
			if(no==8)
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
					no=5;
				}
			}
		}
	}
	void OnGUI()
	{
		// Scales the GUI from a 1024x768 layout, e.g. a 2048x1536 screen gives 2 on both axes. The
		// previous matrix is restored at the end.
		scale.x = Screen.width/originalWidth;
		scale.y = Screen.height/originalHeight;
		scale.z = 1;
		var svMat = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);
		if(gui.resume && !gui.gameover)
		{
			GUI.DrawTexture (new Rect (460, originalHeight / 2 - 350, 220, 71), healthbg2);
			GUI.DrawTexture (new Rect( 470, originalHeight / 2 - 341, enemyhealth, 50), healthbar2);
		}
		GUI.matrix = svMat;
		
	}
	IEnumerator waitforenemyfire()
	{
		// After the 0.5 s wind-up the particles start, and fireattack lets Update apply damage.
		yield return new WaitForSeconds(0.5f);
		enemyfire.Play();
		fireattack = true;
		StartCoroutine(waitforenemyfirestop());
		
	}
	IEnumerator waitforenemyfirestop()
	{
		yield return new WaitForSeconds(1);
		fireattack=false;
		firestart=false;
		enemyfire.Stop();
		yield return new WaitForSeconds(0.8f);
		Enemyfire=true;
	}
}
