/*
 * Builds the discount offer panel from one ';'-separated server record and holds the offer's
 * contents and times for other components. insatiate_Panel_offer stores field 3 in PlayerPrefs.
 * When the product index in field 6 is not -1, it fills the title, prices and item amounts, shows
 * one gradient and one pack image, and records the start, end and server times that saleTimer
 * reads. A timed pack (field 2 at least 1) calls saleTimer.onClick_timer_Start when field 20 is
 * non-zero; an untimed pack only shows the discount icon.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class sale_mgr : MonoBehaviour {

	public saleTimer saleTimer_in_sale_mgr;
	
	public GameObject Panel_icon_takhfif;
	public GameObject Panel_offer_setServer;

	public GameObject gradian_yellow_img;
	public GameObject gradian_red_img;
	public GameObject gradian_green_img;


	public Text tiltle_header_pack;


	public GameObject Img_mix_starter_1;
	public GameObject Img_mix_jazab_2;
	public GameObject Img_mix_khafan_3;
	public GameObject Img_mix_uzi_4;
	public GameObject Img_mix_turnoment_5;
	public GameObject Img_mix_syberiai_6;


	public Text txt_discountPercent;
	public Text txt_discountPercent2;
	public Text txt_coin;
	public Text txt_almas;
	public Text txt_separSade;
	public Text txt_ghalb_infinity;
	public Text txt_separ_ghodrati;
	public Text txt_ghoflGoaler;
	public int productIndex_pack_offer;
	public string name_SKU_pack_offer;

	public int coin_pack_offer;
	public int almas_pack_offer;
	public int separSade_pack_offer;
	public int ghalb_infinity_pack_offer;
	public int separ_ghodrati_pack_offer;
	public int ghoflGoaler_pack_offer;

	/// <summary>
	/// Start, end and server times are kept as strings; saleTimer converts them with
	/// Convert.ToInt64, so they must hold whole numbers.
	/// </summary>
	public string timeServer_with_get = "0";
	public string startTimePack = "0";
	public string endTimePack = "0";
	public int time_pack_pack_offer = 0;
	public int total_Time = 1;


	public Text Text_bigNumber_priceOrginal;
	public Text Text_000_priceOrginal;

	public Text Text_bigNumber_priceOff;
	public double priceOff;
	public Text Text_000_priceOff;

	private int packWithTime;

	public GameObject Img_time1;
	public GameObject Img_time2;



	// Use this for initialization
	void Start () {

	}

	public void insatiate_Panel_offer(string record, int shomare_record)
	{


		string[] data = record.Split(';');

		for (int i = 0; i < data.Length - 1; i++)
		{
			print(data[i]);

		}

		PlayerPrefs.SetInt("sakhtiSetServerDaste", int.Parse(data[3]));

		productIndex_pack_offer = int.Parse(data[6]);

		// A product index of -1 leaves every text, image and stored time from an earlier record
		// unchanged.
		if (productIndex_pack_offer != -1)
		{
			name_SKU_pack_offer = data[7].ToString();
			tiltle_header_pack.text = (data[8]).ToString();
			// Prices are split into a thousands part and a three-digit remainder: 125050 becomes
			// "125" and "050", with the "000" format keeping the leading zero.
			Text_bigNumber_priceOrginal.text = (int.Parse(data[9]) / 1000).ToString();
			Text_000_priceOrginal.text = (int.Parse(data[9]) % 1000).ToString("000");
			Text_bigNumber_priceOff.text =( int.Parse(data[10]) / 1000).ToString();
			Text_000_priceOff.text = (int.Parse(data[10]) % 1000).ToString("000");
			priceOff =(double.Parse(data[10])*10);              // ضرب در ده  به دلیل تغییر سرور از تومن به ریال
			txt_discountPercent.text = (data[11]).ToString()+"%";
            txt_discountPercent2.text = (data[11]).ToString()+"%";
			txt_coin.text = (data[12]).ToString();
			coin_pack_offer = int.Parse(data[12]);
			txt_almas.text = (data[13]).ToString();
			almas_pack_offer = int.Parse(data[13]);
			txt_separSade.text = (data[14]).ToString();
			separSade_pack_offer = int.Parse(data[14]);
			txt_separ_ghodrati.text = (data[15]).ToString();
			separ_ghodrati_pack_offer = int.Parse(data[15]);
			txt_ghalb_infinity.text = (data[16]).ToString();
			ghalb_infinity_pack_offer = int.Parse(data[16]);
			txt_ghoflGoaler.text = (data[17]).ToString();
			ghoflGoaler_pack_offer = int.Parse(data[17]);

			// All three gradients are hidden first, so only the one named in field 18 stays
			// visible, or none if the name matches none of them.
			gradian_yellow_img.SetActive(false);
			gradian_red_img.SetActive(false);
			gradian_green_img.SetActive(false);
			if ((data[18]).ToString() == "gradian_yellow_img")
			{
				
				gradian_yellow_img.SetActive(true);

			}
			else if ((data[18]).ToString() == "gradian_red_img")
			{

				gradian_red_img.SetActive(true);


			}
			else if ((data[18]).ToString() == "gradian_green_img")
			{

				gradian_green_img.SetActive(true);


			}

			// Same pattern for the pack image named in field 19.
			Img_mix_starter_1.SetActive(false);
			Img_mix_jazab_2.SetActive(false);
			Img_mix_khafan_3.SetActive(false);
			Img_mix_uzi_4.SetActive(false);
			Img_mix_turnoment_5.SetActive(false);
			Img_mix_syberiai_6.SetActive(false);
			if ((data[19]).ToString() == "Img_mix_starter_1")
			{

				Img_mix_starter_1.SetActive(true);
			}
			else if ((data[19]).ToString() == "Img_mix_jazab_2")
			{

				Img_mix_jazab_2.SetActive(true);

			}
			else if ((data[19]).ToString() == "Img_mix_khafan_3")
			{

				Img_mix_khafan_3.SetActive(true);

			}
			else if ((data[19]).ToString() == "Img_mix_uzi_4")
			{

				Img_mix_uzi_4.SetActive(true);

			}
			else if ((data[19]).ToString() == "Img_mix_turnoment_5")
			{

				Img_mix_turnoment_5.SetActive(true);

			}
			else if ((data[19]).ToString() == "Img_mix_syberiai_6")
			{

				Img_mix_syberiai_6.SetActive(true);

			}

			// These three must be set before onClick_timer_Start below, because that method
			// compares and copies them at once.
			timeServer_with_get = (data[21]).ToString();

			startTimePack = (data[0]).ToString();

			endTimePack = (data[1]).ToString();

			packWithTime = int.Parse(data[2]);


			if (packWithTime >= 1)
			{
				Img_time1.SetActive(true);
				Img_time2.SetActive(true);

				// saleTimer copies total_Time when its countdown starts.
				total_Time = packWithTime;
				if (int.Parse(data[20]) != 0)
				{
					saleTimer_in_sale_mgr.onClick_timer_Start();
				}


			}
			else
			{

				// Field 20 decides whether the discount icon appears at all, whether or not the
				// pack is timed.
				if (int.Parse(data[20]) != 0)
				{
				
					Panel_icon_takhfif.SetActive(true);  
				}

				Img_time1.SetActive(false);
				Img_time2.SetActive(false);

			}

		}

	}


}
