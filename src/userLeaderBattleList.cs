/*
 * Builds one leaderboard row for each record it is given. Each row shows rank, name and score, and
 * its background marks whether the row belongs to the logged-in user. The row also gets an
 * impression bar: green when the score is at or above the average over both groups, red when it is
 * below. The metric in use comes from group_mgr_userleaderList, and the sums and user counts come
 * from resultGrpBattle_in_userLeaderBattleList. Clicking a row opens a two-button panel for that
 * user.
 */
using UnityEngine;
using UnityEngine.UI;

public class userLeaderBattleList : MonoBehaviour{
	public group_mgr group_mgr_userleaderList;
	public userLeaderBattleClass usersLeaderBattlePrefab;

	public resultGrpBattle resultGrpBattle_in_userLeaderBattleList;
	public GameObject Panel_user_2btn;
	public userLeaderBattleClass userClass_temp;


	public Text txt_Member_Panel_2btn;



	/// <summary>
	/// The record is split on ';'. Field 0 is the user code, field 1 the name and field 2 an
	/// integer score. Parse throws on a non-integer score, and a record with fewer than three
	/// fields throws an index error. shomare_record is the zero-based position, so the rank shown
	/// is one higher.
	/// </summary>
	public void set_radifha_usersLeaderBattle(string record,int shomare_record){
		var recordArray=record.Split(';');



		// Only logs each field except the last.
		for (int i = 0; i < recordArray.Length-1; i++)
		{
			print(recordArray[i]);
		}

		userLeaderBattleClass newUSER = Instantiate(usersLeaderBattlePrefab) as userLeaderBattleClass;
		newUSER.transform.SetParent(transform);
		RectTransform ss = newUSER.GetComponent<RectTransform>();
		Vector2 n = new Vector2(1f , 1f);
		// SetParent keeps the world transform by default, which can change local scale under a
		// scaled canvas, so the row's scale is set back to 1.
		ss.localScale = n;

		//code_user;name_user;metrix1;metrix2;metrix3;dateLogin

		newUSER.txt_Rank.text="";
		newUSER.txt_Rank.text=(shomare_record+1).ToString();

		newUSER.code_user_cls=recordArray[0].ToString();

		// Compares the row's code with the code stored for the logged-in user to pick the
		// highlight sprite.
		if(newUSER.code_user_cls==PlayerPrefs.GetString("code_user")){

			newUSER.bg_rank.sprite=group_mgr_userleaderList.bg_row_leaderBoard_me;
		}else{
			
			newUSER.bg_rank.sprite=group_mgr_userleaderList.bg_row_leaderBoard_other;
		}


		newUSER.txt_USER.text=recordArray[1].ToString();
		newUSER.name_user_cls=recordArray[1].ToString();

		newUSER.txt_metrixScore.text=recordArray[2].ToString();
		newUSER.metrixScore_cls=System.Int32.Parse(recordArray[2]);

		print("group_mgr_userleaderList.metrix  "+group_mgr_userleaderList.metrix);
		// Any metric value other than metrix1, metrix2 or metrix3 leaves the impression bars as
		// the prefab has them.
		if(group_mgr_userleaderList.metrix=="metrix1"){
			int sum_ALL = resultGrpBattle_in_userLeaderBattleList.sum_My_metrix1 +resultGrpBattle_in_userLeaderBattleList.sum_harif_metrix1;
			int count_ALL =  resultGrpBattle_in_userLeaderBattleList.Count_User_My + resultGrpBattle_in_userLeaderBattleList.Count_User_harif;

			// Float division does not throw. If both counts are zero the result is NaN, NaN > 0 is
			// false, and no bar is set.
			float average = ((float)sum_ALL / (float)count_ALL); 
			if(average>0)
			{
				// Worked case: sums 300 + 100 over 4 + 4 users give an average of 50. A score of
				// 80 gives 1.6, which takes the green branch.
				if(((float)newUSER.metrixScore_cls/(float)average) >= 1){  //yani bishtar az miangin ast ghabell green

					float value_Color_Green=0f;
					// Green shows the score's share of its own group's total. A value of 1 selects
					// the "My" sums, and any other value selects the harif sums. With the "My" sum
					// at 300, 80 / 300 gives a fill of 0.267 and the text "% 27 +", since ToInt32
					// rounds.
					if(group_mgr_userleaderList.MyGrp_or_HarifGrp_temp == 1)
					{
						print("sum_My_metrix1  "+resultGrpBattle_in_userLeaderBattleList.sum_My_metrix1);
						print("newUSER.metrixScore_cls  "+newUSER.metrixScore_cls);
						value_Color_Green=0f;
						if (resultGrpBattle_in_userLeaderBattleList.sum_My_metrix1 > 0)
							value_Color_Green=(float)newUSER.metrixScore_cls/(float)resultGrpBattle_in_userLeaderBattleList.sum_My_metrix1; 	
					}else{
						value_Color_Green=0f;
						if (resultGrpBattle_in_userLeaderBattleList.sum_harif_metrix1 > 0)
							value_Color_Green=(float)newUSER.metrixScore_cls/(float)resultGrpBattle_in_userLeaderBattleList.sum_harif_metrix1; 	
						print("sum_harif_metrix1  "+resultGrpBattle_in_userLeaderBattleList.sum_harif_metrix1);
						print("newUSER.metrixScore_cls  "+newUSER.metrixScore_cls);
					}

					print("value_Color_Green  "+value_Color_Green);
					newUSER.fill_green_impression.fillAmount = value_Color_Green;
					// Exactly one of the two bars is shown for a row.
					newUSER.fill_green_impression.gameObject.SetActive(true);
					newUSER.fill_red_impression.gameObject.SetActive(false);
					newUSER.txt_percent_impression.text="% "+System.Convert.ToInt32(value_Color_Green * 100)+" +";

				}else{    //yani bishtar kamtar kamtar miangin ast ghabele red

					// Red is how far below the average, in percent: a score of 60 against 100
					// gives 40 and "% 40 -"; the bar is filled to 0.4.
					float value_Color_Red=100-(100*(float)(newUSER.metrixScore_cls/(float)average));
					print("value_Color_Red  "+value_Color_Red);
					newUSER.fill_red_impression.fillAmount = value_Color_Red / 100;

					newUSER.fill_green_impression.gameObject.SetActive(false);
					newUSER.fill_red_impression.gameObject.SetActive(true);
					newUSER.txt_percent_impression.text="% "+System.Convert.ToInt32(value_Color_Red)+" -";

				}
			}
		}
		else if(group_mgr_userleaderList.metrix=="metrix2"){

			// Same rules as metrix1, using the metrix2 sums.
			int sum_ALL = resultGrpBattle_in_userLeaderBattleList.sum_My_metrix2 +resultGrpBattle_in_userLeaderBattleList.sum_harif_metrix2;
			int count_ALL =  resultGrpBattle_in_userLeaderBattleList.Count_User_My + resultGrpBattle_in_userLeaderBattleList.Count_User_harif;

			float average = ((float)sum_ALL / (float)count_ALL); 
			if(average>0)
			{
				if(((float)newUSER.metrixScore_cls/(float)average) >= 1)
				{  //yani bishtar az miangin ast ghabell green

					float value_Color_Green=0f;
					if(group_mgr_userleaderList.MyGrp_or_HarifGrp_temp == 1)
					{
						print("sum_My_metrix2  "+resultGrpBattle_in_userLeaderBattleList.sum_My_metrix2);
						print("newUSER.metrixScore_cls  "+newUSER.metrixScore_cls);
						value_Color_Green=0f;
						if (resultGrpBattle_in_userLeaderBattleList.sum_My_metrix2 > 0)
							value_Color_Green=(float)newUSER.metrixScore_cls/(float)resultGrpBattle_in_userLeaderBattleList.sum_My_metrix2; 	
					}else{
						value_Color_Green=0f;
						if (resultGrpBattle_in_userLeaderBattleList.sum_harif_metrix2 > 0)
							value_Color_Green=(float)newUSER.metrixScore_cls/(float)resultGrpBattle_in_userLeaderBattleList.sum_harif_metrix2; 	
						print("sum_harif_metrix2  "+resultGrpBattle_in_userLeaderBattleList.sum_harif_metrix2);
						print("newUSER.metrixScore_cls  "+newUSER.metrixScore_cls);
					}

					print("value_Color_Green  "+value_Color_Green);
					newUSER.fill_green_impression.fillAmount = value_Color_Green;
					newUSER.fill_green_impression.gameObject.SetActive(true);
					newUSER.fill_red_impression.gameObject.SetActive(false);
					newUSER.txt_percent_impression.text="% "+System.Convert.ToInt32(value_Color_Green * 100)+" +";
				}
				else
				{    //yani bishtar kamtar kamtar miangin ast ghabele red

					// The score is promoted to float before the division, so this gives the same
					// value as the metrix1 branch.
					float value_Color_Red=100-(100*(float)(newUSER.metrixScore_cls/(float)average));
					print("value_Color_Red  "+value_Color_Red);
					newUSER.fill_red_impression.fillAmount = value_Color_Red / 100;

					newUSER.fill_green_impression.gameObject.SetActive(false);
					newUSER.fill_red_impression.gameObject.SetActive(true);
					newUSER.txt_percent_impression.text="% "+System.Convert.ToInt32(value_Color_Red)+" -";
				}
			}
		}else if(group_mgr_userleaderList.metrix=="metrix3"){
			
			print("group_mgr_userleaderList.metrix**********  "+group_mgr_userleaderList.metrix);
			int sum_ALL = resultGrpBattle_in_userLeaderBattleList.sum_My_metrix3 +resultGrpBattle_in_userLeaderBattleList.sum_harif_metrix3;
			int count_ALL =  resultGrpBattle_in_userLeaderBattleList.Count_User_My + resultGrpBattle_in_userLeaderBattleList.Count_User_harif;

			float average = ((float)sum_ALL / (float)count_ALL); 
			if(average>0)
			{
				if(((float)newUSER.metrixScore_cls/(float)average) >= 1){  //yani bishtar az miangin ast ghabell green

					float value_Color_Green=0f;
					if(group_mgr_userleaderList.MyGrp_or_HarifGrp_temp == 1)
					{
						print("sum_My_metrix3  "+resultGrpBattle_in_userLeaderBattleList.sum_My_metrix3);
						print("newUSER.metrixScore_cls  "+newUSER.metrixScore_cls);
						value_Color_Green=0f;
						if (resultGrpBattle_in_userLeaderBattleList.sum_My_metrix3 > 0)
							value_Color_Green=(float)newUSER.metrixScore_cls/(float)resultGrpBattle_in_userLeaderBattleList.sum_My_metrix3; 	
					}else{
						value_Color_Green=0f;
						if (resultGrpBattle_in_userLeaderBattleList.sum_harif_metrix3 > 0)
							value_Color_Green=(float)newUSER.metrixScore_cls/(float)resultGrpBattle_in_userLeaderBattleList.sum_harif_metrix3; 	
						print("sum_harif_metrix3  "+resultGrpBattle_in_userLeaderBattleList.sum_harif_metrix3);
						print("newUSER.metrixScore_cls  "+newUSER.metrixScore_cls);
					}

					print("value_Color_Green  "+value_Color_Green);
					newUSER.fill_green_impression.fillAmount = value_Color_Green;
					newUSER.fill_green_impression.gameObject.SetActive(true);
					newUSER.fill_red_impression.gameObject.SetActive(false);
					newUSER.txt_percent_impression.text="% "+System.Convert.ToInt32(value_Color_Green * 100)+" +";

				}else{    //yani bishtar kamtar kamtar miangin ast ghabele red

					// The grouping here differs from the other branches but the value is the same.
					// A score of 45 against an average of 60 gives 100 - 75 = 25, so the fill is
					// 0.25 and the text is "% 25 -".
					float value_Color_Red=100-(100*(float)newUSER.metrixScore_cls/average);
					print("value_Color_Red  "+value_Color_Red);
					newUSER.fill_red_impression.fillAmount = value_Color_Red / 100;

					newUSER.fill_green_impression.gameObject.SetActive(false);
					newUSER.fill_red_impression.gameObject.SetActive(true);
					newUSER.txt_percent_impression.text="% "+System.Convert.ToInt32(value_Color_Red)+" -";

				}
			}
		}




		// The lambda captures this row's newUSER, so each button passes its own row.
		newUSER.btn_user_touch.onClick.AddListener(()=>{

			btn_user_touch_shod(newUSER);  


		});


	}



	/// <summary>
	/// Stores the clicked row in userClass_temp for later use by the panel's buttons, then shows
	/// the panel with that user's name.
	/// </summary>
	public void btn_user_touch_shod(userLeaderBattleClass user_click){
		print("btn_user_touch_shod");
		userClass_temp=user_click;
		Panel_user_2btn.SetActive(true);
		txt_Member_Panel_2btn.text=userClass_temp.name_user_cls;

	}

}
