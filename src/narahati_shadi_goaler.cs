/*
 * Fires one goalkeeper animation trigger when ray's goal_nashod_haji turns true and another when
 * colider_tuye_darvaze's daghighan_alan_goal_shod does; each fires at most once.
 */
using UnityEngine;

public class narahati_shadi_goaler : MonoBehaviour {
	
	
	Animator anim;
	
	bool ejaze_shadi=true;
	bool ejaze_narahati=true;
	
	public colider_tuye_darvaze colider_tuye_darvaze_Script;
	public ray ray_Script;
	// Use this for initialization
	void Start () {
		
		anim=GetComponent<Animator>() as Animator;
		
		ray_Script=ray_Script.GetComponent<ray>();
		
		colider_tuye_darvaze_Script=colider_tuye_darvaze_Script.GetComponent<colider_tuye_darvaze>();
	}
	
	// Update is called once per frame
	void Update () {
		if(ray_Script.goal_nashod_haji && ejaze_shadi)
		{
			ejaze_shadi=false;
		if(Random.Range( 0,3)==1)
		{
		
			anim.SetTrigger("shadiGoaler2");
		}
		else 
		{
		
			anim.SetTrigger("shadiGoaler2");
		}
			
		}
		else if(colider_tuye_darvaze_Script.daghighan_alan_goal_shod && ejaze_narahati)
		{
			ejaze_narahati=false;
		// Random.Range on ints excludes 3, so narahatiGoaler1 has a 1 in 3 chance and
		// narahatiGoaler2 takes the rest.
		if(Random.Range(0,3)==1)
		{
		
			anim.SetTrigger("narahatiGoaler1");
		}
		else 
		{
		
			anim.SetTrigger("narahatiGoaler2");
		}
			
		}
		
	}
}
