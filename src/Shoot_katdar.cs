/*
 * Runs one shot sequence, polled each frame by Update from flags on akhare_harkat, total_script
 * and the Shoot and ShootAI singletons, and started as coroutines by string name. When the
 * movement ends and no enemy is in play, it swaps the old camera for the katdar cameras, enables
 * touch, times the touch and delays the shot sound by shot type. When the ball comes within 0.5
 * units of khate_darvaze on z, or a shot is reported, EdameSHoot waits, checks goal_shodan, plays
 * a sound and later sets total_script flags. Update restarts these coroutines every frame, so the
 * ejaze_ bools make each step fire only once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class Shoot_katdar : MonoBehaviour {

	total_script Total_script;
	/// <summary>
	/// Assigned only in halate_marhaleii mode, and read only on that path in EdameSHoot.
	/// </summary>
	uzi_motion_marhaleii Uzi_motion_marhaleii;
	public Camera old_MainCamera;

	public GameObject  katdar_MainCamera , katdar_ball , katdar_ball_shadow , separ, khate_darvaze , old_ball;
	public Camera cam_katdar_1 , cam_katdar_2 , cam_katdar_3;

	public GameObject darvaze , pack_katdar  , pack_SHootES , SHootES_ball , SHootES_ball_shadow , SHootES_darvaze;

	public bool ejaze_input_touch = true , ejaze_animation_shootHA;

	/// <summary>
	/// One-shot gates: each starts true and is cleared when its step first runs, and nothing here
	/// sets it back.
	/// </summary>
	bool ejaze_change_to_old = true ;
	bool    ejaze_change_to_katdar = true , ejaze_edameShoot=true , ejaze_shootEnemy= true;
	bool ejaze_TimerOff = true;

	Transform Player;


	public bool hazfColiderGoaler ;
	public GameObject Goaler_colider_karbar ;
	bool ejaze_etmamTimeMarhaleii = true , hale_dadsh_BstartRAFT_final;

	public bool shoot_mojaz , edame_shoot , gereftene_ball;

	public GameObject sound_barkhord_goaler , sound_birunZadan , SoundZarbe , SoundShootToop , soundGoalSHodan ;

	public shoot_player shoot_player_Script;
	public colider_tuye_darvaze colider_tuye_darvaze_Script;

	public akhare_harkat akhare_harkat_Script;

	public bool goal_nashod_haji , end_timAnimShoot ;
	bool barkhord_be_goaler;



	public GameObject animCameraAkharHarkat , texture_akharHarkat , badanHa , sarHa , saye_badanHa , capitan;
	bool ejaze_animCameraAkharHarkat = true;
	bool ejaze_aciveBadanHa = true;

	bool tanzimeReset;
	public bool resetAnimNarahati , resetAnimShoot ;

	/// <summary>
	/// Records startTouch_time on the first frame the end-of-movement flag holds, so timeOfShoot
	/// measures from then to the first press.
	/// </summary>
	bool measureStartTimeTouch = true;
	public float timeOfShoot , startTouch_time ;
	bool ejaze_sendTimeSHoot = true;

	bool ejaze_goalNashodanMarhaleii = true;

	public GameObject particlePowerGoaler;

	void Start () {

		// FindGameObjectWithTag returns null when no object has the tag, so a missing "Total"
		// object ends Start here with an exception.
		Total_script = (GameObject.FindGameObjectWithTag ("Total").GetComponent <total_script> ());
		if (Total_script.halate_marhaleii)
		{
		Uzi_motion_marhaleii = (GameObject.FindGameObjectWithTag ("uzi_action_marhaleii").GetComponent <uzi_motion_marhaleii> ());
		}
		Total_script.etmame_time_shoot = false;
		Total_script.R_AkharHarkat = false;

		sound_barkhord_goaler.SetActive (false);
		sound_birunZadan.SetActive (false);

		// GetComponent called on an assigned component returns the component of that type on the
		// same GameObject.
		shoot_player_Script = (shoot_player_Script.GetComponent <shoot_player> ());
		colider_tuye_darvaze_Script = (colider_tuye_darvaze_Script.GetComponent <colider_tuye_darvaze>());
		akhare_harkat_Script = (akhare_harkat_Script.GetComponent <akhare_harkat> ());

		hazfColiderGoaler = false;

		Player = GameObject.FindGameObjectWithTag ("mplayer").transform;

		SoundZarbe.SetActive (false);

		Total_script.barkhordToopBAgoaler = false;
		Total_script.birunZadaneToop= false;

		Shoot.share._enableTouch = false;

		cam_katdar_1.enabled = false;
		cam_katdar_2.enabled = false;
		cam_katdar_3.enabled = false;

		// Default shot time, kept until shoot measures a real press and overwrites it.
		Total_script.timeSHootMarhale = 10f;



	}

	void Update () {

		// Runs at most once: it starts the end-of-movement camera animation and hides the body,
		// head, shadow and capitan objects.
		if (akhare_harkat_Script.r_endLeftRight && !Total_script.playWithEnemy && ejaze_animCameraAkharHarkat)
		{
			ejaze_animCameraAkharHarkat = false;
			StartCoroutine ("AnimAkharCamera");

			badanHa.SetActive (false);
			sarHa.SetActive (false);
			saye_badanHa.SetActive (false);
			capitan.SetActive (false);

			particlePowerGoaler.SetActive (true);
		}


		// Runs once, when the shot time runs out, and restores the objects hidden above.
		if (Total_script.etmame_time_shoot && ejaze_aciveBadanHa)
		{
			ejaze_aciveBadanHa = false;
			badanHa.SetActive (true);
			sarHa.SetActive (true);
			saye_badanHa.SetActive (true);

			// capitan is shown only for these two values of entekhabMainPlayer.
			if (Total_script.entekhabMainPlayer == 7 || Total_script.entekhabMainPlayer == 14)
			{
				capitan.SetActive (true);
			}


		}

		// These coroutines are restarted every frame while the flag holds. Their own gates keep
		// the camera switch and the start of EdameSHoot or mohkamkari to one run each.
		if (akhare_harkat_Script.r_player_akhareHarkat && !Total_script.playWithEnemy) {

			StartCoroutine ("shoot");
			StartCoroutine ("change_to_katdar");


			if (measureStartTimeTouch) {
				measureStartTimeTouch = false;
				startTouch_time = Time.time;

			}


		} else if (akhare_harkat_Script.r_player_akhareHarkat && Total_script.playWithEnemy) {
			


			StartCoroutine ("shoot_enemy");
		} else
		{
			// Touch stays disabled every frame in which the end-of-movement flag is off.
			Shoot.share._enableTouch = false;
		}







		// While the time-out flag holds, input and the shot are blocked and the attempt counts as
		// a miss.
		if (Total_script.etmame_time_shoot) {

			ejaze_input_touch = false ;

			shoot_mojaz=false;
			edame_shoot = false; 

			goal_nashod_haji = true;

			if (Total_script.halate_marhaleii) {

				StartCoroutine ("etmame_time_shoot_marhaleii");


			}
		}







		// The gate is cleared even when marhaleii mode skips the switch because lastRoundMarhale
		// is false, so the switch back is not tried again.
		if (colider_tuye_darvaze_Script.goal_shodan || Total_script.etmame_time_shoot) {

			if (ejaze_change_to_old) {
				
				ejaze_change_to_old = false;

				if (Total_script.halate_marhaleii) {
					if (Total_script.lastRoundMarhale) {
						StartCoroutine ("change_to_old");

					}
				} else {
					StartCoroutine ("change_to_old");
				}
			}


		}

		// Sets timer_off_shavad once, the first frame the Shoot singleton reports its shot
		// animation.
		if ((ejaze_TimerOff) && (Shoot.share.ejaze_animation_shootHA)) {

			ejaze_TimerOff = false;
			Total_script.timer_off_shavad = true;
		}
	}

	/// <summary>
	/// The cameras take the old camera's field of view, so the view keeps its framing. The texture
	/// shows after 0.4 s and hides after a further 1.3 s, 1.7 s in all.
	/// </summary>
	IEnumerator AnimAkharCamera()
	{
		cam_katdar_1.fieldOfView = old_MainCamera.fieldOfView;
		cam_katdar_2.fieldOfView = old_MainCamera.fieldOfView;
		cam_katdar_3.fieldOfView = old_MainCamera.fieldOfView;

		old_MainCamera.enabled = false;

		cam_katdar_1.enabled = true;
		cam_katdar_2.enabled = true;
		cam_katdar_3.enabled = true;


		animCameraAkharHarkat.GetComponent<Animator> ().SetTrigger ("toEnd");


		yield return new WaitForSeconds (0.4f);
		texture_akharHarkat.SetActive (true);
		yield return new WaitForSeconds (0.8f);



		// Disabling the Animator stops the camera at its current animated pose.
		animCameraAkharHarkat.GetComponent<Animator> ().enabled = false;

		yield return new WaitForSeconds (0.5f);
		texture_akharHarkat.SetActive (false);
	}





	/// <summary>
	/// Also clears ejaze_shootEnemy, so once the player's shot has started, shoot_enemy skips its
	/// setup.
	/// </summary>
	IEnumerator change_to_katdar()
	{
		if (ejaze_change_to_katdar)
		{
			ejaze_change_to_katdar = false ;

			ejaze_shootEnemy = false;

			Goaler_colider_karbar . SetActive (true);
			ShootAI.shareAI.ejaze_SHootES = true;

			old_ball . SetActive (false);
			this.separ.SetActive (false);

			katdar_MainCamera.SetActive (true);

			katdar_ball . GetComponent <TrailRenderer> ().enabled = true;

			Shoot.share._enableTouch = true;


			katdar_ball_shadow . GetComponent <MeshRenderer> ().enabled = true;

		}

		yield return null;
	}


	/// <summary>
	/// Hides the katdar pack and places SHootES_ball at old_ball's x and z but at katdar_ball's
	/// height before the AI shoots.
	/// </summary>
	IEnumerator shoot_enemy()
	{
		if (ejaze_shootEnemy) {

			ejaze_shootEnemy = false;

			old_ball.SetActive (false);
			pack_katdar . SetActive (false)
			;
			pack_SHootES .SetActive (true);

			SHootES_ball.transform.position = new Vector3(old_ball.transform.position.x, katdar_ball.transform.position.y ,old_ball.transform.position.z);

			Shoot.share._enableTouch = false;

			ShootAI.shareAI.ejaze_SHootES = true;

		}



		// The ball counts as arriving when its z is within 0.5 of the line. For example, line z 20
		// and ball z 19.6 give 0.4, which is at most 0.5.
		if (khate_darvaze.transform.position.z - SHootES_ball.transform.position.z <= 0.5 && ejaze_edameShoot)
		{
			ejaze_edameShoot = false;
			StartCoroutine ("EdameSHoot");
		}
		else if (ShootAI.shareAI._isShootByAI && ejaze_edameShoot)
		{
			ejaze_edameShoot = false;
			StartCoroutine ("mohkamkari");
		}




		yield return null;

	}



	IEnumerator change_to_old()
	{

		old_MainCamera.enabled=true;

		katdar_MainCamera.SetActive (false);

		yield return null;

	}

	IEnumerator barkhordWithGoaler()
	{

		if(barkhord_be_goaler){
			gereftene_ball = true;
			yield return null;
		}

	}

	IEnumerator shoot()
	{

		if (!Total_script.playWithEnemy) {

			// Holding button 0 clears shoot_mojaz. The first press stores its time, e.g. start 3.0
			// and press 4.5 give 1.5.
			if (Input.GetMouseButton (0) && akhare_harkat_Script.r_player_akhareHarkat && ejaze_input_touch) {
				shoot_mojaz = false;

				if (ejaze_sendTimeSHoot) {
					ejaze_sendTimeSHoot = false;

					timeOfShoot = Time.time - startTouch_time;
					Total_script.timeSHootMarhale = timeOfShoot;

				}
			}

			// On release with shoot_mojaz set, the shot sound waits for the animation: 0.5 s for
			// shoot_sade_bezan and 1.15 s for the other two types.
			if (shoot_mojaz && !Input.GetMouseButton (0)) {
				ejaze_input_touch = false;
				ejaze_animation_shootHA = true;

				if (shoot_player_Script.shoot_sade_bezan) {
					yield return new WaitForSeconds (0.5f);
					end_timAnimShoot = true;
					SoundShootToop.SetActive (true);
				} else if (shoot_player_Script.shoot_bargardoon_bezan) {
					yield return new WaitForSeconds (1.15f);
					end_timAnimShoot = true;
					SoundShootToop.SetActive (true);
				}else if (shoot_player_Script.shoot_acrobat_bezan) {
					yield return new WaitForSeconds (1.15f);
					end_timAnimShoot = true;
					SoundShootToop.SetActive (true);
				}


			}

			// SoundZarbe plays only after end_timAnimShoot, and clearing shoot_mojaz stops both
			// this block and the one above from running again.
			if (shoot_mojaz && !Input.GetMouseButton (0) && end_timAnimShoot) {
				SoundZarbe.SetActive (true);

				print ("SoundZarbe.SetActive (true);");

				shoot_mojaz = false;


			}

		}

		// The shared ejaze_edameShoot gate means only one of EdameSHoot or mohkamkari ever starts.
		if(khate_darvaze.transform.position.z - katdar_ball.transform.position.z <= 0.5 && ejaze_edameShoot)
		{
			ejaze_edameShoot = false;
			StartCoroutine ("EdameSHoot");
		}
		else if (Shoot.share.shootZadeSHod && ejaze_edameShoot)
		{
			ejaze_edameShoot = false;
			StartCoroutine ("mohkamkari");
		}

	}



	IEnumerator EdameSHoot()
	{
		
		// closeAmoozesh_shoot is called only in marhaleii mode, outside halate_zarbeAzad, on level
		// 1.
		if (Total_script.halate_marhaleii && !Total_script.halate_zarbeAzad && Total_script.level==1 )
		{
			Total_script.closeAmoozesh_shoot ();
		}


		if (!Total_script.playWithEnemy) {

			badanHa.SetActive (true);
			sarHa.SetActive (true);
			saye_badanHa.SetActive (true);

			if (Total_script.entekhabMainPlayer == 7 || Total_script.entekhabMainPlayer == 14)
			{
				capitan.SetActive (true);
			}
		}



		// Waits 1.2 s so the goal collider can report before goal_shodan is read.
		yield return new WaitForSeconds(1.2f);

		if (!colider_tuye_darvaze_Script.goal_shodan)
		{
			goal_nashod_haji = true;
			Total_script.ejzeGoalSHodan = false;
			print ("goal_nashod_haji  :(");


			if (!Total_script.halate_marhaleii && !Total_script.playWithEnemy)
			{
			// Adds one to a persistent miss counter, only outside marhaleii and enemy modes.
			PlayerPrefs.SetInt ("goalNazadHj", PlayerPrefs.GetInt ("goalNazadHj") +  1 );

			}


			// A goalkeeper hit picks its own sound. Any other miss is flagged as wide.
			if ( Total_script.barkhordToopBAgoaler) {
				sound_barkhord_goaler.SetActive (true);
			} else {
				Total_script.birunZadaneToop = true;
				sound_birunZadan.SetActive (true);
			}
		}
		else
		{
			soundGoalSHodan.SetActive (true);
		}


		if ( colider_tuye_darvaze_Script.goal_shodan ||  goal_nashod_haji) {
			
			hazfColiderGoaler = true;

			hazfColiderGoaler = true;

			ShootAI.shareAI.des_multiSelection ();
		}




		if (goal_nashod_haji) {

	

			if (Total_script.halate_marhaleii) {
				// Random.Range with ints excludes the upper bound, so a is 0 to 3 and a == 3 has a
				// one-in-four chance.
				int a = Random.Range (0, 4);

				if (Uzi_motion_marhaleii.ejaze_actonUzi && a == 3)
				{
					Uzi_motion_marhaleii.ejaze_actonUzi = false;
					Uzi_motion_marhaleii.StartCoroutine("goalNaZadan_uzi");
				}
			
			}


				// The two waits add up to 6 s. With timeReloadGoalNazadan 2, goalNashodanMarhaleii
				// is set after 2 s and this_goal_nashodan 4 s later.
				yield return new WaitForSeconds (Total_script.timeReloadGoalNazadan);

				// This gate is shared with etmame_time_shoot_marhaleii, so only the first of the
				// two sets goalNashodanMarhaleii.
				if (ejaze_goalNashodanMarhaleii) {
					if (!colider_tuye_darvaze_Script.goal_shodan) {
						ejaze_goalNashodanMarhaleii = false;

						Total_script.goalNashodanMarhaleii = true;

					}
				}

				yield return new WaitForSeconds (6f - Total_script.timeReloadGoalNazadan);

			if (!colider_tuye_darvaze_Script.goal_shodan) {
				Total_script.this_goal_nashodan = true;
			}

		}



	}




	 /// <summary>
	 /// Adds 1 s before EdameSHoot, so a reported shot waits 2.2 s in all before goal_shodan is
	 /// read.
	 /// </summary>
	 IEnumerator mohkamkari()
	{
		
		print ("mohkamkari :)) ");
		yield return new WaitForSeconds (1f);
		StartCoroutine ("EdameSHoot");



	}




	/// <summary>
	/// Runs once and keeps the same 6 s timing as EdameSHoot, but sets this_goal_nashodan without
	/// checking goal_shodan.
	/// </summary>
	IEnumerator etmame_time_shoot_marhaleii()
	{
		if (ejaze_etmamTimeMarhaleii) {
			ejaze_etmamTimeMarhaleii = false;

			print ("etmame_time_shoot_marhaleii :( ");

			yield return new WaitForSeconds (Total_script.timeReloadGoalNazadan);

			if (ejaze_goalNashodanMarhaleii) {
			ejaze_goalNashodanMarhaleii = false;

			Total_script.goalNashodanMarhaleii = true;
			}
			yield return new WaitForSeconds (6f - Total_script.timeReloadGoalNazadan);
			Total_script.this_goal_nashodan = true;


		}



	}










}
