/*
 * Makes the object bounce while enabled: Update starts a drop-and-rise path (dy) and a squash of
 * the y scale (dsy) together, and starts both again only after each has set its flag back.
 */
using UnityEngine;
using System.Collections;

public class balaPaiinParidan : MonoBehaviour {
private Vector2 Start_scale;
	public float y_rang=3f;
	public float dy_speed=80f;
	public float dyS_speed=5f;
	bool ejazedy=true,ejazedsy=true;
	
	float Ystart;
	// Use this for initialization
	void Start () {
	
		Ystart=transform.position.y;
		
		Start_scale=transform.localScale;
		
	}
	
	
	
	
	
	IEnumerator dy () {
		// With y_rang 3 and dy_speed 80, the path drops 3 units at 240 per second, rises to 9
		// above Ystart at 80, then falls back to Ystart.
		while(Ystart-transform.position.y<y_rang){
		transform.position-=new Vector3 (0,(3*dy_speed ),0f)*Time.deltaTime;
		yield return null;
		}
		
		
		
		while(transform.position.y-Ystart<3*y_rang)
		{
		
		transform.position-=new Vector3 (0,(-dy_speed),0f)*Time.deltaTime;
		
		yield return null;
		
		}
		
		while(transform.position.y-Ystart>0)
		{
		
		transform.position-=new Vector3 (0,(dy_speed),0f)*Time.deltaTime;
		
		yield return null;
		
		}
		
		
		
		// Delays the next bounce by 1.3 seconds.
		yield return new WaitForSeconds(1.3f);
		ejazedy=true;
		}
	
	IEnumerator dsy () {
		
		
		Vector2 scale;
		float scale_x=Start_scale.x;
		float scale_y=Start_scale.y;
		
		
		
		
		// With start y scale 1 and dyS_speed 5, the scale shrinks at 15 per second to under 0.85,
		// then grows back at 5 per second; assigning a Vector2 sets scale z to 0.
		while(transform.localScale.y >=0.85*Start_scale.y){		
		scale_y-=3*dyS_speed*Time.deltaTime;
		
		scale=new Vector2(Start_scale.x,scale_y);
		
		transform.localScale=scale;
		
		yield return null;
		}
		
		
		while(transform.localScale.y <Start_scale.y){		
		scale_y-=-(dyS_speed)*Time.deltaTime;
		
		scale=new Vector2(Start_scale.x, scale_y);
		
		transform.localScale=scale;
		
		yield return null;
		}
		
	
		
		ejazedsy=true;
	
	}
	
	
	void Update () {
		
		if(ejazedy && ejazedsy)
		{
		ejazedy=false;
		ejazedsy=false;
		StartCoroutine("dy");
		
		StartCoroutine("dsy");
		}
	
	}
	
	// Deactivating the object stops dy and dsy before they set their flags back, so the bounce
	// would never start again; the flags, the height and the scale are restored here.
	void OnDisable () {
		if(!ejazedy || !ejazedsy)
		{
		StopCoroutine("dy");
		StopCoroutine("dsy");
		ejazedy=true;
		ejazedsy=true;
		transform.position=new Vector3(transform.position.x,Ystart,transform.position.z);
		transform.localScale=Start_scale;
		}
	}
}
