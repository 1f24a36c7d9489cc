using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// The daily challenge runs until midnight; "timer_on_chalesh" is "true" while it runs, and a later
/// start of the game goes on counting.
/// </summary>
public class timer_chalesh : MonoBehaviour
{
    private long time_remaining_second;

    void Start()
    {
        if (PlayerPrefs.GetString("timer_on_chalesh") == "true")
        {
            onClick_timer_Start();
        }
    }

    public void onClick_timer_Start()
    {
        StopCoroutine("timer_dec");
        DateTime dt = DateTime.Now;
        time_remaining_second = (long)(dt.Date.AddDays(1) - dt).TotalSeconds;
        PlayerPrefs.SetString("timer_on_chalesh", "true");
        StartCoroutine("timer_dec");
    }

    IEnumerator timer_dec()
    {
        while (time_remaining_second > 0)
        {
            yield return new WaitForSeconds(1);
            time_remaining_second -= 1;
        }
        PlayerPrefs.SetString("timer_on_chalesh", "false");
    }
}
