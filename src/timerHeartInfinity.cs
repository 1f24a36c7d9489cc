/*
 * Runs a persisted countdown during which the heart count text is replaced by an infinity image.
 * The end time and an on flag live in PlayerPrefs, so Start resumes a running period from server
 * time. HeartInfinityTimer_dec restores the heart text and the plus image and clears the flag when
 * the period ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class timerHeartInfinity : MonoBehaviour {
	public int total_Time=1;
	public sandoogh sandoogh_in_timerHeartInfinity;
	public sale_mgr sale_mgr_in_timerHeartInfinity;
	public timer_heart timer_heart_in_timerHeartInfinity;
    public Text txt_Time_remaining1;
	public Text txt_heart;
	public Image img_Infinity;
	public Image img_plus_heart;



	private long hour;
	private long minute;
	private long second;
	private long start_Time;
	private long end_Time;
	private long time_remaining_second;
	private bool HeartInfinityTimer_on;
    // Use this for initialization
    public void Start () {

		print("start------------  ");

        

        // This check runs in any scene; there is no build index test here.
        if (PlayerPrefs.GetInt("HeartInfinityTimer_on3") == 1)
			{

				print("HeartInfinityTimer_on3  " + PlayerPrefs.GetInt("HeartInfinityTimer_on3"));

				sandoogh_in_timerHeartInfinity.getTime_date_from_server();
				start_Time = Convert.ToInt64(OptionGen.timeServer) / 1000;
				print("timeServer  " + OptionGen.timeServer);

				end_Time = Convert.ToInt64(PlayerPrefs.GetString("end_HeartInfinityTimer"));
            	txt_heart.gameObject.SetActive(false);
					img_Infinity.gameObject.SetActive(true);
					img_plus_heart.gameObject.SetActive(false);



				StartCoroutine("HeartInfinityTimer_dec");
        
        
        
			}

			else
			{

				txt_heart.gameObject.SetActive(true);
					img_Infinity.gameObject.SetActive(false);
					img_plus_heart.gameObject.SetActive(true);

			}
		
	}


	IEnumerator HeartInfinityTimer_dec()
	{





		while (end_Time > start_Time)
		{
			yield return new WaitForSeconds(1);

			time_remaining_second = end_Time - start_Time;



			second = time_remaining_second % 60;

			minute = (time_remaining_second / 60) % 60;

			hour = time_remaining_second / 3600;

			txt_Time_remaining1.text = hour.ToString() + ":" + minute.ToString() + ":" + second.ToString();
			// The remaining-time text turns red from the first tick.
			txt_Time_remaining1.color = Color.red;

			start_Time += 1;
		}
		if (start_Time >= end_Time)
		{

			PlayerPrefs.SetInt("HeartInfinityTimer_on3", 0);
			
						
						txt_heart.gameObject.SetActive(true);
					img_Infinity.gameObject.SetActive(false);
					img_plus_heart.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Starts unconditionally and overwrites any stored end time; with total_Time of 1, the period
	/// ends 3600 seconds after the current server time.
	/// </summary>
	public void onClick_HeartInfinityTimer_Start()
	{
			sandoogh_in_timerHeartInfinity.getTime_date_from_server();
			start_Time = Convert.ToInt64(OptionGen.timeServer) / 1000;

			end_Time = start_Time + (total_Time * 3600);

			PlayerPrefs.SetString("end_HeartInfinityTimer", end_Time.ToString());

			PlayerPrefs.SetInt("HeartInfinityTimer_on3", 1);

			StartCoroutine("HeartInfinityTimer_dec");
	}
	/// <summary>
	/// Stops a running countdown first so that only one coroutine updates the text. It then
	/// switches to the infinity view at once, stops timer_heart's own timer through timer_stop and
	/// begins a fresh period.
	/// </summary>
	public void HeartInfinityTimer_instatiate()
	{
		StopCoroutine("HeartInfinityTimer_dec");

		txt_heart.gameObject.SetActive(false);
					img_Infinity.gameObject.SetActive(true);
					img_plus_heart.gameObject.SetActive(false);

			timer_heart_in_timerHeartInfinity.timer_stop();
			
		onClick_HeartInfinityTimer_Start();

	}
}
