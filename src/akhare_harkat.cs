/*
 * Watches the player's z each frame, first against this object and then against
 * point_endLeftRight. The first crossing raises r_player_akhareHarkat, which move_goalerAlaki
 * reads. The second hands the ball to manage_rollBall_in_syberia once.
 */
using UnityEngine;

public class akhare_harkat : MonoBehaviour {
	private total_script Total_script;
	
	public manage_rollBall_in_syberia manage_rollBall_in_syberia_Script;
	
	public bool r_player_akhareHarkat;
	
	Transform Player;
	
	public GameObject mainPlayer;
	
	public GameObject point_endLeftRight;
	
	public bool r_endLeftRight;
	
	
     public GameObject rollBall;
     
    bool ejaze_endLeftRight=true;
	
	// Use this for initialization
	void Start () {
		
		Total_script=GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();
	
		
		
		
		r_player_akhareHarkat=false;
		
		
		Player=GameObject.FindGameObjectWithTag("mplayer").transform;
	}
	
	// Update is called once per frame
	void Update () {
		// The second test has no Mathf.Abs, so it holds whenever mainPlayer's z is at or beyond
		// this object's z minus 0.2.
		if(Mathf.Abs(transform.position.z-Player.position.z)<=0.2f || transform.position.z-mainPlayer.transform.position.z<=0.2f)
		{
			
			
			r_player_akhareHarkat=true;
			
			
			 Total_script.R_AkharHarkat=true;
			
			
			 Destroy(GameObject.FindGameObjectWithTag("enemy_player")) ;
			
		}
		if(Mathf.Abs((point_endLeftRight.transform.position.z)-Player.position.z)<=0.2f
		|| (point_endLeftRight.transform.position.z)-mainPlayer.transform.position.z<=0.2f)
		{
			// ejaze_endLeftRight makes the hand-over run only once.
			if(ejaze_endLeftRight)
			{
			ejaze_endLeftRight=false;
			
			
			
			r_endLeftRight=true;
			
			rollBall.GetComponent<PlayerControllerBall>().enabled=false;
			manage_rollBall_in_syberia_Script.StartCoroutine("goBall_to_shootPlace");
			
			}
			
		}
	}
}
