/*
 * Moves an acrobat-shot ball marker toward a target once shoot_player reports ball_acrobat_motion.
 * Update copies the motion object's position onto b_acrobat_start, then starts three coroutines
 * that each push one axis, frame by frame, toward b_acrobat_final. The ejaze_transform flag is
 * cleared on the first trigger and never set back, so the move starts once per component lifetime.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic; 
using System.Collections;
using System.Collections.Generic;
public class acrobatSH_transform : MonoBehaviour {

	public shoot_player shoot_player_Script;
	public GameObject MakaneZarbe_acrobat ;
	public GameObject b_acrobat_motion ;
	public GameObject b_acrobat_start;
	public GameObject b_acrobat_final ;

	public bool bStart_beAcrobatFINAL_raft;

	void Start () {
		// The inspector reference must be assigned before play; it is replaced by the shoot_player
		// component found on that object.
		shoot_player_Script = shoot_player_Script.GetComponent<shoot_player> ();
	}
	private bool ejaze_taviz_makane_bSTART_FINAL =true;

	private bool  ejaze_transform = true;
	private float xspeed = 0.04f;
	private float yspeed = 0.13f;
	private float zspeed = 0.02f;
	// Update is called once per frame
	void Update () {
		if (shoot_player_Script.ball_acrobat_motion == true && ejaze_transform == true) {
			ejaze_transform = false;

			// The start marker is reset onto the motion object first, so all three axis coroutines
			// measure their distance from there.
			b_acrobat_start.transform.position = new Vector3 (b_acrobat_motion.transform.position.x, b_acrobat_motion.transform.position.y, b_acrobat_motion.transform.position.z);

				StartCoroutine ("movex");
				StartCoroutine ("movey");
				StartCoroutine ("movez");


		}


	}


	IEnumerator movex()
	{
		if (b_acrobat_start.transform.position.x < b_acrobat_final.transform.position.x) {
			while (b_acrobat_start.transform.position.x < b_acrobat_final.transform.position.x) {
				// Subtracting (-xspeed, 0, 0) adds 0.04 units per second to x, so closing a 0.02
				// gap takes about half a second; if x already starts at or past the target,
				// nothing moves.
				b_acrobat_start.transform.position -= new Vector3 (-xspeed, 0f, 0f)* Time.deltaTime;						

				yield return null;
			}
		}
	}


	IEnumerator movey()
	{
		if (b_acrobat_start.transform.position.y < b_acrobat_final.transform.position.y) {
			while (b_acrobat_start.transform.position.y < b_acrobat_final.transform.position.y) {
				// y rises by 0.13 units per second here.
				b_acrobat_start.transform.position -= new Vector3 (0f, -yspeed, 0f)* Time.deltaTime;						

				yield return null;
			}
		}
	}

	IEnumerator movez()
	{
		if (b_acrobat_start.transform.position.z > b_acrobat_final.transform.position.z) {
			while (b_acrobat_start.transform.position.z > b_acrobat_final.transform.position.z) {
				// z falls by 0.02 units per second until it is no longer above the target's z.
				b_acrobat_start.transform.position -= new Vector3 (0f, 0f, zspeed)* Time.deltaTime;						

				yield return null;
			}
		}
	}


}
