/*
 * Runs the timed discount countdown that sale_mgr triggers. onClick_timer_Start reads the server
 * time and the pack end time from sale_mgr. It then either starts the timer_dec coroutine or shows
 * the ended state. The coroutine ticks once a second on a local counter rather than on fresh
 * server time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using UnityEngine.UI;

public class saleTimer : MonoBehaviour {

	public sale_mgr sale_mgr_in_saleTimer;
	public group_mgr group_mgr_in_saleTimer;
	public Text txt_Time_remaining;
	public Text txt_Time_remaining2;
	public GameObject icon_takhfif_anim;
	public Image Img_background_payan;
	public string str_payan;


	public long total_Time = 1;
	private DateTime Time_for_subtract = new DateTime(2019, 7, 6, 0, 1, 0);
	private long hour;
	private long minute;
	private long second;
	private long start_Time;
	private long end_Time;
	private long time_remaining_second;
	private bool timer_on;




	IEnumerator timer_dec()
	{





		// Each pass waits a second, shows end minus start as hours:minutes:seconds without zero
		// padding, so 3725 gives "1:2:5", and then advances start by one; the first text appears
		// one second after the start.
		while (end_Time > start_Time)
		{
			yield return new WaitForSeconds(1);
			time_remaining_second = end_Time - start_Time;










			second = time_remaining_second % 60;

			minute = (time_remaining_second / 60) % 60;

			hour = time_remaining_second / 3600;

			txt_Time_remaining.text = hour.ToString() + ":" + minute.ToString() + ":" + second.ToString();
			txt_Time_remaining2.text = hour.ToString() + ":" + minute.ToString() + ":" + second.ToString();

			start_Time += 1;

		}
		// Once start reaches end, the discount icon panel is hidden and both texts show str_payan.
		if (start_Time >= end_Time)
		{

			sale_mgr_in_saleTimer.Panel_icon_takhfif.SetActive(false);
			txt_Time_remaining.text = str_payan;
			txt_Time_remaining2.text = str_payan;

			StopCoroutine("timer_dec");
		}
	}


	public void onClick_timer_Start()
	{

		// Stops any running countdown first, so a second call does not leave two coroutines
		// writing the same texts; stopping by name works because the coroutine is started by its
		// string name below.
		StopCoroutine("timer_dec");
		
		total_Time = sale_mgr_in_saleTimer.total_Time;
		

		// Both values are strings set by sale_mgr.insatiate_Panel_offer, which must run before
		// this call.
		if (Convert.ToInt64(sale_mgr_in_saleTimer.timeServer_with_get) < Convert.ToInt64(sale_mgr_in_saleTimer.endTimePack))
		{
			group_mgr_in_saleTimer.active_Battle = 1;
			PlayerPrefs.SetInt("active_Battle", 1);
			print("total_Time  " + total_Time);

			start_Time = Convert.ToInt64(sale_mgr_in_saleTimer.timeServer_with_get);
			print("start_Time  " + start_Time);

			end_Time = Convert.ToInt64(sale_mgr_in_saleTimer.endTimePack);
			print("end_Time  " + end_Time);

			sale_mgr_in_saleTimer.Panel_offer_setServer.SetActive(true);

			sale_mgr_in_saleTimer.Panel_icon_takhfif.SetActive(true);
			StartCoroutine("timer_dec");
		}
		else
		{
			sale_mgr_in_saleTimer.Panel_icon_takhfif.SetActive(false);
			icon_takhfif_anim.GetComponent<Animator>().enabled=false;
			txt_Time_remaining.text = str_payan;
			txt_Time_remaining2.text = str_payan;
			Img_background_payan.gameObject.SetActive(true);
		}


	}

	



}
