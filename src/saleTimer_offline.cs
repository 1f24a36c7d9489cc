/*
 * Keeps a discount countdown of total_Time hours that survives restarts through PlayerPrefs.
 * onClick_saleTimer_Start stores the end time and an on flag, then starts saleTimer_dec. Start
 * runs only in the scene with build index 1 and resumes the countdown from server time while the
 * flag is 1. The coroutine clears the flag and hides the discount icon when time runs out.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class saleTimer_offline : MonoBehaviour {

	public int total_Time=4;
	public sandoogh sandoogh_in_saleTimer;
	public sale_mgr sale_mgr_in_saleTimer;
	public Text txt_Time_remaining1;
	public Text txt_Time_remaining2;
	public Text txt_Time_remaining3;

	private long hour;
	private long minute;
	private long second;
	private long start_Time;
	private long end_Time;
	private long time_remaining_second;
	private bool saleTimer_on;

	// Use this for initialization
	public void Start () {

		print("start------------  ");
		
		if (SceneManager.GetActiveScene().buildIndex == 1)
		{
			if (PlayerPrefs.GetInt("saleTimer_on3") == 1)
			{

				print("saleTimer_on3  " + PlayerPrefs.GetInt("saleTimer_on3"));

				sandoogh_in_saleTimer.getTime_date_from_server();
				// getTime_date_from_server is called before OptionGen.timeServer is read. The
				// value is divided by 1000 so that it matches the stored end time, which the
				// countdown steps in whole seconds.
				start_Time = Convert.ToInt64(OptionGen.timeServer) / 1000;
				print("timeServer  " + OptionGen.timeServer);

				end_Time = Convert.ToInt64(PlayerPrefs.GetString("end_saleTimer"));
				sale_mgr_in_saleTimer.Panel_icon_takhfif.SetActive(true);
				StartCoroutine("saleTimer_dec");
        
        
        
			}

			else
			{

				sale_mgr_in_saleTimer.Panel_icon_takhfif.SetActive(false);

			}
		}
	}


	IEnumerator saleTimer_dec()
	{





		while (end_Time > start_Time)
		{
			yield return new WaitForSeconds(1);

			time_remaining_second = end_Time - start_Time;



			second = time_remaining_second % 60;

			minute = (time_remaining_second / 60) % 60;

			hour = time_remaining_second / 3600;

			txt_Time_remaining1.text = hour.ToString() + ":" + minute.ToString() + ":" + second.ToString();



			start_Time += 1;
		}
		if (start_Time >= end_Time)
		{

			PlayerPrefs.SetInt("saleTimer_on3", 0);

			sale_mgr_in_saleTimer.Panel_icon_takhfif.SetActive(false);
		}
	}

	public void onClick_saleTimer_Start()
	{
		// A flag of 1 means a countdown is already stored, so repeated clicks keep the original
		// end time instead of extending it.
		if (PlayerPrefs.GetInt("saleTimer_on3") != 1)
		{

			sandoogh_in_saleTimer.getTime_date_from_server();
			start_Time = Convert.ToInt64(OptionGen.timeServer) / 1000;

			// With the default total_Time of 4, the end falls 4 * 3600 = 14400 seconds after the
			// start.
			end_Time = start_Time + (total_Time * 3600);

			PlayerPrefs.SetString("end_saleTimer", end_Time.ToString());

			PlayerPrefs.SetInt("saleTimer_on3", 1);

			StartCoroutine("saleTimer_dec");
		}


	}
}
