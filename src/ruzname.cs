/*
 * Shows a result screen when the scene starts, using the shared total_script state and the saved
 * team. Start switches on a 3D object, the user's team objects and name, and one status group
 * chosen from the bordi and halate_tamrini flags. It also sets the two goal counts, the opponent
 * team name and the user's figure. It then starts a coroutine that shows the next button 3.5
 * seconds later. Reload_scene marks akharinMarhale and loads scene index 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using GameAnalyticsSDK;

public class ruzname : MonoBehaviour {

	//total_script
	private total_script Total_script;
	//select_eg_stp
	public mainform_Eg_stp mainform_Eg_in_ruzname;
	public GameObject Ruzname_3d;

	public GameObject btn_next;

	/// <summary>
	/// Team object sets. Start turns them on from index 1 onward and leaves element 0 in its
	/// current state.
	/// </summary>
	public GameObject[] esteghlal_objs;
	public GameObject[] perspolis_objs;
	public GameObject[] tractor_objs;
	/// <summary>
	/// Status groups. Exactly one of bord, tamrini or bakht is switched on.
	/// </summary>
	public GameObject[] bord;
	public GameObject[] bakht;
	public GameObject[] tamrini;
	public Text goalKarbar;
	public Text goalHarif;
	//tims
	public GameObject esteghlal_name;
	public GameObject esteghlal_harif_name;
	public GameObject esteghlal_b_name;

	public GameObject perspolis_name;
	public GameObject perspolis_harif_name;
	public GameObject perspolis_b_name;

	public GameObject tractor_name;
	public GameObject tractor_harif_name;
	public GameObject tractor_b_name;
	//players
	public GameObject puya;
	public GameObject voria;
	public GameObject diabate;
	public GameObject rezaii;

	public GameObject parastu;
	public GameObject parisa;
	
	public GameObject majidi;

	public GameObject parsa;
	public GameObject rezaiian;
	public GameObject torabi;
	public GameObject alipur;

	public GameObject parmida;
	public GameObject paniz;

	public GameObject karimi;

	public GameObject pejman;
	public GameObject hatami;
	public GameObject ebrahimi;
	public GameObject edinho;

	public GameObject ayda;
	public GameObject aysa;



	// Use this for initialization
	void Start () {

		Total_script = GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();
		Ruzname_3d.SetActive(true);


		//tims
		if (PlayerPrefs.GetString("myTeam") == "0") {
			// The loop starts at 1 and also turns on the team name inside it. With fewer than two
			// entries, neither the objects nor the name are shown.
			for (int i = 1; i < esteghlal_objs.Length; i++)
			{
				esteghlal_objs[i].SetActive(true);
				esteghlal_name.SetActive(true);
			}
		}
		else if (PlayerPrefs.GetString("myTeam") == "1") {
			for (int i = 1; i < perspolis_objs.Length; i++)
			{
				perspolis_objs[i].SetActive(true);
				perspolis_name.SetActive(true);
			}
		}
		else if (PlayerPrefs.GetString("myTeam") == "2") {
			for (int i = 1; i < tractor_objs.Length; i++)
			{
				tractor_objs[i].SetActive(true);
				tractor_name.SetActive(true);
			}
		}


				//status
		if (Total_script.bordi && !Total_script.halate_tamrini) {
			// bord needs bordi with training off. Training wins over bordi, so bordi with
			// halate_tamrini true goes to tamrini, and every other case goes to bakht.
			for (int i = 0; i < bord.Length; i++)
			{
				bord[i].SetActive(true);
			}
		}
		else if (Total_script.halate_tamrini) {
			for (int i = 0; i < tamrini.Length; i++)
			{
				tamrini[i].SetActive(true);
			}
			// Sent each time this screen starts in training mode.
			GameAnalytics.NewDesignEvent("tutorial:step10_showRuzname");
		}
		else {
			for (int i = 0; i < bakht.Length; i++)
			{
				bakht[i].SetActive(true);
			}
		}
		// Goal totals from total_script, shown as plain integers with the user's count first.
		goalKarbar.text=Total_script.tedadGoal_karbar.ToString();
		goalHarif.text=Total_script.tedadGoal_ES.ToString();


		//enemy_tim
		
		if (Total_script.team_enemy_ruzname == 1  && PlayerPrefs.GetString("myTeam") == "0") { /// 1-1
			// Reads team_enemy_ruzname, a separate field from the team_enemy read by
			// runame_avalBazi. It uses the same pairing of 1-based team numbers with "0"-based
			// myTeam, showing the b name on a match and the harif name otherwise.
			esteghlal_b_name.SetActive(true);
		}
		else if (Total_script.team_enemy_ruzname == 2 && PlayerPrefs.GetString("myTeam") == "1") {
			perspolis_b_name.SetActive(true);
		}
		else if (Total_script.team_enemy_ruzname == 3 && PlayerPrefs.GetString("myTeam") == "2") {
			tractor_b_name.SetActive(true);
		}

		else if (Total_script.team_enemy_ruzname == 1) {
			esteghlal_harif_name.SetActive(true);
		}
		else if (Total_script.team_enemy_ruzname == 2) {
			perspolis_harif_name.SetActive(true);
		}
		else if (Total_script.team_enemy_ruzname == 3) {
			tractor_harif_name.SetActive(true);
		}




		//players
		if (Total_script.mainPlayerUI ==1) //puya
		{
			// Same 1 to 20 numbering as the other screens. Any other value shows no figure.
			puya.SetActive(true);
		}
		else if(Total_script.mainPlayerUI == 2) //vorya
		{
			voria.SetActive(true);
		}

		else if(Total_script.mainPlayerUI == 3) //diabate
		{
			diabate.SetActive(true);
		}
		else if(Total_script.mainPlayerUI == 4) //rezaii
		{
			rezaii.SetActive(true);
		}


		else if(Total_script.mainPlayerUI == 5) //parastoo
		{
			parastu.SetActive(true);
		}
		else if(Total_script.mainPlayerUI == 6) //parisa
		{
			parisa.SetActive(true);
		}


		else if(Total_script.mainPlayerUI == 7) //majidi
		{
			majidi.SetActive(true);
		}


		else if (Total_script.mainPlayerUI == 8) //parsa
		{
			parsa.SetActive(true);
		}
		
		else if (Total_script.mainPlayerUI == 9) //rezaiian
		{
			rezaiian.SetActive(true);
		}
		else if (Total_script.mainPlayerUI == 10) //torabi
		{
			torabi.SetActive(true);
		}
		else if (Total_script.mainPlayerUI == 11) //alipour
		{
			alipur.SetActive(true);
		}


		else if (Total_script.mainPlayerUI == 12) //parmida
		{
			parmida.SetActive(true);
		}
		else if (Total_script.mainPlayerUI == 13) //paniz
		{
			paniz.SetActive(true);
		}



		else if (Total_script.mainPlayerUI == 14) //karimi
		{
			karimi.SetActive(true);
		}



		else if (Total_script.mainPlayerUI == 15) //pejman
		{
			pejman.SetActive(true);
		}
		else if (Total_script.mainPlayerUI == 16) //hatami
		{
			hatami.SetActive(true);
		}
		else if (Total_script.mainPlayerUI == 17) //ebrahimi
		{
			ebrahimi.SetActive(true);
		}
		else if (Total_script.mainPlayerUI == 18) //edinho
		{
			edinho.SetActive(true);
		}


		else if (Total_script.mainPlayerUI == 19) //ayda
		{
			ayda.SetActive(true);
		}
		else if (Total_script.mainPlayerUI == 20) //aysa
		{
			aysa.SetActive(true);
		}


		// Started by name, so this string must match the coroutine method's name.
		StartCoroutine("showNextBtn");


	}

	IEnumerator showNextBtn(){
		// WaitForSeconds runs on scaled time, so a changed Time.timeScale stretches or shortens
		// this 3.5 second delay.
		yield return new WaitForSeconds(3.5f);
		
		btn_next.SetActive(true);
	}


	public void Reload_scene()
	{
		// Only a stored 0 is raised to 1. GetInt returns 0 for a missing key, so the first call
		// creates the key, and any other stored value is left alone.
		if (PlayerPrefs.GetInt("akharinMarhale") == 0) {
			PlayerPrefs.SetInt("akharinMarhale", 1);
		}

		// Loads the scene at build index 1.
		SceneManager.LoadScene(1);
	}



}
