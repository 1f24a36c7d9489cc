using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System;

/// <summary>
/// Turns named tutorial or celebration step strings into state changes on total_script and on UI
/// panels. Each opening branch nearly pauses play, and its matching close method undoes the same
/// steps.
/// </summary>
public class learnOption_Eg_stp : MonoBehaviour {
	/// <summary>
	/// Shared game state object. Every branch writes flags on it, and those flags are read outside
	/// this class.
	/// </summary>
	public total_script total_script_in_learnOption_Eg_stp;
	/// <summary>
	/// Supplies Panel_Sorting, the shared overlay that every tutorial branch shows and every close
	/// method hides.
	/// </summary>
	public Engage_mgr Engage_mgr_in_learnOption_Eg_stp;

	/// <summary>
	/// Each Panel_Amoozesh_ object is a tutorial panel shown by one branch. Each Panel_btn_ object
	/// carries a Canvas whose overrideSorting is switched on so that button draws above
	/// Panel_Sorting.
	/// </summary>
	public GameObject
		Panel_Amoozesh_btn_Separ_sade,
		Panel_Amoozesh_btn_Separ_ghodrati,
		Panel_Amoozesh_btn_darvazeban_hang,
		Panel_Amoozesh_defaei_faAl_shod,
		Panel_btn_Separ_sade,
		Panel_btn_Separ_ghodrati,
		Panel_btn_darvazeban_hang;

	/// <summary>
	/// Highlight images over the three tutorial buttons, shown with their tutorial and hidden by
	/// the matching close method.
	/// </summary>
	public Image
	pikan_img_btn_Separ_sade, 
	pikan_img_btn_Separ_ghodrati, 
	pikan_img_btn_darvazeban_hang ;

	/// <summary>
	/// Pool of normal celebration numbers 3 to 8. Each delayed pick appends all six again, so the
	/// list grows by six per call, but every number keeps an equal one-in-six chance.
	/// </summary>
	List<int> shadihaye_adi_faAl = new List<int>();
	/// <summary>
	/// Option number passed to total_script.active_option; only the option tutorial branches set
	/// it.
	/// </summary>
	int option_id;
	/// <summary>
	/// Set by any special celebration step. While true, instanstiate_shodi_marhalei schedules no
	/// random pick, and nothing in this class sets it back to false.
	/// </summary>
	bool shadihaye_khaas_faAl_marhalei;

	/// <summary>
	/// Compares Eg_stp against fixed step names. An unknown name changes nothing itself, but the
	/// lastRoundMarhale check at the end still runs on every call.
	/// </summary>
	public void learnOption_Engage(string Eg_stp){


		// A separate if, not part of the chain below, so this step matches none of the else-if
		// tests and then reaches the final check.
		if (Eg_stp == "faAlShodan_Ball_atashi")
		{
			total_script_in_learnOption_Eg_stp.ejaze_taghire_parametrHA_hengame_bazi = true;
			total_script_in_learnOption_Eg_stp.total_Ball_atashi = true;
		}


		// The five special celebration steps each open the parameter-change permission, raise
		// their own celebration flag and mark a special celebration as active, which stops the
		// random pick at the end of this method.
		if (Eg_stp == "faAlShodan_gitar")
		{
			print("Eg_stp***************"+ Eg_stp);
			total_script_in_learnOption_Eg_stp.ejaze_taghire_parametrHA_hengame_bazi = true;
			total_script_in_learnOption_Eg_stp.total_shodi_gitar = true;
			shadihaye_khaas_faAl_marhalei = true;
		}
		else if (Eg_stp == "faAlShodan_cr7")
		{
			print("Eg_stp***************"+ Eg_stp);
			total_script_in_learnOption_Eg_stp.ejaze_taghire_parametrHA_hengame_bazi = true;
			total_script_in_learnOption_Eg_stp.total_shodi_cr7 = true;
			shadihaye_khaas_faAl_marhalei = true;
		}
		else if (Eg_stp == "faAlShodan_f14")
		{
			print("Eg_stp***************"+ Eg_stp);
			total_script_in_learnOption_Eg_stp.ejaze_taghire_parametrHA_hengame_bazi = true;
			total_script_in_learnOption_Eg_stp.total_shadi_f14 = true;
			shadihaye_khaas_faAl_marhalei = true;
		}
		else if (Eg_stp == "faAlShodan_tractor")
		{
			print("Eg_stp***************"+ Eg_stp);
			total_script_in_learnOption_Eg_stp.ejaze_taghire_parametrHA_hengame_bazi = true;
			total_script_in_learnOption_Eg_stp.total_shodi_tratcor = true;
			shadihaye_khaas_faAl_marhalei = true;
		}
		else if (Eg_stp == "faAlShodan_gun")
		{
			print("Eg_stp***************"+ Eg_stp);
			// Like the other celebration steps, this one sets
			// ejaze_taghire_parametrHA_hengame_bazi.
			total_script_in_learnOption_Eg_stp.ejaze_taghire_parametrHA_hengame_bazi = true;
			total_script_in_learnOption_Eg_stp.total_shodi_gun = true;
			shadihaye_khaas_faAl_marhalei = true;
		}
		else if (Eg_stp == "Amoozesh_separ")
		{
			print("Eg_stp***************" + Eg_stp);
			Engage_mgr_in_learnOption_Eg_stp.Panel_Sorting.SetActive(true);
			Panel_btn_Separ_sade.GetComponent<Canvas>().overrideSorting = true;
			pikan_img_btn_Separ_sade.gameObject.SetActive(true);
			Panel_Amoozesh_btn_Separ_sade.SetActive(true);
			// At 0.001, one real second advances game time by one millisecond, so play is frozen
			// in effect while the UI still takes input.
			Time.timeScale = 0.001f;
			total_script_in_learnOption_Eg_stp.hTamrini = true;
		}

		else if (Eg_stp == "Amoozesh_Separ_ghodrati1")
		{
			print ("Eg_stp***************" + Eg_stp);
			Engage_mgr_in_learnOption_Eg_stp.Panel_Sorting.SetActive(true);
			Panel_btn_Separ_ghodrati.GetComponent<Canvas>().overrideSorting = true;
			pikan_img_btn_Separ_ghodrati.gameObject.SetActive(true);
			Panel_Amoozesh_btn_Separ_ghodrati.SetActive(true);
			Time.timeScale = 0.001f;
			total_script_in_learnOption_Eg_stp.hTamrini = true;
		}

		else if (Eg_stp == "Amoozesh_darvazeban_hang")
		{
			print ("Eg_stp***************" + Eg_stp);
			Engage_mgr_in_learnOption_Eg_stp.Panel_Sorting.SetActive(true);
			Panel_btn_darvazeban_hang.GetComponent<Canvas>().overrideSorting = true;
			pikan_img_btn_darvazeban_hang.gameObject.SetActive(true);
			Panel_Amoozesh_btn_darvazeban_hang.SetActive(true);
			Time.timeScale = 0.001f;
			total_script_in_learnOption_Eg_stp.hTamrini = true;
		}



		else if (Eg_stp == "faAlShodan_doodza")
		{
			print("Eg_stp***************" + Eg_stp);
			option_id = 18;
			total_script_in_learnOption_Eg_stp.active_option(option_id);

			Engage_mgr_in_learnOption_Eg_stp.Panel_Sorting.SetActive(true);
			// Lifting this canvas keeps the received-option panel visible and clickable above
			// Panel_Sorting.
			total_script_in_learnOption_Eg_stp.panel_option_recive.GetComponent<Canvas>().overrideSorting = true;
			Panel_Amoozesh_defaei_faAl_shod.SetActive(true);
			Time.timeScale = 0.001f;
			total_script_in_learnOption_Eg_stp.hTamrini = true;
		}

		else if (Eg_stp == "faAlShodan_roghan")
		{
			print("Eg_stp***************" + Eg_stp);
			option_id = 21;
			total_script_in_learnOption_Eg_stp.active_option(option_id);

			Engage_mgr_in_learnOption_Eg_stp.Panel_Sorting.SetActive(true);
			total_script_in_learnOption_Eg_stp.panel_option_recive.GetComponent<Canvas>().overrideSorting = true;
			Panel_Amoozesh_defaei_faAl_shod.SetActive(true);
			Time.timeScale = 0.001f;
			total_script_in_learnOption_Eg_stp.hTamrini = true;
		}

		else if (Eg_stp == "faAlShodan_enfejari")
		{
			print("Eg_stp***************" + Eg_stp);
			option_id = 30;
			total_script_in_learnOption_Eg_stp.active_option(option_id);

			Engage_mgr_in_learnOption_Eg_stp.Panel_Sorting.SetActive(true);
			total_script_in_learnOption_Eg_stp.panel_option_recive.GetComponent<Canvas>().overrideSorting = true;
			Panel_Amoozesh_defaei_faAl_shod.SetActive(true);
			Time.timeScale = 0.001f;
			total_script_in_learnOption_Eg_stp.hTamrini = true;
		}

		else if (Eg_stp == "faAlShodan_layser")
		{
			print("Eg_stp***************" + Eg_stp);
			option_id = 37;
			total_script_in_learnOption_Eg_stp.active_option(option_id);

			Engage_mgr_in_learnOption_Eg_stp.Panel_Sorting.SetActive(true);
			total_script_in_learnOption_Eg_stp.panel_option_recive.GetComponent<Canvas>().overrideSorting = true;
			Panel_Amoozesh_defaei_faAl_shod.SetActive(true);
			Time.timeScale = 0.001f;
			total_script_in_learnOption_Eg_stp.hTamrini = true;
		}

		else if (Eg_stp == "faAlShodan_chizkhorkardan")
		{
			print("Eg_stp***************" + Eg_stp);
			option_id = 39;
			total_script_in_learnOption_Eg_stp.active_option(option_id);

			Engage_mgr_in_learnOption_Eg_stp.Panel_Sorting.SetActive(true);
			total_script_in_learnOption_Eg_stp.panel_option_recive.GetComponent<Canvas>().overrideSorting = true;
			Panel_Amoozesh_defaei_faAl_shod.SetActive(true);
			Time.timeScale = 0.001f;
			total_script_in_learnOption_Eg_stp.hTamrini = true;
		}

		else if (Eg_stp == "faAlShodan_kalagh")
		{
			print("Eg_stp***************" + Eg_stp);
			option_id = 40;
			total_script_in_learnOption_Eg_stp.active_option(option_id);

			Engage_mgr_in_learnOption_Eg_stp.Panel_Sorting.SetActive(true);
			total_script_in_learnOption_Eg_stp.panel_option_recive.GetComponent<Canvas>().overrideSorting = true;
			Panel_Amoozesh_defaei_faAl_shod.SetActive(true);
			Time.timeScale = 0.001f;
			total_script_in_learnOption_Eg_stp.hTamrini = true;
		}

		else if (Eg_stp == "faAlShodan_ghat_bargh")
		{
			print("Eg_stp***************" + Eg_stp);
			option_id = 42;
			total_script_in_learnOption_Eg_stp.active_option(option_id);

			Engage_mgr_in_learnOption_Eg_stp.Panel_Sorting.SetActive(true);
			total_script_in_learnOption_Eg_stp.panel_option_recive.GetComponent<Canvas>().overrideSorting = true;
			Panel_Amoozesh_defaei_faAl_shod.SetActive(true);
			Time.timeScale = 0.001f;
			total_script_in_learnOption_Eg_stp.hTamrini = true;
		}

		else if (Eg_stp == "faAlShodan_bazikon_tavahomi")
		{
			print("Eg_stp***************" + Eg_stp);
			option_id = 48;
			total_script_in_learnOption_Eg_stp.active_option(option_id);

			Engage_mgr_in_learnOption_Eg_stp.Panel_Sorting.SetActive(true);
			total_script_in_learnOption_Eg_stp.panel_option_recive.GetComponent<Canvas>().overrideSorting = true;
			Panel_Amoozesh_defaei_faAl_shod.SetActive(true);
			Time.timeScale = 0.001f;
			total_script_in_learnOption_Eg_stp.hTamrini = true;
		}


		// Runs after any branch, or after none. After a special celebration step the flag is
		// already true, so nothing is scheduled.
		if (total_script_in_learnOption_Eg_stp.lastRoundMarhale) {
			instanstiate_shodi_marhalei ();
		}

	}


	/// <summary>
	/// Guarded by Panel_Sorting.activeSelf, so a second call does nothing. The guard passes
	/// whenever the shared overlay is visible, whichever tutorial opened it.
	/// </summary>
	public void closeAmoozesh_separ()
	{
		if (Engage_mgr_in_learnOption_Eg_stp.Panel_Sorting.activeSelf) {
			Panel_btn_Separ_sade.GetComponent<Canvas>().overrideSorting = false;
			pikan_img_btn_Separ_sade.gameObject.SetActive(false);
			Engage_mgr_in_learnOption_Eg_stp.Panel_Sorting.SetActive(false);
			Panel_Amoozesh_btn_Separ_sade.SetActive(false);
			// Restores normal speed after the 0.001 set when the tutorial opened.
			Time.timeScale = 1;
			total_script_in_learnOption_Eg_stp.hTamrini = false;
			total_script_in_learnOption_Eg_stp.halet_Amoozesh_Eg = false;
		}
	}

	public void closeAmoozesh_separ_ghodrati()
	{
		if (Engage_mgr_in_learnOption_Eg_stp.Panel_Sorting.activeSelf) {
			Panel_btn_Separ_ghodrati.GetComponent<Canvas>().overrideSorting = false;
			pikan_img_btn_Separ_ghodrati.gameObject.SetActive(false);
			Engage_mgr_in_learnOption_Eg_stp.Panel_Sorting.SetActive(false);
			Panel_Amoozesh_btn_Separ_ghodrati.SetActive(false);
			Time.timeScale = 1;
			total_script_in_learnOption_Eg_stp.hTamrini = false;
			total_script_in_learnOption_Eg_stp.halet_Amoozesh_Eg = false;
		}

	}

	public void closeAmoozesh_darvazeban_hang()
	{
		if (Engage_mgr_in_learnOption_Eg_stp.Panel_Sorting.activeSelf) {
			Panel_btn_darvazeban_hang.GetComponent<Canvas>().overrideSorting = false;
			pikan_img_btn_darvazeban_hang.gameObject.SetActive(false);
			Engage_mgr_in_learnOption_Eg_stp.Panel_Sorting.SetActive(false);
			Panel_Amoozesh_btn_darvazeban_hang.SetActive(false);
			Time.timeScale = 1;
			total_script_in_learnOption_Eg_stp.hTamrini = false;
			total_script_in_learnOption_Eg_stp.halet_Amoozesh_Eg = false;
		}

	}


	/// <summary>
	/// Unlike the other close methods, the last two assignments sit outside the guard, so they run
	/// even when the overlay is already hidden.
	/// </summary>
	public void closeAmoozesh_defaei_faAl_shod()
	{
		if(Engage_mgr_in_learnOption_Eg_stp.Panel_Sorting.activeSelf){
			total_script_in_learnOption_Eg_stp.panel_option_recive.GetComponent<Canvas> ().overrideSorting = false;
			Engage_mgr_in_learnOption_Eg_stp.Panel_Sorting.SetActive(false);
			Panel_Amoozesh_defaei_faAl_shod.SetActive(false);
			Time.timeScale = 1;
			total_script_in_learnOption_Eg_stp.hTamrini = false;
		}
		total_script_in_learnOption_Eg_stp.niaz_be_start_aval_zamin = false;
		total_script_in_learnOption_Eg_stp.halet_Amoozesh_Eg = false;
	}



	/// <summary>
	/// Schedules the delayed pick only when no special celebration is active.
	/// </summary>
	public void instanstiate_shodi_marhalei ()
	{
		if (!shadihaye_khaas_faAl_marhalei) {
			StartCoroutine (delay_instanstiate_shodi_marhalei ());
		}
	}

	/// <summary>
	/// Picks one normal celebration at random and clears the special ones. It may then pick one
	/// special celebration on top.
	/// </summary>
	IEnumerator delay_instanstiate_shodi_marhalei ()
	{
		// WaitForSeconds counts scaled time. If Time.timeScale is still 0.001 from an open
		// tutorial, this wait lasts about 1000 real seconds.
		yield return new WaitForSeconds (1f);

		// The permission flag is raised before any celebration flag changes, as in the special
		// celebration branches.
		total_script_in_learnOption_Eg_stp.ejaze_taghire_parametrHA_hengame_bazi = true;

		shadihaye_adi_faAl.Add (3);
		shadihaye_adi_faAl.Add (4);
		shadihaye_adi_faAl.Add (5);
		shadihaye_adi_faAl.Add (6);
		shadihaye_adi_faAl.Add (7);
		shadihaye_adi_faAl.Add (8);

		// With int arguments, Range excludes the max, so a is always a valid index from 0 to Count
		// minus 1.
		int a = UnityEngine.Random.Range (0, shadihaye_adi_faAl.Count);
		// Exactly one of the six blocks below matches. It raises its victory flag and lowers the
		// other five, so only one normal celebration flag is true afterwards.
		if (shadihaye_adi_faAl [a] == 3) {
			total_script_in_learnOption_Eg_stp.total_shodi_victory1 = true;
			total_script_in_learnOption_Eg_stp.total_shodi_victory2 = false;
			total_script_in_learnOption_Eg_stp.total_shodi_victory3 = false;
			total_script_in_learnOption_Eg_stp.total_shodi_victory4 = false;
			total_script_in_learnOption_Eg_stp.total_shodi_victory5 = false;
			total_script_in_learnOption_Eg_stp.total_shodi_victory6 = false;

			print ("total_shodi_victory1--------------------------" + total_script_in_learnOption_Eg_stp.total_shodi_victory1);
		}
		if (shadihaye_adi_faAl [a] == 4) {
			total_script_in_learnOption_Eg_stp.total_shodi_victory2 = true;
			total_script_in_learnOption_Eg_stp.total_shodi_victory1 = false;
			total_script_in_learnOption_Eg_stp.total_shodi_victory3 = false;
			total_script_in_learnOption_Eg_stp.total_shodi_victory4 = false;
			total_script_in_learnOption_Eg_stp.total_shodi_victory5 = false;
			total_script_in_learnOption_Eg_stp.total_shodi_victory6 = false;

			print ("total_shodi_victory2--------------------------" + total_script_in_learnOption_Eg_stp.total_shodi_victory2);
		}
		if (shadihaye_adi_faAl [a] == 5) {
			total_script_in_learnOption_Eg_stp.total_shodi_victory3 = true;
			total_script_in_learnOption_Eg_stp.total_shodi_victory1 = false;
			total_script_in_learnOption_Eg_stp.total_shodi_victory2 = false;
			total_script_in_learnOption_Eg_stp.total_shodi_victory4 = false;
			total_script_in_learnOption_Eg_stp.total_shodi_victory5 = false;
			total_script_in_learnOption_Eg_stp.total_shodi_victory6 = false;

			print ("total_shodi_victory3--------------------------" + total_script_in_learnOption_Eg_stp.total_shodi_victory3);
		}
		if (shadihaye_adi_faAl [a] == 6) {
			total_script_in_learnOption_Eg_stp.total_shodi_victory4 = true;
			total_script_in_learnOption_Eg_stp.total_shodi_victory1 = false;
			total_script_in_learnOption_Eg_stp.total_shodi_victory2 = false;
			total_script_in_learnOption_Eg_stp.total_shodi_victory3 = false;
			total_script_in_learnOption_Eg_stp.total_shodi_victory5 = false;
			total_script_in_learnOption_Eg_stp.total_shodi_victory6 = false;

			print ("total_shodi_victory4--------------------------" + total_script_in_learnOption_Eg_stp.total_shodi_victory4);
		}
		if (shadihaye_adi_faAl [a] == 7) {
			total_script_in_learnOption_Eg_stp.total_shodi_victory5 = true;
			total_script_in_learnOption_Eg_stp.total_shodi_victory1 = false;
			total_script_in_learnOption_Eg_stp.total_shodi_victory2 = false;
			total_script_in_learnOption_Eg_stp.total_shodi_victory3 = false;
			total_script_in_learnOption_Eg_stp.total_shodi_victory4 = false;
			total_script_in_learnOption_Eg_stp.total_shodi_victory6 = false;

			print ("total_shodi_victory5--------------------------" + total_script_in_learnOption_Eg_stp.total_shodi_victory5);
		}

		if (shadihaye_adi_faAl [a] == 8) {
			total_script_in_learnOption_Eg_stp.total_shodi_victory6 = true;
			total_script_in_learnOption_Eg_stp.total_shodi_victory1 = false;
			total_script_in_learnOption_Eg_stp.total_shodi_victory2 = false;
			total_script_in_learnOption_Eg_stp.total_shodi_victory3 = false;
			total_script_in_learnOption_Eg_stp.total_shodi_victory4 = false;
			total_script_in_learnOption_Eg_stp.total_shodi_victory5 = false;

			print ("total_shodi_victory6--------------------------" + total_script_in_learnOption_Eg_stp.total_shodi_victory6);
		}


		// All special celebration flags are cleared before the optional draw below, so at most one
		// of them is true when the coroutine ends.
		total_script_in_learnOption_Eg_stp.total_shodi_cr7 = false;
		total_script_in_learnOption_Eg_stp.total_shodi_gun = false;
		total_script_in_learnOption_Eg_stp.total_shodi_gitar = false;
		total_script_in_learnOption_Eg_stp.total_shodi_tratcor = false;
		total_script_in_learnOption_Eg_stp.total_shadi_f14 = false;

		print ("@@@@@@@@@@@@@instanstiate_shodi--------------------------");
		int random_shadi_khaas;
		// The special draw happens only above level 80, and only when level plus the stored
		// akharinMarhaleCUP value is a multiple of 4; GetInt returns 0 when the key is missing.
		// For example, level 82 with a stored 2 gives 84, which qualifies, while level 83 with a
		// stored 2 gives 85, which does not.
		if (total_script_in_learnOption_Eg_stp.level > 80 && (total_script_in_learnOption_Eg_stp.level +PlayerPrefs.GetInt ("akharinMarhaleCUP")) % 4 == 0) {
			// Int Range gives 0 to 11, twelve equally likely outcomes.
			random_shadi_khaas = UnityEngine.Random.Range (0, 12);
			print ("random_shadi_khaas   "+random_shadi_khaas);
			// Weights out of 12: values 0 to 4 choose gitar (5), 5 to 6 tractor (2), 7 to 8 cr7
			// (2), 9 to 10 f14 (2), and 11 gun (1). The last test always holds for the remaining
			// value.
			if (random_shadi_khaas <= 4) {
				total_script_in_learnOption_Eg_stp.total_shodi_gitar = true;
			} else if (random_shadi_khaas <= 6) {
				total_script_in_learnOption_Eg_stp.total_shodi_tratcor = true;
			} else if (random_shadi_khaas <= 8) {
				total_script_in_learnOption_Eg_stp.total_shodi_cr7 = true;
			} else if (random_shadi_khaas <= 10) {
				total_script_in_learnOption_Eg_stp.total_shadi_f14 = true;
			} else if (random_shadi_khaas <= 11) {
				total_script_in_learnOption_Eg_stp.total_shodi_gun = true;
			}
		}
	}
}
