/*
 * Moves the object in a straight line to endMotion and back to where it stood at Start, over and
 * over, from a single coroutine that restarts itself. Each leg picks a case by comparing
 * positions: a different y gives a slanted or vertical path with vertical speed yspeed, and an
 * equal y gives a horizontal path at a third of yspeed.
 */
using UnityEngine;
using System.Collections;

public class moveABAB : MonoBehaviour {
	public float yspeed=300f;
	
	public GameObject endMotion;
	
	bool ejze=true;
	
	private Vector3 Start_position;
	// Use this for initialization
	void Start () {
	
		// Recorded once, so later changes to the object's position do not move the return point.
		Start_position=gameObject.transform.position;
		
		
	StartCoroutine("move_toEnd");
	
	}
	
	IEnumerator move_toEnd() 
		{
		
		
		
		
		//1.motion ta badestin morede nazar
		
	if(transform.position.y<endMotion.transform.position.y)
	{
		
		
	if(transform.position.x<endMotion.transform.position.x)
	{
		
		while (transform.position.x<endMotion.transform.position.x)
		{
		// x moves by yspeed times the x gap over the y gap, so both gaps close together. From
		// (0,0) to (300,100) at yspeed 300, x moves 900 and y 300 per second, and both arrive
		// after a third of a second. The loop stops once x reaches or passes the target.
		transform.position-=new Vector3((yspeed*( (transform.position.x-endMotion.transform.position.x) / (endMotion.transform.position.y- transform.position.y))),( -yspeed) ,(0))*Time.deltaTime;
		
		
		yield return null;
		}
		
	}
	else if(transform.position.x>endMotion.transform.position.x)
	{
		
		
		while (transform.position.x>endMotion.transform.position.x)
		{
		transform.position-=new Vector3((yspeed*( (transform.position.x-endMotion.transform.position.x) / (endMotion.transform.position.y- transform.position.y))),( -yspeed) ,(0))*Time.deltaTime;
		
		
		yield return null;
		}
		
	}
	else
	{
		// Same x: move straight up until y reaches the target.
		while (transform.position.y<endMotion.transform.position.y)
		{
		transform.position-=new Vector3(0,( -yspeed) ,(0))*Time.deltaTime;
		yield return null;
		}
	}
	}
	else if(transform.position.y==endMotion.transform.position.y)
	{
		
		
	if(transform.position.x<endMotion.transform.position.x)
	{
		
		while (transform.position.x<endMotion.transform.position.x)
		{
		// Equal y: slide sideways at yspeed/3, 100 per second by default.
		transform.position-=new Vector3(-(yspeed/3),0 ,(0))*Time.deltaTime;
		
		
		yield return null;
		}
	}
	else if(transform.position.x>endMotion.transform.position.x)
	{
		
		
		while (transform.position.x>endMotion.transform.position.x)
		{
		transform.position-=new Vector3((yspeed/3),0 ,(0))*Time.deltaTime;
		
		
		yield return null;
		}
	}
		
	}
	else if(transform.position.y>endMotion.transform.position.y)
	{
		
		
	if(transform.position.x<endMotion.transform.position.x)
	{
		
		while (transform.position.x<endMotion.transform.position.x)
		{
		// Above the target the signs flip, so y falls at yspeed and x still closes in proportion.
		transform.position-=new Vector3((-yspeed*( (transform.position.x-endMotion.transform.position.x) / (endMotion.transform.position.y- transform.position.y))),( yspeed) ,(0))*Time.deltaTime;
		
		
		yield return null;
		}
	}
	else if(transform.position.x>endMotion.transform.position.x)
	{
		
		
		while (transform.position.x>endMotion.transform.position.x)
		{
		transform.position-=new Vector3((-yspeed*( (transform.position.x-endMotion.transform.position.x) / (endMotion.transform.position.y- transform.position.y))),( yspeed) ,(0))*Time.deltaTime;
		
		
		yield return null;
		}
	}
	else
	{
		while (transform.position.y>endMotion.transform.position.y)
		{
		transform.position-=new Vector3(0,( yspeed) ,(0))*Time.deltaTime;
		yield return null;
		}
	}
	}
	
	
	//2.start gashtan
	if(transform.position.y<Start_position.y)
	{
		
		
	if(transform.position.x<Start_position.x)
	{
		
		while (transform.position.x<Start_position.x)
		{
		transform.position-=new Vector3((yspeed*( (transform.position.x-Start_position.x) / (Start_position.y- transform.position.y))),( -yspeed) ,(0))*Time.deltaTime;
		
		
		yield return null;
		}
	}
	else if(transform.position.x>Start_position.x)
	{
		
		
		while (transform.position.x>Start_position.x)
		{
		transform.position-=new Vector3((yspeed*( (transform.position.x-Start_position.x) / (Start_position.y- transform.position.y))),( -yspeed) ,(0))*Time.deltaTime;
		
		
		yield return null;
		}
		
	}
	else
	{
		while (transform.position.y<Start_position.y)
		{
		transform.position-=new Vector3(0,( -yspeed) ,(0))*Time.deltaTime;
		yield return null;
		}
	}
	}
	else if(transform.position.y==Start_position.y)
	{
		
		
	if(transform.position.x<Start_position.x)
	{
		
		while (transform.position.x<Start_position.x)
		{
		transform.position-=new Vector3(-(yspeed/3),0 ,(0))*Time.deltaTime;
		
		
		yield return null;
		}
	}
	else if(transform.position.x>Start_position.x)
	{
		
		
		while (transform.position.x>Start_position.x)
		{
		transform.position-=new Vector3((yspeed/3),0 ,(0))*Time.deltaTime;
		
		
		yield return null;
		}
	}
		
	}
	else if(transform.position.y>Start_position.y)
	{
		
		
	if(transform.position.x<Start_position.x)
	{
		
		while (transform.position.x<Start_position.x)
		{
		transform.position-=new Vector3((-yspeed*( (transform.position.x-Start_position.x) / (Start_position.y- transform.position.y))),( yspeed) ,(0))*Time.deltaTime;
		
		
		yield return null;
		}
	}
	else if(transform.position.x>Start_position.x)
	{
		
		
		while (transform.position.x>Start_position.x)
		{
		transform.position-=new Vector3((-yspeed*( (transform.position.x-Start_position.x) / (Start_position.y- transform.position.y))),( yspeed) ,(0))*Time.deltaTime;
		
		
		yield return null;
		}
	}
	else
	{
		while (transform.position.y>Start_position.y)
		{
		transform.position-=new Vector3(0,( yspeed) ,(0))*Time.deltaTime;
		yield return null;
		}
	}
	}
	
	
		// One frame passes before the next round begins; the new coroutine starts while this one
		// ends, so only one runs at a time.
		yield return null;
		StartCoroutine("move_toEnd");
		
		
		
		}
		
}
