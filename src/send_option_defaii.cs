/*
 * Sending_optionDefaii moves the object up one level in the hierarchy, flies it up to game1's
 * height, grows it from zero, sends it in a straight line to endMotion, then hides it and restores
 * its place, scale and parent; ejze blocks a new send until that finishes.
 */
using UnityEngine;
using System.Collections;

public class send_option_defaii : MonoBehaviour {
	public GameObject game1;
    
	
	float speed_scale=6f;
	
	float speed_motion=500f;
	float yspeed=1000f;
	
	
	bool ejze=true;
	
	private Vector3 Start_position;
	
	public GameObject endMotion;
	
	public GameObject parent_avalie;
	
	int Sibling_avalie;
	// Use this for initialization
	void Start () {
	
		Start_position=gameObject.transform.position;
		
		
		Sibling_avalie=transform.GetSiblingIndex();
		
		}
		
	
	
	public void Sending_optionDefaii()
		{
		if(ejze)
		{
			
		ejze=false;
		
		// SetParent keeps the world position, so the object does not jump when it leaves its
		// parent.
		transform.SetParent(transform.parent.parent);

		StartCoroutine("send_optionDefaii");
		
		
		}
		}
	
	IEnumerator send_optionDefaii () {
		
		
		 while(transform.position.y<game1.transform.position.y)
		{
		
		transform.position-=new Vector3 (0,-speed_motion,0f)*Time.deltaTime;
		
		yield return null;
		
		}
		float scale_x=0;
		float scale_y=0;
		
		Vector2 scale;
		
		
		// Scale restarts at 0 and grows 6 per second, so passing 1.3 takes about 0.22 seconds;
		// assigning a Vector2 sets scale z to 0.
		while( transform.localScale.x <=1.3f)
		{		
		scale_x+=speed_scale*Time.deltaTime;
		
		scale_y+=speed_scale*Time.deltaTime;
		
		scale=new Vector2(scale_x,scale_y);
		
		transform.localScale=scale;
		
		yield return null;
		}
		
		
		
		StartCoroutine("move_toEnd");
		
		
		}
		
	IEnumerator move_toEnd() 
		{
		
		
		
		
		//1.motion ta badestin morede nazar
		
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
		transform.position-=new Vector3((yspeed*( (transform.position.x-endMotion.transform.position.x) / (endMotion.transform.position.y- transform.position.y))),( -yspeed) ,(0))*Time.deltaTime;
		
		
		yield return null;
		}
	}
	else
	{
		while (transform.position.y<endMotion.transform.position.y)
		{
		transform.position-=new Vector3(0,( -yspeed) ,(0))*Time.deltaTime;
		yield return null;
		}
	}
	
	
	
	
	// The resets below still run in this same step, since no yield follows.
	gameObject.SetActive(false);
	
	
	gameObject.transform.position=Start_position;
	
	transform.localScale=new Vector2(1f,1f);
	
	transform.parent=parent_avalie.transform;
	
	// Restoring the sibling index returns it to its old order under the old parent.
	transform.SetSiblingIndex(Sibling_avalie);
	
	ejze=true;
	
	
	   
		
		}
}
