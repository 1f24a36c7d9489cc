using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Counts down the star tournament. Start and end times (server seconds) are kept in PlayerPrefs
/// so the countdown resumes from the server time after a restart; "timer_on_turnoment_star" is
/// "true" while it runs and "false" once it is over.
/// </summary>
public class timer_turnoment_star : MonoBehaviour
{
    public group_mgr group_mgr_in_timer_turnoment;
    public total_script total_script_in_timer_turnoment;
    public Text txt_Time_remaining;
    public string str_payan = "پایان";

    /// <summary>
    /// Length of a tournament in hours.
    /// </summary>
    public long total_Time = 5;

    private long hour;
    private long minute;
    private long second;
    private long start_Time;
    private long end_Time;
    private long time_remaining_second;

    IEnumerator timer_dec()
    {
        while (end_Time > start_Time)
        {
            time_remaining_second = end_Time - start_Time;
            second = time_remaining_second % 60;
            minute = (time_remaining_second / 60) % 60;
            hour = time_remaining_second / 3600;
            txt_Time_remaining.text = hour.ToString() + ":" + minute.ToString() + ":" + second.ToString();
            total_script_in_timer_turnoment.curent_timeTur_enferadi = (int)time_remaining_second;

            yield return new WaitForSeconds(1);
            start_Time += 1;
        }

        PlayerPrefs.SetString("timer_on_turnoment_star", "false");
        total_script_in_timer_turnoment.curent_timeTur_enferadi = 0;
        txt_Time_remaining.text = str_payan;
    }

    /// <summary>
    /// Starts a new tournament at the server time group_mgr has just read.
    /// </summary>
    public void onClick_timer_Start()
    {
        StopCoroutine("timer_dec");

        start_Time = Convert.ToInt64(group_mgr.timeServer2);
        end_Time = start_Time + total_Time * 3600;
        PlayerPrefs.SetString("start_Time_Tur", start_Time.ToString());
        PlayerPrefs.SetString("end_Time_Tur", end_Time.ToString());
        PlayerPrefs.SetString("timer_on_turnoment_star", "true");

        StartCoroutine("timer_dec");
    }

    /// <summary>
    /// Resumes a running tournament's countdown from the server time; one whose end has passed
    /// ends at once.
    /// </summary>
    public void staart_call()
    {
        if (PlayerPrefs.GetString("timer_on_turnoment_star") == "true")
        {
            StopCoroutine("timer_dec");
            start_Time = Convert.ToInt64(group_mgr.timeServer2);
            end_Time = Convert.ToInt64(PlayerPrefs.GetString("end_Time_Tur"));
            StartCoroutine("timer_dec");
        }
    }
}
