using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// The daily challenge. Each weekday sets its kind in "chaleshRuzane_active": 1 dribbles, 2 gems
/// taken, 3 stars taken on the pitch, 4 levels won in a row, 5 level stars, 6 goals. Every won
/// level adds its count to "ch_gerefteShodeTotal" and keeps it in "ch_tedadBeforLevel" for the
/// icon on the main page.
/// </summary>
public class ruzane_chalesh : MonoBehaviour
{
    public GameObject tozih_chalesh;

    public void reset_ChaleshRuzane()
    {
        PlayerPrefs.SetInt("chaleshRuzane_active", 0);
        PlayerPrefs.SetInt("ch_tedadBeforLevel", 0);
        PlayerPrefs.SetInt("ch_gerefteShodeTotal", 0);
    }

    public void shanbe_chalesh()
    {
        PlayerPrefs.SetInt("chaleshRuzane_active", 1);
    }

    public void yekShanbe_chalesh()
    {
        PlayerPrefs.SetInt("chaleshRuzane_active", 2);
    }

    public void doShanbe_chalesh()
    {
        PlayerPrefs.SetInt("chaleshRuzane_active", 3);
    }

    public void seShanbe_chalesh()
    {
        PlayerPrefs.SetInt("chaleshRuzane_active", 4);
    }

    public void charShanbe_chalesh()
    {
        PlayerPrefs.SetInt("chaleshRuzane_active", 5);
    }

    public void panjShanbe_chalesh()
    {
        PlayerPrefs.SetInt("chaleshRuzane_active", 6);
    }

    /// <summary>
    /// Called when a level is won. Nothing is counted once today's reward has been taken.
    /// </summary>
    public void chek_AddChalesh()
    {
        if (PlayerPrefs.GetInt("chaleshRuzane_active") <= 0 || PlayerPrefs.GetInt("numChalesh_done") == DateTime.Now.DayOfYear)
        {
            return;
        }
        total_script Total_script = GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();
        int tedad = 0;
        switch (PlayerPrefs.GetInt("chaleshRuzane_active"))
        {
            case 1:
                tedad = Total_script.drible_chalesh;
                break;
            case 2:
                tedad = Total_script.almas_chalesh;
                break;
            case 3:
                tedad = Total_script.starINgameplay_chalesh;
                break;
            case 4:
                tedad = 1;
                break;
            case 5:
                tedad = Total_script.tedadStarDaryafSHode;
                break;
            case 6:
                tedad = Total_script.tedadGoalZade;
                break;
        }
        PlayerPrefs.SetInt("ch_tedadBeforLevel", tedad);
        PlayerPrefs.SetInt("ch_gerefteShodeTotal", PlayerPrefs.GetInt("ch_gerefteShodeTotal") + tedad);
    }

    /// <summary>
    /// Pulses the challenge icon three times, about 1.5 seconds in all.
    /// </summary>
    IEnumerator animIcon_chleshRuzane()
    {
        Vector3 scale_aval = transform.localScale;
        for (int n = 0; n < 3; n++)
        {
            float s = 1f;
            while (s < 1.3f)
            {
                s += 1.2f * Time.deltaTime;
                transform.localScale = scale_aval * s;
                yield return null;
            }
            while (s > 1f)
            {
                s -= 1.2f * Time.deltaTime;
                transform.localScale = scale_aval * s;
                yield return null;
            }
        }
        transform.localScale = scale_aval;
    }
}
