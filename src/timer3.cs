using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Wait before the player may ask the clan for lives again. group_mgr allows a request only while
/// "timer_on3" is "false"; this timer sets it back to "false" when the wait is over.
/// </summary>
public class timer3 : MonoBehaviour
{
    private long total_Time = 3600;
    private long start_Time;
    private long end_Time;

    void Start()
    {
        if (PlayerPrefs.GetString("timer_on3") == "true")
        {
            start_Time = Convert.ToInt64(OptionGen.timeServer) / 1000;
            end_Time = Convert.ToInt64(PlayerPrefs.GetString("end_timer3"));
            StartCoroutine("timer_dec");
        }
        else
        {
            PlayerPrefs.SetString("timer_on3", "false");
        }
    }

    IEnumerator timer_dec()
    {
        while (end_Time > start_Time)
        {
            yield return new WaitForSeconds(1);
            start_Time += 1;
        }
        PlayerPrefs.SetString("timer_on3", "false");
    }

    public void onClick_timer_Start()
    {
        StopCoroutine("timer_dec");
        start_Time = Convert.ToInt64(OptionGen.timeServer) / 1000;
        end_Time = start_Time + total_Time;
        PlayerPrefs.SetString("end_timer3", end_Time.ToString());
        PlayerPrefs.SetString("timer_on3", "true");
        StartCoroutine("timer_dec");
    }
}
