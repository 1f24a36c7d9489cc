using UnityEngine;
using System.Collections;
using System.Collections.Generic; 
using System.Collections;
using System.Collections.Generic;
public class ball_rotate : MonoBehaviour {

	public GameObject B;
	private Transform Player;
	private bool ejaze_move_ball=true;
	private float distance_playerANDball = 0.06f;

	/// <summary>
	/// Both while loops yield once per frame, so the ball moves gradually until the z bound is
	/// crossed; the 0.1 s waits follow them.
	/// </summary>
	IEnumerator move_ball()
	{


		if (B.transform.localPosition.z <= 0.002f) {
			while (B.transform.localPosition.z <= 0.003f) {
				B.transform.localPosition -= new Vector3 (0f, 0f, -0.0005f) * Time.deltaTime;

				print ("jolo");
				yield return null;


			}

			yield return new WaitForSeconds (0.1f);
		}

		if (B.transform.localPosition.z > 0.002f) {
			while (B.transform.localPosition.z > 0.001f) {
				B.transform.localPosition -= new Vector3 (0f, 0f, 0.0005f) * Time.deltaTime;

				print ("aghab");
				yield return null;
			}

			yield return new WaitForSeconds (0.1f);
		}
		ejaze_move_ball = true;

	}

	// Use this for initialization
	void Start () {
		Player = GameObject.FindGameObjectWithTag ("mplayer").transform;
	}
	
	// Update is called once per frame
	void Update () {

		// Rechecked every frame; a new move starts only after the last one has reset
		// ejaze_move_ball.
		if (Player.position.x > -4.7f && ejaze_move_ball==true) {
			ejaze_move_ball = false;
			StartCoroutine ("move_ball");

		}
		


	}
}
