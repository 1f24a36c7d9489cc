using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Refills heartPlayerMarhaleii by one every zamane_yek_ghalb seconds until it reaches
/// num_heart_total, showing the time to the next heart. The time of the next heart persists in
/// PlayerPrefs, so hearts earned while the game was closed are added when it starts again.
/// </summary>
public class timer_heart : MonoBehaviour
{
    public int num_heart_total = 5;
    public OptionGen OptionGen_in_timer_heart;
    public Text txt_Time_remaining;

    private long zamane_yek_ghalb = 1800;
    private long start_Time;
    private long end_Time;

    void Start()
    {
        if (PlayerPrefs.GetInt("heartTimer_on3") == 1)
        {
            start_Time = Convert.ToInt64(OptionGen.timeServer) / 1000;
            end_Time = Convert.ToInt64(PlayerPrefs.GetString("end_heartTimer"));
            while (end_Time <= start_Time && PlayerPrefs.GetInt("heartPlayerMarhaleii") < num_heart_total)
            {
                PlayerPrefs.SetInt("heartPlayerMarhaleii", PlayerPrefs.GetInt("heartPlayerMarhaleii") + 1);
                end_Time += zamane_yek_ghalb;
            }
            PlayerPrefs.SetString("end_heartTimer", end_Time.ToString());
            StartCoroutine("heartTimer_dec");
        }
        else if (PlayerPrefs.GetInt("heartPlayerMarhaleii") < num_heart_total)
        {
            timer_Start();
        }
    }

    /// <summary>
    /// Counts the game time passed since it started, not the ticks, so waits longer than a second
    /// do not slow the refill.
    /// </summary>
    IEnumerator heartTimer_dec()
    {
        long start_aval = start_Time;
        float time_aval = Time.time;
        while (PlayerPrefs.GetInt("heartPlayerMarhaleii") < num_heart_total)
        {
            OptionGen_in_timer_heart.txt_heart.text = PlayerPrefs.GetInt("heartPlayerMarhaleii").ToString();
            txt_Time_remaining.text = ((end_Time - start_Time) / 60).ToString() + ":" + ((end_Time - start_Time) % 60).ToString();
            yield return new WaitForSeconds(1);
            start_Time = start_aval + (long)(Time.time - time_aval);
            if (start_Time >= end_Time)
            {
                PlayerPrefs.SetInt("heartPlayerMarhaleii", PlayerPrefs.GetInt("heartPlayerMarhaleii") + 1);
                end_Time += zamane_yek_ghalb;
                PlayerPrefs.SetString("end_heartTimer", end_Time.ToString());
            }
        }
        OptionGen_in_timer_heart.txt_heart.text = PlayerPrefs.GetInt("heartPlayerMarhaleii").ToString();
        txt_Time_remaining.text = "";
        PlayerPrefs.SetInt("heartTimer_on3", 0);
    }

    /// <summary>
    /// Starts the refill when hearts are missing; a refill already under way keeps its time.
    /// </summary>
    public void timer_Start()
    {
        if (PlayerPrefs.GetInt("heartPlayerMarhaleii") < num_heart_total && PlayerPrefs.GetInt("heartTimer_on3") != 1)
        {
            start_Time = Convert.ToInt64(OptionGen.timeServer) / 1000;
            end_Time = start_Time + zamane_yek_ghalb;
            PlayerPrefs.SetString("end_heartTimer", end_Time.ToString());
            PlayerPrefs.SetInt("heartTimer_on3", 1);
            StartCoroutine("heartTimer_dec");
        }
    }

    /// <summary>
    /// Fills the hearts at once and ends the refill.
    /// </summary>
    public void timer_stop()
    {
        StopCoroutine("heartTimer_dec");
        PlayerPrefs.SetInt("heartPlayerMarhaleii", num_heart_total);
        PlayerPrefs.SetInt("heartTimer_on3", 0);
        txt_Time_remaining.text = "";
    }

    public void timer_Change_get_heart_inbox()
    {
        if (PlayerPrefs.GetInt("heartPlayerMarhaleii") >= num_heart_total)
        {
            StopCoroutine("heartTimer_dec");
            PlayerPrefs.SetInt("heartTimer_on3", 0);
            txt_Time_remaining.text = "";
        }
        else
        {
            timer_Start();
        }
    }
}
