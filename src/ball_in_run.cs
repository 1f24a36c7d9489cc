/*
 * Animates the ball during the run by cycling three ball objects, and switches this object's
 * AudioSource to match. Update reads state from the enemy-collision, last-move, dribble and
 * movement scripts. While none of them blocks running, it starts move_ball_in_run, which shows
 * ball_1, ball_2 and ball_3 for 0.1 s each and then rearms itself, so the cycle repeats about
 * every 0.3 s. Later checks in Update run after earlier ones in the same frame, so their hiding
 * and muting win.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic; 
using System.Collections;
using System.Collections.Generic;
public class ball_in_run : MonoBehaviour {
	public GameObject MakaneZarbe_bargardoon ;
	public GameObject MakaneZarbe_acrobat ;
	public barkhord_player_enemy barkhord_player_enemy_Script;
	public moveX_mainPlayer moveX_mainPlayer_Script;
	public GameObject ball_1 ;
	public GameObject ball_2 ;
	public GameObject ball_3 ;
	public GameObject ball_4 ;
	public GameObject main_player;
	public akhare_harkat akhare_harkat_Script;
	public DribleHA DribleHA_Script;
	public charkheshe_mainCamera charkheshe_mainCamera_Script;
	private bool taghire_mahale_toop =true;
	private float	time_step_ball_1;
	private float	time_step_ball_2;
	private float	time_step_ball_3;

	void Start () {		
		// Each reference is re-resolved to the component on the assigned object, so every one of
		// these fields must be set in the inspector.
		barkhord_player_enemy_Script = barkhord_player_enemy_Script.GetComponent<barkhord_player_enemy> ();
		akhare_harkat_Script = akhare_harkat_Script.GetComponent<akhare_harkat> ();
		DribleHA_Script = DribleHA_Script.GetComponent<DribleHA> ();
		moveX_mainPlayer_Script = moveX_mainPlayer_Script.GetComponent<moveX_mainPlayer> ();
		charkheshe_mainCamera_Script = charkheshe_mainCamera_Script.GetComponent<charkheshe_mainCamera> ();

		// Starts muted; the running condition below turns the sound on.
		GetComponent<AudioSource>().enabled = false;
	}
	
	// Update is called once per frame
	void Update () {


		if (akhare_harkat_Script.r_player_akhareHarkat == false && barkhord_player_enemy_Script.barkhord_mainPlayer_with_enemy == false &&DribleHA_Script.Ball_Drible_anim==false && moveX_mainPlayer_Script.vaghfe_avale_bazi==false ) {
			StartCoroutine ("move_ball_in_run");
		}


		// Sound is enabled only while the camera script's own AudioSource is off.
		if (akhare_harkat_Script.r_player_akhareHarkat == false && barkhord_player_enemy_Script.barkhord_mainPlayer_with_enemy == false &&DribleHA_Script.Ball_Drible_anim==false && moveX_mainPlayer_Script.vaghfe_avale_bazi==false &&charkheshe_mainCamera_Script.GetComponent<AudioSource>().enabled == false) {
			
			GetComponent<AudioSource>().enabled = true;
		}

		if (charkheshe_mainCamera_Script.GetComponent<AudioSource>().enabled == true || barkhord_player_enemy_Script.barkhord_mainPlayer_with_enemy == true) {
			GetComponent<AudioSource>().enabled = false;
		}


		// During the last move with neither special shot zone active, all three run balls and the
		// sound are switched off.
		if (akhare_harkat_Script.r_player_akhareHarkat == true && MakaneZarbe_bargardoon.GetComponent<BoxCollider> ().enabled == false && MakaneZarbe_acrobat.GetComponent<BoxCollider> ().enabled == false) {
			GetComponent<AudioSource>().enabled = false;
			ball_1.SetActive (false);
			ball_2.SetActive (false);
			ball_3.SetActive (false);
		}
		if (akhare_harkat_Script.r_player_akhareHarkat == true) {			
			ball_1.SetActive (false);
		}


		if (DribleHA_Script.Ball_Drible_anim==true) {			
			GetComponent<AudioSource>().enabled = false;
			ball_1.SetActive (false);
			ball_2.SetActive (false);
			ball_3.SetActive (false);
		}
	}
	IEnumerator move_ball_in_run()
	{
		if (taghire_mahale_toop == true) {
			taghire_mahale_toop = false;


			time_step_ball_1 = 0f;
			time_step_ball_2 = 0f;
			time_step_ball_3 = 0f;


			// Each stage also ends early once a dribble animation starts, so the cycle finishes
			// within a frame of that and the flag is rearmed.
			while(time_step_ball_1 < 0.1f && DribleHA_Script.Ball_Drible_anim==false)       
			{
				ball_2.SetActive (false);
				ball_3.SetActive (false);
				ball_1.SetActive (true);
				time_step_ball_1 += Time.deltaTime;
				yield return null;
			}

			while(time_step_ball_2 < 0.1f && DribleHA_Script.Ball_Drible_anim==false)       
			{
				ball_1.SetActive (false);
				ball_3.SetActive (false);
				ball_2.SetActive (true);
				time_step_ball_2 += Time.deltaTime;
				yield return null;
			}

			while(time_step_ball_3 < 0.1f && DribleHA_Script.Ball_Drible_anim==false)        
			{
				ball_1.SetActive (false);
				ball_3.SetActive (true);
				ball_2.SetActive (false);
				time_step_ball_3 += Time.deltaTime;
				yield return null;
			}

			// Rearming here is what lets the next Update start a fresh cycle.
			taghire_mahale_toop = true;


		}

	}
}
