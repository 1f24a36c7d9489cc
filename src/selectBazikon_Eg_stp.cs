/*
 * Unlocks a bazikon entry by name (bazikon1, bazikon2 or bazikon3) and then animates it into view.
 * selectBazikon_Engage stores the name, and 0.05 s later unlockBazikon adds 999 to that entry's
 * values and calls update_options_on_server. The sorting panel and the unlock panel are then
 * shown. Closing them through close_unlock_new_Bazikon starts show_Bazikon_unlock, which reads
 * BazikonName_temp, so it only does anything once unlockBazikon has stored a matching name. That
 * coroutine calls total_script.onClick_next_bazikon, raises mainPlayerUI, turns on two effects and
 * resets the navigation buttons.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class selectBazikon_Eg_stp : MonoBehaviour {


	/// <summary>
	/// Supplies bazikon_center_in_arr, onClick_next_bazikon, mainPlayerUI and the buttons set at
	/// the end of show_Bazikon_unlock.
	/// </summary>
	public total_script total_script_in_selectBazikon_Eg_stp;
	public Engage_mgr Engage_mgr_in_selectBazikon_Eg_stp;

	public OptionGen OptionGen_in_selectBazikon_Eg_stp;
	/// <summary>
	/// bazikonha2_arr entries are reduced by 1 before they index options_value_masraf in
	/// unlockBazikon.
	/// </summary>
	public sandoogh sandoogh_in_selectBazikon_Eg_stp;



	/// <summary>
	/// Shown alongside Engage_mgr's Panel_Sorting and hidden again only by
	/// close_unlock_new_Bazikon.
	/// </summary>
	public GameObject Panel_unlock_new_bazikon;
	public GameObject GreenCore_BazikonUnlocK_eFECT;
	public GameObject CFX3_MagicAura_B_Runic_BazikonUnlocK_eFECT;


	/// <summary>
	/// Written by unlockBazikon and read by show_Bazikon_unlock to pick its branch; an unknown name
	/// leaves the old value in place.
	/// </summary>
	string BazikonName_temp;

	/// <summary>
	/// Holds the argument until the delayed coroutine reads it; a second call within 0.05 s
	/// overwrites it, so both coroutines act on the later name.
	/// </summary>
	string Eg_stp;
	public void selectBazikon_Engage(string Eg_stp_temp){
		
		Eg_stp=Eg_stp_temp;
		StartCoroutine("delay_selectBazikon_Engage");

	}

	IEnumerator delay_selectBazikon_Engage(){

		// After the delay, any name other than bazikon1, bazikon2 or bazikon3 does nothing.
		yield return new WaitForSeconds(.05f);

		if(Eg_stp=="bazikon1"){

			print("Eg_stp***************"+Eg_stp);

			unlockBazikon(Eg_stp);


			Engage_mgr_in_selectBazikon_Eg_stp.Panel_Sorting.SetActive(true);
			Panel_unlock_new_bazikon.SetActive(true);

		}else if(Eg_stp=="bazikon2"){

			print("Eg_stp***************"+Eg_stp);

			unlockBazikon(Eg_stp);

			Engage_mgr_in_selectBazikon_Eg_stp.Panel_Sorting.SetActive(true);
			Panel_unlock_new_bazikon.SetActive(true);


		}else if(Eg_stp=="bazikon3"){

			print("Eg_stp***************"+Eg_stp);

			unlockBazikon(Eg_stp);


			Engage_mgr_in_selectBazikon_Eg_stp.Panel_Sorting.SetActive(true);
			Panel_unlock_new_bazikon.SetActive(true);


		}
	}

	public void unlockBazikon(string BazikonName){

		BazikonName_temp=BazikonName;

		// Each branch adds 999 to the static itemOfOption_temp entry keyed by the name, and also
		// to one options_value_masraf slot. Example: with bazikon_center_in_arr = 4 and
		// bazikonha2_arr[5] = 7, bazikon1 adds 999 to options_value_masraf[6].
		if(BazikonName=="bazikon1"){

			OptionGen.itemOfOption_temp["bazikon1"]=OptionGen.itemOfOption_temp.Get<int>("bazikon1")
				+999;

			OptionGen_in_selectBazikon_Eg_stp.options_value_masraf

			[sandoogh_in_selectBazikon_Eg_stp.bazikonha2_arr[total_script_in_selectBazikon_Eg_stp.bazikon_center_in_arr+1]-1]
				+=999;


			// Called after both increments, so update_options_on_server sees the added values.
			OptionGen_in_selectBazikon_Eg_stp.update_options_on_server();


		}

		// Same as bazikon1, with an offset of 2 from bazikon_center_in_arr.
		if(BazikonName=="bazikon2"){

			OptionGen.itemOfOption_temp["bazikon2"]=OptionGen.itemOfOption_temp.Get<int>("bazikon2")
				+999;

			OptionGen_in_selectBazikon_Eg_stp.options_value_masraf

			[sandoogh_in_selectBazikon_Eg_stp.bazikonha2_arr[total_script_in_selectBazikon_Eg_stp.bazikon_center_in_arr+2]-1]
				+=999;


			OptionGen_in_selectBazikon_Eg_stp.update_options_on_server();


		}

		// Same again, with an offset of 3.
		if(BazikonName=="bazikon3"){

			OptionGen.itemOfOption_temp["bazikon3"]=OptionGen.itemOfOption_temp.Get<int>("bazikon3")
				+999;

			OptionGen_in_selectBazikon_Eg_stp.options_value_masraf

			[sandoogh_in_selectBazikon_Eg_stp.bazikonha2_arr[total_script_in_selectBazikon_Eg_stp.bazikon_center_in_arr+3]-1]
				+=999;


			OptionGen_in_selectBazikon_Eg_stp.update_options_on_server();



		}
	}



	public void close_unlock_new_Bazikon(){

		// Acts only while Panel_Sorting is active, so presses after the first neither hide
		// anything nor restart the animation.
		if(Engage_mgr_in_selectBazikon_Eg_stp.Panel_Sorting.activeSelf){

			Engage_mgr_in_selectBazikon_Eg_stp.Panel_Sorting.SetActive(false);
			Panel_unlock_new_bazikon.SetActive(false);

			StartCoroutine("show_Bazikon_unlock");

		}
	}
	/// <summary>
	/// Calls onClick_next_bazikon once for each step of the offset unlockBazikon used, 0.3 s apart:
	/// three times for bazikon3, two for bazikon2 and one for bazikon1.
	/// </summary>
	IEnumerator show_Bazikon_unlock(){

		if(BazikonName_temp=="bazikon3"){


			yield return new WaitForSeconds(.3f);

			total_script_in_selectBazikon_Eg_stp.onClick_next_bazikon();

			yield return new WaitForSeconds(.3f);

			total_script_in_selectBazikon_Eg_stp.onClick_next_bazikon();

			yield return new WaitForSeconds(.3f);

			total_script_in_selectBazikon_Eg_stp.onClick_next_bazikon();

			// Every branch raises mainPlayerUI by 1 right before turning on the green effect.
			total_script_in_selectBazikon_Eg_stp.mainPlayerUI+=1;


			GreenCore_BazikonUnlocK_eFECT.SetActive(true);

			yield return new WaitForSeconds(.6f);


			total_script_in_selectBazikon_Eg_stp.person_worldCup=false;

			yield return new WaitForSeconds(.2f);

			CFX3_MagicAura_B_Runic_BazikonUnlocK_eFECT.SetActive(true);



			yield return new WaitForSeconds(.2f);


			// Every branch ends with the same layout: btn_raghib_shansi usable, back_btn and
			// btn_next_person_worldCup shown, and the rest hidden.
			total_script_in_selectBazikon_Eg_stp.btn_raghib_shansi.interactable=true;

			total_script_in_selectBazikon_Eg_stp.lock_button.gameObject.SetActive(false); 
			total_script_in_selectBazikon_Eg_stp.btn_back_person_worldCup.gameObject.SetActive(false);
			total_script_in_selectBazikon_Eg_stp.back_btn.gameObject.SetActive(true);
			total_script_in_selectBazikon_Eg_stp.btn_next_person_worldCup.gameObject.SetActive(true);
			total_script_in_selectBazikon_Eg_stp.next_btn.gameObject.SetActive(false); 


		}
		else if(BazikonName_temp=="bazikon2"){

			yield return new WaitForSeconds(.3f);

			total_script_in_selectBazikon_Eg_stp.onClick_next_bazikon();

			yield return new WaitForSeconds(.3f);

			total_script_in_selectBazikon_Eg_stp.onClick_next_bazikon();

			// Only this branch waits a full second after its last step before raising
			// mainPlayerUI.
			yield return new WaitForSeconds(1f);

			total_script_in_selectBazikon_Eg_stp.mainPlayerUI+=1;


			GreenCore_BazikonUnlocK_eFECT.SetActive(true);

			yield return new WaitForSeconds(.6f);



			total_script_in_selectBazikon_Eg_stp.person_worldCup=false;

			yield return new WaitForSeconds(.2f);

			CFX3_MagicAura_B_Runic_BazikonUnlocK_eFECT.SetActive(true);


			yield return new WaitForSeconds(.2f);


			total_script_in_selectBazikon_Eg_stp.btn_raghib_shansi.interactable=true;

			total_script_in_selectBazikon_Eg_stp.lock_button.gameObject.SetActive(false);
			total_script_in_selectBazikon_Eg_stp.btn_back_person_worldCup.gameObject.SetActive(false);
			total_script_in_selectBazikon_Eg_stp.back_btn.gameObject.SetActive(true);
			total_script_in_selectBazikon_Eg_stp.btn_next_person_worldCup.gameObject.SetActive(true);
			total_script_in_selectBazikon_Eg_stp.next_btn.gameObject.SetActive(false); 



		}
		else if(BazikonName_temp=="bazikon1"){

			yield return new WaitForSeconds(.3f);

			total_script_in_selectBazikon_Eg_stp.onClick_next_bazikon();

			total_script_in_selectBazikon_Eg_stp.mainPlayerUI+=1;

			GreenCore_BazikonUnlocK_eFECT.SetActive(true);
			yield return new WaitForSeconds(.6f);

		
			total_script_in_selectBazikon_Eg_stp.person_worldCup=false;
			yield return new WaitForSeconds(.2f);

			CFX3_MagicAura_B_Runic_BazikonUnlocK_eFECT.SetActive(true);

			yield return new WaitForSeconds(.2f);

	
			total_script_in_selectBazikon_Eg_stp.btn_raghib_shansi.interactable=true;

			// Same button layout as the other two branches.
			total_script_in_selectBazikon_Eg_stp.lock_button.gameObject.SetActive(false);

			total_script_in_selectBazikon_Eg_stp.btn_back_person_worldCup.gameObject.SetActive(false);
			total_script_in_selectBazikon_Eg_stp.back_btn.gameObject.SetActive(true);
			total_script_in_selectBazikon_Eg_stp.btn_next_person_worldCup.gameObject.SetActive(true);
			total_script_in_selectBazikon_Eg_stp.next_btn.gameObject.SetActive(false); 

		}
	}

}
