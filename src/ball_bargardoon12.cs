/*
 * Plays a one-shot flicker across five ball objects while the shot zone's BoxCollider is enabled,
 * and hides all five while it is disabled. Update starts the bargardoon coroutine again on every
 * enabled frame, but the taghire_mahale_toop flag lets only the first start run the sequence. That
 * flag is never set back, so the sequence plays once per component lifetime.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic; 
using System.Collections;
using System.Collections.Generic;
public class ball_bargardoon12 : MonoBehaviour {
	public GameObject MakaneZarbe_bargardoon ;
	public GameObject ball_bargardoon1 ;
	public GameObject ball_bargardoon2 ;
	public GameObject ball_bargardoon3 ;
	public GameObject ball_bargardoon4 ;
	public GameObject ball_bargardoon5 ;

	private bool	taghire_mahale_toop =true;
	private float	time_step_ball_1;
	private float	time_step_ball_2;
	private float	time_step_ball_3;
	private float	time_step_ball_4;
	private float	time_step_ball_5;
	/// <summary>
	/// Seconds each ball stays visible. At 0.2 the full five-ball sequence lasts about one second,
	/// and a value of zero or less skips every stage.
	/// </summary>
	public float	time_har_ball = 0.2f;
	// Use this for initialization
	void Start () {




	
	}
	
	// Update is called once per frame
	void Update () {
		if (MakaneZarbe_bargardoon.GetComponent<BoxCollider> ().enabled == true) {

			// This runs every frame the collider is on; repeat starts find the flag already
			// cleared and end at once.
			StartCoroutine ("bargardoon");
		}
		if (MakaneZarbe_bargardoon.GetComponent<BoxCollider> ().enabled == false) {

			// Repeated each frame while the collider is off, resetting all five balls to hidden.
			ball_bargardoon1.SetActive (false);
			ball_bargardoon2.SetActive (false);
			ball_bargardoon3.SetActive (false);
			ball_bargardoon4.SetActive (false);
			ball_bargardoon5.SetActive (false);

		}



	}


	IEnumerator bargardoon()
	{
		if (taghire_mahale_toop == true) {
			taghire_mahale_toop = false;


			time_step_ball_1 = 0f;
			time_step_ball_2 = 0f;
			time_step_ball_3 = 0f;
			time_step_ball_4 = 0f;
			time_step_ball_5 = 0f;


			// Each stage shows one ball, hides the other four, and counts frame time until
			// time_har_ball passes. At 60 fps with 0.2 s, that is about 12 frames per ball.
			while(time_step_ball_1 < time_har_ball)       
			{
				ball_bargardoon1.SetActive (true);
				ball_bargardoon2.SetActive (false);
				ball_bargardoon3.SetActive (false);
				ball_bargardoon4.SetActive (false);
				ball_bargardoon5.SetActive (false);


				time_step_ball_1 += Time.deltaTime;
				yield return null;
			}

			while(time_step_ball_2 < time_har_ball)       
			{
				ball_bargardoon1.SetActive (false);
				ball_bargardoon2.SetActive (true);
				ball_bargardoon3.SetActive (false);
				ball_bargardoon4.SetActive (false);
				ball_bargardoon5.SetActive (false);


				time_step_ball_2 += Time.deltaTime;
				yield return null;
			}

			while(time_step_ball_3 < time_har_ball)       
			{
				ball_bargardoon1.SetActive (false);
				ball_bargardoon2.SetActive (false);
				ball_bargardoon3.SetActive (true);
				ball_bargardoon4.SetActive (false);
				ball_bargardoon5.SetActive (false);

				time_step_ball_3 += Time.deltaTime;
				yield return null;
			}

			while(time_step_ball_4 < time_har_ball)       
			{
				ball_bargardoon1.SetActive (false);
				ball_bargardoon2.SetActive (false);
				ball_bargardoon3.SetActive (false);
				ball_bargardoon4.SetActive (true);
				ball_bargardoon5.SetActive (false);

				time_step_ball_4 += Time.deltaTime;
				yield return null;
			}

			while(time_step_ball_5 < time_har_ball)       
			{
				ball_bargardoon1.SetActive (false);
				ball_bargardoon2.SetActive (false);
				ball_bargardoon3.SetActive (false);
				ball_bargardoon4.SetActive (false);
				ball_bargardoon5.SetActive (true);

				time_step_ball_5 += Time.deltaTime;
				yield return null;
			}



		}

	}

}
