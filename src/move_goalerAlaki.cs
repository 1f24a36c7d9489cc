/*
 * Drives a goalkeeper. Update watches the ball and the flags from ray and akhare_harkat, while
 * coroutines sway the keeper along z between left_point and right_point and play side clips before
 * the shot. When the ball comes within 4 units in x after end_timAnimShoot, the sway is halted;
 * within 2 units the idle clip plays. animation_goaler and move_z hold the dive choice and the
 * move toward z_end.
 */
using UnityEngine;
using System.Collections;

public class move_goalerAlaki : MonoBehaviour
{	
	public akhare_harkat akhare_harkat_Script;
	private ray Ray_goaler;
	Transform Player;
	Transform Ball;
	public GameObject Hight_shirjeGOALER;
	public Animator anim;
	
    bool animation_boro_right2=true,animation_boro_left2=true;
	
	bool animation_boro_right,animation_boro_left;
	public GameObject left_point;
	public GameObject right_point;
	bool harkat_ghableSHOOT=true,ejaze_harkat_ghableSHOOT=true;
	
	
	public float speed_LeftRight_goalerMotion=0.2f;
	
	public float speed_of_goalerMotion=0.4f;
	
	
	public bool ejaze_movez_bad_az_shoot=true,ejaze_animation_bad_az_shoot=true;
	bool ejaze_shirjeGoaler=false;
	bool ejaze_move_befor_shoot=true;
	
		void Start () {
			
		  
			
			Ray_goaler=GameObject.FindGameObjectWithTag("MainCamera").GetComponent<ray>();
			
			Player=GameObject.FindGameObjectWithTag("mplayer").transform;
		
			
			Ball=GameObject.FindGameObjectWithTag("Ball").transform;
			
			// Needs akhare_harkat_Script set in the Inspector; this call only fetches the same
			// component from its object.
			akhare_harkat_Script=akhare_harkat_Script.GetComponent<akhare_harkat>();
			
		
		  
			
			anim=GetComponent<Animator>();
		  
		}
	
		void Update () {
		// Clearing ejaze_harkat_ghableSHOOT, which nothing in this class sets back, ends any
		// running sway loop on its next check and stops later ones from moving.
		if(Mathf.Abs(transform.position.x-Ball.position.x)<=4 &&Ray_goaler.end_timAnimShoot)
		{
			
			
			ejaze_shirjeGoaler=true;
			
			harkat_ghableSHOOT=false;
			
			ejaze_harkat_ghableSHOOT=false;
			
			animation_boro_right=false;animation_boro_left=false;
		
		}
		if(Mathf.Abs(transform.position.x-Ball.position.x)<=2 &&Ray_goaler.end_timAnimShoot)
		{
			
			
			// Play with normalized time 1 starts the clip at its end, on every frame the ball
			// stays this close.
			anim.Play("goalkeeper_idle",-1,1);
		
		}
		
		
	
		if(akhare_harkat_Script.r_player_akhareHarkat )
		{
			
			
			
			// Both coroutines are started again on every frame while the flag holds; the flags
			// inside them keep the extra instances from acting.
			StartCoroutine  ("move_befor_shoot");
			StartCoroutine  ("animation_befor_shoot");
			

		}
		}
		
		
		
		
		
		IEnumerator  animation_befor_shoot() 
		{
		// animation_boro_right2 and its left twin block a repeat of the same side clip for 3
		// seconds.
		if(animation_boro_right &&animation_boro_right2)
		{
			
			animation_boro_right2=false;
			
			print("rrrrrr");
			
		
			
			anim.Play("inplace_goaler_right",-1,1);
			
			yield return new WaitForSeconds(3f);
			
			animation_boro_right2=true;
			
			yield return null;
		
		
		}
		else if(animation_boro_left && animation_boro_left2)
		{
			
			
			
			animation_boro_left2=false;
			
			print("LLLLLLLLLL");
			
			anim.Play("inplace_goale_left",-1,1);
			
			yield return new WaitForSeconds(3f);
			
			animation_boro_left2=true;
			
			yield return null;
		
		
		}
		

		yield return null;
		
		
		}
		
		
		
		IEnumerator  move_befor_shoot() 
		{
		
		
		// Many instances wait here at once; the first to find harkat_ghableSHOOT true claims the
		// move by clearing it, and the others skip.
		yield return new WaitForSeconds(1.5f);
		
		if(harkat_ghableSHOOT)
		{
		// At or below right_point's z the keeper moves up in z toward it, otherwise down toward
		// left_point, so turns alternate into a sway; at 0.2 units per second a 1 unit gap takes 5
		// seconds.
		if(transform.position.z <= right_point.transform.position.z)
		{
			harkat_ghableSHOOT=false;
			
			while(transform.position.z <= right_point.transform.position.z && ejaze_harkat_ghableSHOOT)
			{
			transform.position-=new Vector3( (0),(0),(-speed_LeftRight_goalerMotion))*Time.deltaTime;
			
			animation_boro_right=true;animation_boro_left=false;
			yield return null;
			}
			
			harkat_ghableSHOOT=true;
			
			
			
		}
		else if(transform.position.z > right_point.transform.position.z)
		{
			harkat_ghableSHOOT=false;
			
			while(transform.position.z >= left_point.transform.position.z && ejaze_harkat_ghableSHOOT)
			{
			transform.position-=new Vector3( (0),(0),( speed_LeftRight_goalerMotion))*Time.deltaTime;
			
			animation_boro_right=false;animation_boro_left=true;
			yield return null;
			}
			
			harkat_ghableSHOOT=true;
			
			
			
		}
		}
		
		
		}
		
		
		
		
		
		IEnumerator  animation_goaler() 
		{
		
		if(ejaze_animation_bad_az_shoot)
		{
			print("animation_bad az shoot");
			ejaze_animation_bad_az_shoot=false;
			
			
		
		// The keeper's z against the shot's z_end picks the side, and the height marker against
		// y_end picks the low or high dive, four clips in all.
		if(transform.position.z<Ray_goaler.z_end && Hight_shirjeGOALER.transform.position.y>=  Ray_goaler.y_end)
		{
			
			
				
			anim.Play("inplace_goaler_left_down",-1,1);
			
			
			
			ejaze_shirjeGoaler=false;
			
			 print("Ray_goaler.y_end"+Ray_goaler.y_end);	
			
			
			
			
			yield return null;
		}
		else if(transform.position.z>=Ray_goaler.z_end && Hight_shirjeGOALER.transform.position.y >=  Ray_goaler.y_end)
		{
			
			
			
			
			anim.Play("inplace_goaler_downRight 1",-1,1);
						
			ejaze_shirjeGoaler=false;
			
			 print("Ray_goaler.y_end"+Ray_goaler.y_end);	
			
			
			yield return null;
		}
		else if(transform.position.z<Ray_goaler.z_end && Hight_shirjeGOALER.transform.position.y < Ray_goaler.y_end)
		{
			
			
			
			
			anim.Play("inplace_goaler_shirje_UPleft",-1,1);
			
			
			ejaze_shirjeGoaler=false;
			
			
			print("Ray_goaler.y_end"+Ray_goaler.y_end);	
			
			yield return null;
		}
		else if(transform.position.z>=Ray_goaler.z_end && Hight_shirjeGOALER.transform.position.y < Ray_goaler.y_end)
		{
			
			
			
			
			anim.Play("inplace_goaler_up_Right",-1,1);
			
			
			ejaze_shirjeGoaler=false;
			
			
			print("Ray_goaler.y_end"+Ray_goaler.y_end);	
			
			yield return null;
		}
		
		
		}
		
		
		}
			
			
	IEnumerator  move_z() 
		{

		// The public ejaze_movez_bad_az_shoot lets this run once until something sets it back.
		if(ejaze_movez_bad_az_shoot)
		{
			ejaze_movez_bad_az_shoot=false;
			
			print("move_bad az shoot");
		
		harkat_ghableSHOOT=false;
			

			if(transform.position.z<Ray_goaler.z_end)
			{
				// Moves toward z_end but stops at right_point or left_point, whichever bounds that
				// side.
				while(transform.position.z<Ray_goaler.z_end && transform.position.z<=right_point.transform.position.z)
				{
				transform.position-=new Vector3( (0),(0),(- speed_of_goalerMotion))*Time.deltaTime;
				
				
			
				
				yield return null;
				}
				
				harkat_ghableSHOOT=false;
				
				
			}
			else if(transform.position.z>=Ray_goaler.z_end)
			{
				while(transform.position.z>Ray_goaler.z_end  && transform.position.z>=left_point.transform.position.z)
				{
				transform.position-=new Vector3((0),( 0),( speed_of_goalerMotion))*Time.deltaTime;
				
				
				
				yield return null;
				}
				
				harkat_ghableSHOOT=false;
				
				
			}
			
		}
		
		}
			
			
			
			
			
}
