/*
 * Runs the shot on the ball rigidbody Start_point. In solo play, while the last-move phase is on
 * and the mouse is held, each frame casts a ray from the camera through the pointer, stores the
 * hit and its z, and counts samples in a. Release after a hit on a Finish collider builds a cubic
 * Bézier path to the last hit, moves the ball along it in 16 steps, and records the path in
 * Total_script.shootHaa. In enemy play that path is read back instead. Afterwards physics takes
 * the ball, and the goal result sets flags and sounds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic; 
using System.Collections;
using System.Collections.Generic;

public class ray : MonoBehaviour {
	total_script Total_script;
	public float timeOfShoot;
	public float startTouch_time;
	public Rigidbody Start_point;
	public bool ejaze_animation_shootHA;
	/// <summary>
	/// Holds the z of each ray hit during the drag, stored at index a before a is incremented. The
	/// shot later reads entries a/3 and 2a/3 as the middle z control points.
	/// </summary>
	private float[] zha = new float[2000];
	public int a;


	private Transform Player;
	public GameObject TureDarvazeColider;
	public bool hazfColiderGoaler;
	public GameObject Goaler_colider;
	public GameObject khate_darvaze_colider;
	public Vector3 direction_after_shoot;

	private bool hale_dadsh_BstartRAFT_final;
	public float y_start;
	public float y_end;
	public float x_start;
	public float x_end;
	public float z_start;
	public float z_end;
	public Vector3 Start_point0;
	public Material line_Matrial;
	public bool shoot_mojaz;
	bool measureStartTimeTouch = true;

	public bool ejaze_input_touch = true;
	public float sorate_shoot=0.02f;
	public bool edame_shoot; 
	public bool gereftene_ball;
	public barkhordBallGoaler barkhordBallGoaler_Script;
	public GameObject sound_barkhord_goaler ;
	public GameObject sound_birunZadan ;

	public GameObject SoundZarbe ;
	public GameObject SoundShootToop ;
	public acrobatSH_transform acrobatSH_transform_Script;
	public bargardoon_transform bargardoon_transform_Script;
	public GameObject ball_final_bargardoon; 
	public GameObject ball_final_acrobot; 
	public shoot_player shoot_player_Script;
	public colider_tuye_darvaze colider_tuye_darvaze_Script;
	public akhare_harkat akhare_harkat_Script;
	public bool goal_nashod_haji;
	public bool end_timAnimShoot;
	public GameObject coliderTdarvaze;
	void Start()
	{
		Total_script = GameObject.FindGameObjectWithTag ("Total").GetComponent<total_script> ();



		Total_script.etmame_time_shoot=false;
		Total_script.R_AkharHarkat=false;			


		barkhordBallGoaler_Script = barkhordBallGoaler_Script.GetComponent<barkhordBallGoaler> ();
		sound_barkhord_goaler.SetActive (false);
		sound_birunZadan.SetActive (false);


		//shoot player
		acrobatSH_transform_Script = acrobatSH_transform_Script.GetComponent<acrobatSH_transform> ();
		bargardoon_transform_Script = bargardoon_transform_Script.GetComponent<bargardoon_transform> ();
		shoot_player_Script = shoot_player_Script.GetComponent<shoot_player> ();
		colider_tuye_darvaze_Script = colider_tuye_darvaze_Script.GetComponent<colider_tuye_darvaze> ();
		coliderTdarvaze.SetActive (false);
		akhare_harkat_Script = akhare_harkat_Script.GetComponent<akhare_harkat>();

		hazfColiderGoaler = false;
			Player = GameObject.FindGameObjectWithTag ("mplayer").transform;
			zha [0] = 1f;

		// Kept kinematic so only this script moves the ball until the flight ends and physics
		// takes over.
		Start_point.isKinematic = true;

		Goaler_colider.SetActive (false);

		khate_darvaze_colider.SetActive (true);

		SoundZarbe .SetActive(false);

		Total_script.barkhordToopBAgoaler = false;
		Total_script.birunZadaneToop = false;

	}
	void Update ()
	{
		if(akhare_harkat_Script.r_player_akhareHarkat==true){
			Total_script.R_AkharHarkat = true;

			if (Total_script.playWithEnemy==false) {
				x_start=Start_point.transform.position.x;
				y_start=Start_point.transform.position.y;
				z_start=Start_point.transform.position.z;
			}else if(Total_script.playWithEnemy==true) {

				// Replay uses the recorded layout of shootHaa: index 0 is the drag time, 1 to 4
				// the x control points, 5 to 8 the y, 9 to 12 the z, and 13 the goal result.
				x_start=Total_script.shootHaa[1];
				y_start=Total_script.shootHaa[5];
				z_start=Total_script.shootHaa[9];

				x_end=Total_script.shootHaa[4];
				y_end=Total_script.shootHaa[8];
				z_end=Total_script.shootHaa[12];

			}



				if(measureStartTimeTouch==true)	{					
					measureStartTimeTouch=false;
					startTouch_time = Time.time;					
				}

				coliderTdarvaze.SetActive(true);
				// Both coroutines are started again every frame of this phase, so the sampling in
				// shoot runs once per frame. Instances paused in the release delay do not fly
				// twice, because the first one to reach the flight clears shoot_mojaz.
				StartCoroutine ("shoot");

				StartCoroutine ("barkhordWithGoaler");


		}

		if (Total_script.etmame_time_shoot==true) {

			// When shot time runs out, input and further flight are shut off and the attempt
			// counts as not a goal.
			ejaze_input_touch=false;
			shoot_mojaz=false;
			edame_shoot=false;

			goal_nashod_haji = true;

		}


	}
	IEnumerator barkhordWithGoaler (){


		if (barkhordBallGoaler_Script.barkhord_be_goaler == true) {											
			gereftene_ball=true;
			yield return null;
		}		

	}

	IEnumerator shoot()
	{

		if (Total_script.playWithEnemy == false) {


			if (Input.GetMouseButton (0) && akhare_harkat_Script.r_player_akhareHarkat == true && ejaze_input_touch==true ) {

				Start_point.useGravity = false;

				shoot_mojaz = false;

					Vector3 mousePos = Input.mousePosition;
					// Setting z to 1 places the world point one unit in front of the camera, which
					// gives the ray a direction.
					mousePos.z = 1;

					Vector3 touchPointInWorld = Camera.main.ScreenToWorldPoint (mousePos);
					// The divisor is a power of 0, which is 1, so diff is simply camera minus
					// pointer, and -diff points from the camera through the pointer.
					Vector3 diff = (Camera.main.transform.position - touchPointInWorld)/ Mathf.Pow ( Mathf.Pow (Camera.main.transform.position.x - touchPointInWorld.x, 2) +   Mathf.Pow (Camera.main.transform.position.y - touchPointInWorld.y, 2) +   Mathf.Pow (Camera.main.transform.position.z - touchPointInWorld.z, 2),0);
					RaycastHit ray_hit_in_world;
					if (Physics.Raycast (Camera.main.transform.position, -diff, out ray_hit_in_world)) {

					zha[a]	= ray_hit_in_world.point.z;
					//
					x_end = ray_hit_in_world.point.x;
					y_end = ray_hit_in_world.point.y;
					z_end = ray_hit_in_world.point.z;
					//

					a++;
					// Only a hit on a "Finish" collider makes the shot valid; a drag ending
					// anywhere else never fires. A frame where the ray hits nothing is not
					// sampled.
					if (	ray_hit_in_world.collider.CompareTag("Finish") ) {


						shoot_mojaz = true;
						// This is rewritten on every Finish hit, so it ends as the time from the
						// phase start to the last valid sample; enemy play waits this long before
						// firing.
						timeOfShoot = Time.time -startTouch_time;


					}
					}

				}

			if (shoot_mojaz == true && Input.GetMouseButton (0) == false) {
				ejaze_input_touch=false;
				Total_script.timer_off_shavad = true;
				ejaze_animation_shootHA=true;
				// The release pause lets the kick animation play: 0.5 s for a plain shot, and 1.15
				// s for the two special shots, whose ball is hidden meanwhile.
				if (shoot_player_Script.shoot_sade_bezan==true){
					
					yield return new WaitForSeconds (0.5f);
					end_timAnimShoot =true;
					SoundShootToop.SetActive(true);
				}
				else if (shoot_player_Script.shoot_bargardoon_bezan==true){
					Start_point.gameObject.SetActive (false);
					yield return new WaitForSeconds(1.15f);
					end_timAnimShoot =true;
					SoundShootToop.SetActive(true);
				}
				else if (shoot_player_Script.shoot_acrobat_bezan ==true){
					Start_point.gameObject.SetActive (false);
					yield return new WaitForSeconds(1.15f);
					end_timAnimShoot =true;
					SoundShootToop.SetActive(true);
				}
			}
			if (shoot_mojaz == true && Input.GetMouseButton (0) == false && end_timAnimShoot ==true) {

				SoundZarbe.SetActive(true);

				print ("SoundZarbe.SetActive (true);");
				Goaler_colider.SetActive (true);
				khate_darvaze_colider.SetActive (false);
				shoot_mojaz = false;
				print ("a=" + a);


				// Integer division picks the samples one third and two thirds into the drag. With
				// a = 30, g = 10, so z2 = zha[10] and z3 = zha[20]. The x and y points split the
				// straight line evenly (x from 0 to 3 gives 0, 1, 2, 3), so only z bends with the
				// drag.
				int g=Mathf.FloorToInt(a/3);
				float x1=x_start; 
				float x2=(x_end-x_start)/3+x_start;
				float x3=2*(x_end-x_start)/3+x_start;
				float x4=x_end;

				float y1=y_start; 
				float y2=(y_end-y_start)/3+y_start;
				float y3=2*(y_end-y_start)/3+y_start;
				float y4=y_end;


				float z1=z_start; 
				float z2=zha[g];
				float z3=zha[2*g];

				float z4=z_end;


				if (Total_script.playWithEnemy==false) {

					// Recorded only in solo play, so an enemy turn can replay this exact shot.
					Total_script.shootHaa [0]=timeOfShoot;

					Total_script.shootHaa [1]=x1;
					Total_script.shootHaa [2]=x2;
					Total_script.shootHaa [3]=x3;
					Total_script.shootHaa [4]=x4;

					Total_script.shootHaa [5]=y1;
					Total_script.shootHaa [6]=y2;
					Total_script.shootHaa [7]=y3;
					Total_script.shootHaa [8]=y4;

					Total_script.shootHaa [9]=z1;
					Total_script.shootHaa [10]=z2;
					Total_script.shootHaa [11]=z3;
					Total_script.shootHaa [12]=z4;



				}

				// t runs from 0 to 15, and tt = t/15 spans 0 to 1 on a cubic Bézier; at tt = 0.5
				// the four control points are weighted 1/8, 3/8, 3/8 and 1/8. The loop stops early
				// once the keeper has the ball.
				for (float t = 0; t < 16 && gereftene_ball ==false; t++) {
					Start_point0 =	 (Start_point.transform.position);

					float tt = t / (16f-1f);
					float ttt = 1 - tt;
					float tt2 = tt * tt;
					float ttt2 = ttt * ttt;
					float ttt3 = ttt2 * ttt;
					float tt3 = tt2 * tt;

					Vector3 Position_Start_Finish =	
						new Vector3 (ttt3 * x1 + 3f * ttt2 * tt * x2 + 3f * ttt * tt2 * x3 + tt3 * x4,
							ttt3 * y1 + 3f * ttt2 * tt * y2 + 3f * ttt * tt2 * y3 + tt3 * y4,
							ttt3 * z1 + 3f * ttt2 * tt * z2 + 3f * ttt * tt2 * z3 + tt3 * z4);


					Vector3 PointShoot_hat = Position_Start_Finish - Start_point0;

					direction_after_shoot = PointShoot_hat;
					Start_point.transform.Translate (PointShoot_hat.normalized * 0.0022f * Time.deltaTime, Space.World);

					// Each step waits sorate_shoot, so at 0.02 s the 16 steps take about a third
					// of a second; the small Translate is then overridden by snapping to the curve
					// point.
					yield return new WaitForSeconds(sorate_shoot);



					Start_point.transform.position = Position_Start_Finish;
					// edame_shoot hands the ball to physics after the last step, or when the
					// keeper caught it during a step's wait.
					if (t == (16 - 1f) || gereftene_ball) {						
						edame_shoot = true;
					}



				}



			}
		} else if (Total_script.playWithEnemy == true) {		


			if (akhare_harkat_Script.r_player_akhareHarkat == true &&ejaze_input_touch==true ) {
				ejaze_input_touch=false;

					Start_point.useGravity = false;

					shoot_mojaz = false;
					// Waits the recorded drag time so the replayed shot fires after the same
					// delay.
					yield return new WaitForSeconds (Total_script.shootHaa [0]);
					shoot_mojaz = true;
					ejaze_animation_shootHA=true;

			}

			// The replayed path starts only after one of the shot kinds reports its ball reached
			// the final marker, or a plain shot is chosen.
			if (acrobatSH_transform_Script.bStart_beAcrobatFINAL_raft == true || bargardoon_transform_Script.bStart_beBargardoonFINAL_raft == true || shoot_player_Script.shoot_sade_bezan==true) {
				hale_dadsh_BstartRAFT_final = true;
			}


			if (shoot_mojaz == true && hale_dadsh_BstartRAFT_final == true ) {
				SoundZarbe.SetActive (true);
				Goaler_colider.SetActive (true);

				// The goal-line collider follows the recorded result: it stays for a recorded miss
				// (0) and is removed for a recorded goal (1).
				if(Total_script.shootHaa[13]==0f){
					khate_darvaze_colider.SetActive (true);
				}else if(Total_script.shootHaa[13]==1f){
					khate_darvaze_colider.SetActive (false);
				}

				shoot_mojaz = false;


			float x1 = Total_script.shootHaa [1];
				float x2 = Total_script.shootHaa [2];
				float x3 = Total_script.shootHaa [3];
				float x4 = Total_script.shootHaa [4];

				float y1 = Total_script.shootHaa [5];
				float y2 = Total_script.shootHaa [6];
				float y3 = Total_script.shootHaa [7];
				float y4 = Total_script.shootHaa [8];


				float z1 = Total_script.shootHaa [9];
				float z2 = Total_script.shootHaa [10];
				float z3 = Total_script.shootHaa [11];
				float z4 = Total_script.shootHaa [12];




				for (float t = 0; t < 16 &&gereftene_ball==false; t++) {
					Start_point0 =	 (Start_point.transform.position);

					float tt = t / (16f-1f);
					float ttt = 1 - tt;
					float tt2 = tt * tt;
					float ttt2 = ttt * ttt;
					float ttt3 = ttt2 * ttt;
					float tt3 = tt2 * tt;

					Vector3 Position_Start_Finish =	
						new Vector3 (ttt3 * x1 + 3f * ttt2 * tt * x2 + 3f * ttt * tt2 * x3 + tt3 * x4,
							ttt3 * y1 + 3f * ttt2 * tt * y2 + 3f * ttt * tt2 * y3 + tt3 * y4,
							ttt3 * z1 + 3f * ttt2 * tt * z2 + 3f * ttt * tt2 * z3 + tt3 * z4);


					Vector3 PointShoot_hat = Position_Start_Finish - Start_point0;

					direction_after_shoot = PointShoot_hat;
					Start_point.transform.Translate (PointShoot_hat.normalized * 0.0022f * Time.deltaTime, Space.World);

					yield return new WaitForSeconds(sorate_shoot);



					Start_point.transform.position = Position_Start_Finish;
					if (t == (16 - 1f) || gereftene_ball) {						
						edame_shoot = true;
					}



				}

			}



		}

		if (edame_shoot == true) {
			edame_shoot=false;
			Start_point.useGravity = true;
			Start_point.isKinematic = false;
			// Sets velocity along this object's forward at 100 × fixedDeltaTime, which is 2 units
			// per second at a 0.02 s fixed step.
			Start_point.velocity = transform.TransformDirection (Vector3.forward * 100 * Time.fixedDeltaTime);

			// goal_shodan is read only after 1.2 s of free flight.
			yield return new WaitForSeconds (1.2f);


			if (colider_tuye_darvaze_Script.goal_shodan == false) {				
				goal_nashod_haji = true;
				print ("goal_nashod_haji  :(");
				if(barkhordBallGoaler_Script.barkhord_be_goaler==true)
				{
					Total_script.barkhordToopBAgoaler = true;
					sound_barkhord_goaler.SetActive (true);
				}else{
					Total_script.birunZadaneToop = true;
					sound_birunZadan.SetActive (true);
				}


			}


			if (colider_tuye_darvaze_Script.goal_shodan ==true ||goal_nashod_haji ==true ) {
				hazfColiderGoaler = true;
				hazfColiderGoaler = true;
			}



			if (Total_script.playWithEnemy == false) {

				if (colider_tuye_darvaze_Script.goal_shodan == false) {

					// Solo play records the outcome at index 13 for the replay's goal-line
					// collider.
					Total_script.shootHaa [13] = 0f;
					

				} else if (colider_tuye_darvaze_Script.goal_shodan == true) {
					Total_script.shootHaa [13] = 1f;
				}
			}


			if (goal_nashod_haji) {
				
				// A failed shot is reported to the shared state 6 s later.
				yield return new WaitForSeconds (6f);
				Total_script.this_goal_nashodan = true;
			}

		}



	}

}
