/*
 * Dresses and poses one character model when the scene starts. Start finds the shared total_script
 * through the "Total" tag. Its mainPlayerUI value, from 1 to 20, switches on one head, one body
 * and any extras. The match flags and goal counts in that same object then choose the animation
 * clip. Only SetActive(true) is ever called, so parts a value does not name keep whatever active
 * state they already had, and a value outside 1 to 20 turns on no part at all.
 */
using UnityEngine;

public class player_ruznameAkhar : MonoBehaviour {

	//total_script
	private total_script Total_script;
	/// <summary>
	/// Any Inspector assignment is replaced in Start by the Animator on this same GameObject.
	/// </summary>
	public Animator anim;
	/// <summary>
	/// Head shared by values 1, 8 and 15, each paired with a different default body.
	/// </summary>
	public GameObject sare_default_player;
	//g1
	public GameObject sare_girl_1;
	public GameObject scarf_g1_red;
	public GameObject scarf_g1_blue;
	//g2
	public GameObject sare_girl_2;
	public GameObject scarf_g2_red;
	public GameObject scarf_g2_blue;
	//body_part_scale
	public GameObject hip;
	public GameObject LeftShoulder_Z;
	public GameObject RightShoulder_Z;

	/// <summary>
	/// Switched on only for values 7 and 14, alongside their own head and body.
	/// </summary>
	public GameObject capitan;
	//es
	public GameObject badan_defaultEsteghlali;

	public GameObject sare_voria;
	public GameObject badan_voria;

	public GameObject sare_diabate;
	public GameObject badan_diabate;

	public GameObject sare_rezaii;
	public GameObject badan_rezaii;

	public GameObject badan_girl_1_es;
	public GameObject badan_girl_2_es;

	public GameObject sare_majidi;
	public GameObject badan_majidi;

	//p
	public GameObject badan_defaultPerspolisi;

	public GameObject sare_rezaiian;
	public GameObject badan_rezaiian;

	public GameObject sare_torabi;
	public GameObject badan_torabi;

	public GameObject sare_alipur;
	public GameObject badan_alipur;

	public GameObject badan_girl_1_p;
	public GameObject badan_girl_2_p;

	public GameObject sare_karimi;
	public GameObject badan_karimi;
	//t
	public GameObject badan_defaultTractori;

	public GameObject sare_hatami;
	public GameObject badan_hatami;

	public GameObject sare_ebrahimi;
	public GameObject badan_ebrahimi;

	public GameObject sare_edinho;
	public GameObject badan_edinho;

	public GameObject badan_girl_1_t;
	public GameObject badan_girl_2_t;


	// Use this for initialization
	void Start () {

		Total_script = GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();


		anim=GetComponent<Animator>();


		// Each value from 1 to 20 takes one branch. The values form three blocks, 1 to 7, 8 to 14
		// and 15 to 20, and each block uses its own set of body objects while reusing the shared
		// default and sare_girl heads.
		if (Total_script.mainPlayerUI == 1) //puya
		{
			sare_default_player.SetActive(true);
			badan_defaultEsteghlali.SetActive(true);
		}
		else if(Total_script.mainPlayerUI == 2) //vorya
		{
			sare_voria.SetActive(true);
			badan_voria.SetActive(true);
		}
		else if(Total_script.mainPlayerUI == 3) //daibet
		{
			sare_diabate.SetActive(true);
			badan_diabate.SetActive(true);
		}
		else if(Total_script.mainPlayerUI == 4) //rezaei
		{
			sare_rezaii.SetActive(true);
			badan_rezaii.SetActive(true);
		}
		else if(Total_script.mainPlayerUI == 5) //parastoo
		{
			sare_girl_1.SetActive(true);
			scarf_g1_blue.SetActive(true);

			badan_girl_1_es.SetActive(true);

			// These are absolute scales, not multipliers. The hip's x and z go to 0.8 and each
			// shoulder's z goes to 0.85, so running Start again gives the same result.
			hip.transform.localScale = new Vector3(0.8f, 1, 0.8f);
			LeftShoulder_Z.transform.localScale = new Vector3(1, 1, 0.85f);
			RightShoulder_Z.transform.localScale = new Vector3(1, 1, 0.85f);
		}
		else if(Total_script.mainPlayerUI == 6) //parisas
		{
			sare_girl_2.SetActive(true);
			scarf_g2_blue.SetActive(true);
			badan_girl_2_es.SetActive(true);

			//full body
			hip.transform.localScale = new Vector3(0.8f, 1, 0.8f);
			LeftShoulder_Z.transform.localScale = new Vector3(1, 1, 0.85f);
			RightShoulder_Z.transform.localScale = new Vector3(1, 1, 0.85f);
		}
		else if(Total_script.mainPlayerUI == 7) //majidi
		{
			sare_majidi.SetActive(true);
			badan_majidi.SetActive(true);

			capitan.SetActive(true);
		}
		else if (Total_script.mainPlayerUI == 8) //parsa
		{
			sare_default_player.SetActive(true);
			badan_defaultPerspolisi.SetActive(true);

		}
		else if (Total_script.mainPlayerUI == 9) //rezaiian
		{
			sare_rezaiian.SetActive(true);
			badan_rezaiian.SetActive(true);
		}
		else if (Total_script.mainPlayerUI == 10) //torabi
		{
			sare_torabi.SetActive(true);
			badan_torabi.SetActive(true);
		}
		else if (Total_script.mainPlayerUI == 11) //ali pour
		{
			sare_alipur.SetActive(true);
			badan_alipur.SetActive(true);
		}
		else if (Total_script.mainPlayerUI == 12) //parmida
		{
			sare_girl_1.SetActive(true);
			scarf_g1_red.SetActive(true);
			badan_girl_1_p.SetActive(true);

			//full body
			hip.transform.localScale = new Vector3(0.8f, 1, 0.8f);
			LeftShoulder_Z.transform.localScale = new Vector3(1, 1, 0.85f);
			RightShoulder_Z.transform.localScale = new Vector3(1, 1, 0.85f);
		}
		else if (Total_script.mainPlayerUI == 13) //paniz
		{
			sare_girl_2.SetActive(true);
			scarf_g2_red.SetActive(true);
			badan_girl_2_p.SetActive(true);

			//full body
			hip.transform.localScale = new Vector3(0.8f, 1, 0.8f);
			LeftShoulder_Z.transform.localScale = new Vector3(1, 1, 0.85f);
			RightShoulder_Z.transform.localScale = new Vector3(1, 1, 0.85f);
		}
		else if (Total_script.mainPlayerUI == 14) //karimi
		{
			sare_karimi.SetActive(true);
			badan_karimi.SetActive(true);

			capitan.SetActive(true);
		}
		else if (Total_script.mainPlayerUI == 15) //pejmen
		{
			sare_default_player.SetActive(true);
			badan_defaultTractori.SetActive(true);

		}
		else if (Total_script.mainPlayerUI == 16) //hatami
		{
			sare_hatami.SetActive(true);
			badan_hatami.SetActive(true);
		}
		else if (Total_script.mainPlayerUI == 17) //ebrahimi
		{
			sare_ebrahimi.SetActive(true);
			badan_ebrahimi.SetActive(true);
		}
		else if (Total_script.mainPlayerUI == 18) //edinho
		{
			sare_edinho.SetActive(true);
			badan_edinho.SetActive(true);
		}
		else if (Total_script.mainPlayerUI == 19) //aida
		{
			sare_girl_1.SetActive(true);
			scarf_g1_red.SetActive(true);
			badan_girl_1_t.SetActive(true);

			//full body
			hip.transform.localScale = new Vector3(0.8f, 1, 0.8f);
			LeftShoulder_Z.transform.localScale = new Vector3(1, 1, 0.85f);
			RightShoulder_Z.transform.localScale = new Vector3(1, 1, 0.85f);
		}
		else if (Total_script.mainPlayerUI == 20) //aisa
		{
			sare_girl_2.SetActive(true);
			scarf_g2_red.SetActive(true);
			badan_girl_2_t.SetActive(true);

			//full body
			hip.transform.localScale = new Vector3(0.8f, 1, 0.8f);
			LeftShoulder_Z.transform.localScale = new Vector3(1, 1, 0.85f);
			RightShoulder_Z.transform.localScale = new Vector3(1, 1, 0.85f);
		}



		//animations
		if (Total_script.halate_marhaleii && Total_script.minGoal_marhale <= Total_script.tedadGoalZade) { //mokhtame gooashod va mostagheem
			// Reached when halate_marhaleii is set and tedadGoalZade has reached minGoal_marhale,
			// for example a minimum of 3 with 3 or more goals. This test comes before the training
			// flag, so it wins even when halate_tamrini is true. An integer Random.Range(0, 4)
			// gives 0 to 3, so exactly one of the four Play calls runs.
			int r =Random.Range(0, 4);
			if (r == 0) {
				// Layer -1 lets the Animator play the first state with this name. The value 3 is
				// the normalized start time that every Play call in this file passes.
				anim.Play("Male Locomotion Pose",-1,3);
			}
			if (r == 1) {
				anim.Play("Strong Gesture_edit1",-1,3);
			}
			if (r == 2) {
				anim.Play("Rallying_edit1",-1,3);
			}
			if (r == 3) {
				anim.Play("Uppercut_edit1",-1,3);
			}
			
		}
		else if (Total_script.bordi && !Total_script.halate_tamrini) { //bakhti
			// Reached only when the goal test above fails. Here bordi with training off draws from
			// the same four clips as the first branch.
			int r =Random.Range(0, 4);
			if (r == 0) {
				anim.Play("Male Locomotion Pose",-1,3);
			}
			if (r == 1) {
				anim.Play("Strong Gesture_edit1",-1,3);
			}
			if (r == 2) {
				anim.Play("Rallying_edit1",-1,3);
			}
			if (r == 3) {
				anim.Play("Uppercut_edit1",-1,3);
			}
			
		}
		else {
			// Training always gets the fixed Rallying_edit1 clip. With neither bordi nor training,
			// one of four other clips is drawn at random.
			if (Total_script.halate_tamrini) { //tamrin
				anim.Play("Rallying_edit1",-1,3);
			} else { //nobakht
				int r =Random.Range(0, 4);
				if (r == 0) {
					anim.Play("Defeated_edit1",-1,3);
				}
				if (r == 1) {
					anim.Play("Male Standing Pose",-1,3);
				}
				if (r == 2) {
					anim.Play("Agony",-1,3);
				}
				if (r == 3) {
					anim.Play("Male Standing Pose (1)",-1,3);
				}
			}
		}
		
	}
}
