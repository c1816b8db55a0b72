/*
 * Walks the object to the markers tagged chaos1, chaos2 and chaos3 in turn, then toward the main
 * camera. It plays walk while moving and idle once it is within 35 units of the camera. starttar
 * covers the first leg and number selects each later leg. Each leg turns the object on the
 * horizontal plane, steps it forward and hands over once it is closer than 5 units. The legs are
 * tested in order within one Update, so a handover lets the next leg run in the same frame.
 */
using UnityEngine;

public class chaosdragonlevelselect : MonoBehaviour {
	
	private GameObject starttarget;
	private GameObject target2;
	private GameObject target3;
	private GameObject target4;
	private Transform myTransform;
	private float distance;
	
	
	
	
	/// <summary>
	/// Stage after the first leg: 1 heads for chaos2, 2 for chaos3 and 3 for the camera.
	/// </summary>
	public float  number;
	public float moveSpeed = 3;
	public float rotationSpeed = 3;
	public  bool starttar=true;
	void Start () 
	{
		myTransform = transform;
		starttarget =GameObject.FindGameObjectWithTag("chaos1");
		target2=GameObject.FindGameObjectWithTag("chaos2");
		target3=GameObject.FindGameObjectWithTag("chaos3");
		target4=GameObject.FindGameObjectWithTag("MainCamera");
	}
	void Update () {
		if(starttar==true)
		{
		distance = (starttarget.transform.position - myTransform.position).magnitude;
		if(distance>5)
		{
			animation.Play("walk");
			Vector3 targetDir =starttarget.transform. position - myTransform.position;
			// Zeroing y keeps the object upright when a marker sits higher or lower than it.
			targetDir.y=0;
			// Slerp by rotationSpeed * deltaTime, e.g. 3 * 0.02 = 0.06 of the remaining angle per
			// frame, so the turn slows as it nears the target heading.
			myTransform.rotation = Quaternion.Slerp (myTransform.rotation,Quaternion.LookRotation(targetDir), rotationSpeed * Time.deltaTime);
			myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;
		}
			if(distance<5)
			{
				starttar=false;
				number=1;
			}
		}
		
		if(number==1)
		{
		distance = (target2.transform.position - myTransform.position).magnitude;
		if(distance>5)
		{
			animation.Play("walk");
			Vector3 targetDir =target2.transform. position - myTransform.position;
			targetDir.y=0;
			myTransform.rotation = Quaternion.Slerp (myTransform.rotation,Quaternion.LookRotation(targetDir), rotationSpeed * Time.deltaTime);
			myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;
		}
			if(distance<5)
			{
				number=2;
			}
	  }
		
		if(number==2)
		{
			distance = (target3.transform.position - myTransform.position).magnitude;
			if(distance>5)
			{
				animation.Play("walk");
				Vector3 targetDir =target3.transform. position - myTransform.position;
				targetDir.y=0;
				myTransform.rotation = Quaternion.Slerp (myTransform.rotation,Quaternion.LookRotation(targetDir), rotationSpeed * Time.deltaTime);
				myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;
			}
			if(distance<5)
			{
				number=3;
			}
		}
		if(number==3)
		{
			distance = (target4.transform.position - myTransform.position).magnitude;
			// The final leg stops 35 units short of the camera instead of 5 and then replays idle
			// every frame.
			if(distance>35)
			{
				animation.Play("walk");
				Vector3 targetDir =target4.transform. position - myTransform.position;
				targetDir.y=0;
				myTransform.rotation = Quaternion.Slerp (myTransform.rotation,Quaternion.LookRotation(targetDir), rotationSpeed * Time.deltaTime);
				myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;
			}
			if(distance<35)
			{
				animation.Play("idle");	
			}
		}
		
	}
}
