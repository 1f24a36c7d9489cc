/*
 * Fills a profile screen from ';'-separated server records. insatiate_statue takes one record per
 * award and uses field 0 as a tag and field 1 as a count. It then shows that award's on object,
 * hides its off object and sets its counter text. insatiate_profile takes one record of account
 * stats: field 3 picks a club among fakeMgr.teams, field 4 is a bit mask that turns on that club's
 * card images, and fields 5 to 20 fill the online and stage statistics texts. Both methods parse
 * fields with int.Parse, so a non-numeric or missing field throws before the later fields are
 * written.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class profile_mgr : MonoBehaviour
{
	

	/// <summary>
	/// Each award has an on/off pair; insatiate_statue shows the on object and hides the off
	/// object, and nothing in this class switches them back, so a shown award stays shown.
	/// </summary>
	public GameObject cupPack_starBoronz_on;
	public GameObject cupPack_starBoronz_off;

	public GameObject cupPack_starSilver_on;
	public GameObject cupPack_starSilver_off;

	public GameObject cupPack_starGold_on;
	public GameObject cupPack_starGold_off;

	public GameObject cupPack_starInGameplay_on;
	public GameObject cupPack_starInGameplay_off;

	public GameObject cupPack_drible_on;
	public GameObject cupPack_drible_off;

	public GameObject cupPack_almas_on;
	public GameObject cupPack_almas_off;


	public GameObject cupPack_beduneBakht_on;
	public GameObject cupPack_beduneBakht_off;

	public GameObject cupPack_hatrik_on;
	public GameObject cupPack_hatrik_off;

	public GameObject cupPack_aghayeGoal_on;
	public GameObject cupPack_aghayeGoal_off;

	/**********************شمارنده های تحلیل عملکرد JAZB اسم ان ها***************************/
	public Text cupPack_starBoronz_num_txt;
	public Text cupPack_starSilver_num_txt;
	public Text cupPack_starGold_num_txt;
	public Text cupPack_starInGameplay_num_txt;
	public Text cupPack_drible_num_txt;
	public Text cupPack_almas_num_txt;
	public Text cupPack_beduneBakht_num_txt;
	public Text cupPack_hatrik_num_txt;
	public Text cupPack_aghayeGoal_num_txt;



	/*==========================================================================
	// تغییرات مربوط به رنک تو گروه
	//==========================================================================*/
	public Text txt_rankGrpUser;
	public Text txt_rankUserInGrp;

	/*==========================================================================
	// تغییرات مربوط به دیتاهای حساب کاربریء
	//==========================================================================*/
	public Text txt_sumOf_TedadeBaziOnline;
	public Text txt_sumOf_WinOnline;
	public Text txt_sumOf_LostOnline;
	public Image img_sumOf_LostOnline;
	public Text txt_recordWinOnline;
	public Text txt_winPercentMarhaleii;
	public Text txt_bordMarhaleii;
	public Text txt_bakhtMarhaleii;
	public Text txt_recordBordMarhaleii;
	public Text txt_tedadGoalZadeMarhaleii;
	public Text txt_nerkhShootBeGoalMarhaleii;
	public Text txt_StarDaryaftShodeTotal;
	public Text txt_shekarAlmasTotal;
	public Text txt_shekarStarDarZaminTotal;
	public Text txt_dribleTotal;
	public Text txt_tedadmarhaleCUP;
	public Text txt_rankLeaderKoli;

	/*********************************************************************
	 * تغییرات مربوط به تصاویر کارت باشگاه
	 * *******************************************************************/
	public GameObject[] Esteghal_img = new GameObject[7];
	public GameObject[] Perspolis_img = new GameObject[7];
	public GameObject[] Tractor_img = new GameObject[7];


	public void insatiate_statue(string record, int shomare_record)
	{
		// A record with no ';' gives a single field, and a matching branch below then throws
		// IndexOutOfRangeException when it reads data[1].
		string[] data = record.Split(';');

		for (int i = 0; i < data.Length - 1; i++)
		{
			print(data[i]);

		}
		// Tags are matched exactly and case-sensitively; an unknown tag falls through every branch
		// and changes nothing.
		if (data[0] == "setare3")
		{
			cupPack_starBoronz_on.SetActive(true);
			cupPack_starBoronz_off.SetActive(false);
			// Parsing and reprinting normalises the count, so "007" shows as "7"; a non-number
			// throws FormatException after the on/off objects have already been switched.
			cupPack_starBoronz_num_txt.text = int.Parse(data[1]).ToString();


		}

		else if (data[0] == "setare2")
		{

			cupPack_starSilver_on.SetActive(true);
			cupPack_starSilver_off.SetActive(false);
			cupPack_starSilver_num_txt.text = int.Parse(data[1]).ToString();

		}

		else if (data[0] == "setare1")
		{

			cupPack_starGold_on.SetActive(true);
			cupPack_starGold_off.SetActive(false);
			cupPack_starGold_num_txt.text = int.Parse(data[1]).ToString();

		}

		else if (data[0] == "Chalesh_Saturday1")
		{

			cupPack_almas_on.SetActive(true);
			cupPack_almas_off.SetActive(false);
			cupPack_almas_num_txt.text = int.Parse(data[1]).ToString();

		}

		else if (data[0] == "Chalesh_Sunday1")
		{

			cupPack_drible_on.SetActive(true);
			cupPack_drible_off.SetActive(false);
			cupPack_drible_num_txt.text = int.Parse(data[1]).ToString();


		}

		else if (data[0] == "Chalesh_Monday1")
		{

			cupPack_starInGameplay_on.SetActive(true);
			cupPack_starInGameplay_off.SetActive(false);
			cupPack_starInGameplay_num_txt.text = int.Parse(data[1]).ToString();


		}

		else if (data[0] == "Chalesh_Tuesday1")
		{

			cupPack_beduneBakht_on.SetActive(true);
			cupPack_beduneBakht_off.SetActive(false);
			cupPack_beduneBakht_num_txt.text = int.Parse(data[1]).ToString();


		}

		else if (data[0] == "Chalesh_Wednesday1")
		{

			cupPack_aghayeGoal_on.SetActive(true);
			cupPack_aghayeGoal_off.SetActive(false);
			cupPack_aghayeGoal_num_txt.text = int.Parse(data[1]).ToString();

		}

		else if (data[0] == "Chalesh_Thursday1")
		{

			cupPack_hatrik_on.SetActive(true);
			cupPack_hatrik_off.SetActive(false);
			cupPack_hatrik_num_txt.text = int.Parse(data[1]).ToString();



		}



	}


	/*****************************************************************************
		* تغییرات مربوط به تمام دیتاهای حساب کاربریء :شروع
		* **************************************************************************/
	public void insatiate_profile(string record, int shomare_record)
	{
		string[] data = record.Split(';');
		int temp;
		for (int i = 0; i < data.Length - 1; i++)
		{
			print(data[i]);

		}

		// Each club branch below decodes this mask the same way, testing from the highest value
		// (32) down and subtracting each set value so the next test sees only the lower bits. For
		// example 37 activates images 6 (32), 3 (4) and 1 (1), then image 0.
		int stament = int.Parse(data[4]);
		// Field 3 is parsed again in each condition; a club id that matches none of the three
		// branches leaves all card images untouched but still fills the statistics below.
		if (int.Parse(data[3]) == (int)fakeMgr.teams.esteghal)
		{

			temp = stament;
			if (temp / 32 == 1)
			{

				Esteghal_img[6].SetActive(true);
				temp = temp - 32;
			}

			if (temp / 16 == 1)
			{

				Esteghal_img[5].SetActive(true);
				temp = temp - 16;
			}
			if (temp / 8 == 1)
			{

				Esteghal_img[4].SetActive(true);
				temp = temp - 8;
			}
			if (temp / 4 == 1)
			{

				Esteghal_img[3].SetActive(true);
				temp = temp - 4;
			}
			if (temp / 2 == 1)
			{

				Esteghal_img[2].SetActive(true);
				temp = temp - 2;
			}
			if (temp / (1) == 1)
			{

				Esteghal_img[1].SetActive(true);
				temp = temp - 1;
			}
			Esteghal_img[0].SetActive(true);


		}

		else if (int.Parse(data[3]) == (int)fakeMgr.teams.perspolis)
		{
			// Same decoding as the first club, written onto Perspolis_img; the prints only log the
			// remaining mask value.
			temp = stament;
			if (temp / 32 == 1)
			{

				Perspolis_img[6].SetActive(true);
				temp = temp - 32;
			}

			if (temp / 16 == 1)
			{

				Perspolis_img[5].SetActive(true);
				temp = temp - 16;
			}
			if (temp / 8 == 1)
			{

				Perspolis_img[4].SetActive(true);
				temp = temp - 8;
			}
			if (temp / 4 == 1)
			{

				Perspolis_img[3].SetActive(true);
				temp = temp - 4;
			}
			if (temp / 2 == 1)
			{

				Perspolis_img[2].SetActive(true);
				temp = temp - 2;
				print("temp  " + temp);
			}
			if (temp / (1) == 1)
			{
				print("temp  " + temp);
				Perspolis_img[1].SetActive(true);
				temp = temp - 1;
			}
			print("temp  " + temp);
			Perspolis_img[0].SetActive(true);


		}

		else if (int.Parse(data[3]) == (int)fakeMgr.teams.tractor)
		{
			temp = stament;
			if (temp / 32 == 1)
			{

				Tractor_img[6].SetActive(true);
				temp = temp - 32;
			}

			if (temp / 16 == 1)
			{

				Tractor_img[5].SetActive(true);
				temp = temp - 16;
			}
			if (temp / 8 == 1)
			{

				Tractor_img[4].SetActive(true);
				temp = temp - 8;
			}
			if (temp / 4 == 1)
			{

				Tractor_img[3].SetActive(true);
				temp = temp - 4;
			}
			if (temp / 2 == 1)
			{

				Tractor_img[2].SetActive(true);
				temp = temp - 2;
			}
			if (temp / (1) == 1)
			{

				Tractor_img[1].SetActive(true);
				temp = temp - 1;
			}
			Tractor_img[0].SetActive(true);


		}



		// Online stats are shown only when the game count in field 5 is above 1, which also keeps
		// the divisions below away from zero; a count of 0 or 1 shows zeros.
		if (int.Parse(data[5]) > 1)
		{


			txt_sumOf_TedadeBaziOnline.text = int.Parse(data[5]).ToString();
			// Win and loss percentages are shares of games played, rounded to a whole number: 13
			// wins of 20 games gives 100f*13/20 = 65, shown as "65%", and 2 of 3 gives 66.67,
			// shown as "67%".
			txt_sumOf_WinOnline.text = Convert.ToInt32(100f * int.Parse(data[6]) / int.Parse(data[5])).ToString() + "%";
			txt_sumOf_LostOnline.text = Convert.ToInt32(100f * int.Parse(data[7]) / int.Parse(data[5])).ToString() + "%";
			txt_recordWinOnline.text = int.Parse(data[8]).ToString();
			// The fill amount is the loss fraction in 0..1, so 7 losses in 20 games gives 0.35.
			img_sumOf_LostOnline.fillAmount = (float.Parse(data[7])) / (float.Parse(data[5]));





		}

		else
		{

			txt_sumOf_TedadeBaziOnline.text = ("0").ToString();
			txt_sumOf_WinOnline.text = ("0").ToString() + "%";
			txt_sumOf_LostOnline.text = ("0").ToString() + "%";
			txt_recordWinOnline.text = ("0").ToString();
			img_sumOf_LostOnline.fillAmount = (0);
		}


		// Fields 9 to 20 are copied straight to their texts after integer parsing, so the record
		// needs at least 21 fields or this block throws.
		txt_winPercentMarhaleii.text = int.Parse(data[9]).ToString();
		txt_bordMarhaleii.text = int.Parse(data[10]).ToString();
		txt_bakhtMarhaleii.text = int.Parse(data[11]).ToString();
		txt_recordBordMarhaleii.text = int.Parse(data[12]).ToString();
		txt_tedadGoalZadeMarhaleii.text = int.Parse(data[13]).ToString();
		txt_nerkhShootBeGoalMarhaleii.text = int.Parse(data[14]).ToString();
		txt_StarDaryaftShodeTotal.text = int.Parse(data[15]).ToString();
		txt_shekarAlmasTotal.text = int.Parse(data[16]).ToString();
		txt_shekarStarDarZaminTotal.text = int.Parse(data[17]).ToString();
		txt_dribleTotal.text = int.Parse(data[18]).ToString();
		txt_tedadmarhaleCUP.text = int.Parse(data[19]).ToString();
		txt_rankLeaderKoli.text = int.Parse(data[20]).ToString();


	}
	/*****************************************************************************
		* تغییرات مربوط به تمام دیتاهای حساب کاربریء : پایان
		* **************************************************************************/

}

/// <summary>
/// Holds the user id sent with a user-online request.
/// </summary>
public class request_UserOnline
{
	public string User_Id { get; set; }

	public request_UserOnline(string user_Id)
	{
		User_Id = user_Id;
	}
}

/// <summary>
/// Result of the user-online request, reduced to a single success flag.
/// </summary>
public class response_UserOnline
{
	public bool Ok { get; set; }
}
