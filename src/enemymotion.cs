/*
 * Each frame, plays the tackle animation when the player's x is less than one unit past the
 * enemy's, or when U is pressed.
 */
using UnityEngine;
using System.Collections;

public class enemymotion : MonoBehaviour {

	public GameObject Soccer_player;

	public GameObject enemy;

	public Animator anim;


	IEnumerator enemy_takle() {

		// The state check keeps an ongoing tackle from restarting.
		if (Soccer_player.transform.position.x - enemy.transform.position.x<1f && !anim.GetCurrentAnimatorStateInfo(0).IsName("soccer_tackle_1")) {

			anim.Play ("soccer_tackle_1",-1,3f);


			yield return null;
		}
	}


	// Use this for initialization
	void Start () {
		anim = GetComponent <Animator> ();
	}
	
	// Update is called once per frame
	void Update () {

		StartCoroutine ("enemy_takle");
		if (Input.GetKeyDown("u")) {
			anim.Play ("soccer_tackle_1",-1,3f);
		}
	}
}
