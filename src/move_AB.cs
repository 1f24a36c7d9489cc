/*
 * Carries the object once in a straight line to endMotion, using the same three cases as moveABAB,
 * then disables this component.
 */
using UnityEngine;
using System.Collections;

public class move_AB : MonoBehaviour {
	public float yspeed=300f;
	
	public GameObject endMotion;
	
	bool ejze=true;
	
	private Vector3 Start_position;
	// Use this for initialization
	void Start () {
	
		Start_position=gameObject.transform.position;
		
		
	StartCoroutine("move_toEnd");
	
	}
	
	/// <summary>
	/// Started only from Start, so enabling the component again later does not start another move,
	/// since Start runs once.
	/// </summary>
	IEnumerator move_toEnd() 
		{
		
		
		
		
		//1.motion ta badestin morede nazar
		
	if(transform.position.y<endMotion.transform.position.y)
	{
		
		
	if(transform.position.x<endMotion.transform.position.x)
	{
		
		while (transform.position.x<endMotion.transform.position.x)
		{
		transform.position-=new Vector3((yspeed*( (transform.position.x-endMotion.transform.position.x) / (endMotion.transform.position.y- transform.position.y))),( -yspeed) ,(0))*Time.deltaTime;
		
		
		yield return null;
		}
		
	}
	else if(transform.position.x>endMotion.transform.position.x)
	{
		
		
		while (transform.position.x>endMotion.transform.position.x)
		{
		// From (0,0) toward (-200,400) at yspeed 300, x falls 150 and y rises 300 per second, so
		// both gaps close after 4/3 seconds.
		transform.position-=new Vector3((yspeed*( (transform.position.x-endMotion.transform.position.x) / (endMotion.transform.position.y- transform.position.y))),( -yspeed) ,(0))*Time.deltaTime;
		
		
		yield return null;
		}
		
	}
	else
	{
		// With no x gap the object only rises.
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
		// Equal y: the slide runs sideways only until x crosses endMotion's x.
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
		// Above and on the same x: fall straight down at yspeed.
		while (transform.position.y>endMotion.transform.position.y)
		{
		transform.position-=new Vector3(0,( yspeed) ,(0))*Time.deltaTime;
		yield return null;
		}
	}
	}
	
	
// Reached after the leg ends, so the object stays at or just past endMotion.
GetComponent<move_AB>().enabled=(false);	
	
		}
		
}
