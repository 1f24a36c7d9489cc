/*
 * Moves the bargardoon-shot ball marker toward a target once shoot_player reports
 * ball_bargardoon_motion. Update copies the motion object's position onto b_bargardoon_start and
 * starts three per-axis coroutines that step it toward b_bargardoon_final each frame. The
 * ejaze_transform flag is cleared on the first trigger and not reset, so the move starts once per
 * component lifetime.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic; 
using System.Collections;
using System.Collections.Generic;

public class bargardoon_transform : MonoBehaviour {

	public shoot_player shoot_player_Script;
	public GameObject MakaneZarbe_bargardoon;
	public GameObject b_bargardoon_motion;
	public GameObject b_bargardoon_start;
	public GameObject b_bargardoon_final;
	public bool bStart_beBargardoonFINAL_raft;

	void Start () {
		// The inspector reference must be set; it is replaced by the shoot_player component on
		// that object.
		shoot_player_Script = shoot_player_Script.GetComponent<shoot_player> ();
	}

	private bool ejaze_taviz_makane_bSTART_FINAL;
	private bool ejaze_transform = true;
	private float xspeed = 0.04f;
	private float yspeed = 0.13f;
	private float zspeed = 0.02f;
	// Update is called once per frame
	void Update () {
		if (shoot_player_Script.ball_bargardoon_motion == true && ejaze_transform == true) {
			ejaze_transform = false;


			// The start marker is moved onto the motion object before the axis coroutines read its
			// position.
			b_bargardoon_start.transform.position = new Vector3 (b_bargardoon_motion.transform.position.x, b_bargardoon_motion.transform.position.y, b_bargardoon_motion.transform.position.z);

				StartCoroutine ("movex");
				StartCoroutine ("movey");
				StartCoroutine ("movez");

		}


	}


	IEnumerator movex()
	{
		if (b_bargardoon_start.transform.position.x < b_bargardoon_final.transform.position.x) {
			while (b_bargardoon_start.transform.position.x < b_bargardoon_final.transform.position.x) {
				// x rises by xspeed (0.04) per second, y in movey by 0.13, and z in movez falls by
				// 0.02. Each loop stops the frame its axis passes the target, and an axis already
				// past it does not move.
				b_bargardoon_start.transform.position -= new Vector3 (-xspeed, 0f, 0f)* Time.deltaTime;						

				yield return null;
			}
		}
	}


	IEnumerator movey()
	{
		if (b_bargardoon_start.transform.position.y < b_bargardoon_final.transform.position.y) {
			while (b_bargardoon_start.transform.position.y < b_bargardoon_final.transform.position.y) {
				b_bargardoon_start.transform.position -= new Vector3 (0f, -yspeed, 0f)* Time.deltaTime;						

				yield return null;
			}
		}
	}

	IEnumerator movez()
	{
		if (b_bargardoon_start.transform.position.z > b_bargardoon_final.transform.position.z) {
			while (b_bargardoon_start.transform.position.z > b_bargardoon_final.transform.position.z) {
				b_bargardoon_start.transform.position -= new Vector3 (0f, 0f, zspeed)* Time.deltaTime;						

				yield return null;
			}
		}
	}


}
