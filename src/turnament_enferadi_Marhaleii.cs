using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Standings of the star tournament: the player's stars from levels ("star_turnoment_user")
/// against the other entrants, whose names group_mgr keeps in "nameHT1".. and whose stars grow
/// at their own rate per hour over the tournament's time.
/// </summary>
public class turnament_enferadi_Marhaleii : MonoBehaviour
{
    public group_mgr group_mgr_in_turnament;
    public total_script total_script_in_turnament;
    public Text[] txt_name_radif_arr;
    public Text[] txt_emtiaz_radif_arr;

    /// <summary>
    /// Most stars an entrant can gain in an hour.
    /// </summary>
    public int bishtarin_sorat_HT = 10;

    /// <summary>
    /// Entrants other than the player: jameieTur_enferadi counts the player too.
    /// </summary>
    int tedad_HT()
    {
        return total_script_in_turnament.jameieTur_enferadi - 1;
    }

    public void reset_emtiazat_HTha()
    {
        for (int i = 1; i <= tedad_HT(); i++)
        {
            PlayerPrefs.SetInt("emtiazHT" + i, 0);
        }
        PlayerPrefs.SetInt("star_turnoment_user", 0);
        PlayerPrefs.SetInt("myRank_Tur", 0);
    }

    /// <summary>
    /// Gives each entrant its rate of stars per hour for the new tournament, then fills the table.
    /// </summary>
    public void set_meghdarAvalie()
    {
        for (int i = 1; i <= tedad_HT(); i++)
        {
            PlayerPrefs.SetInt("soratHT" + i, UnityEngine.Random.Range(1, bishtarin_sorat_HT + 1));
        }
        update_emtiazat();
    }

    /// <summary>
    /// Works out each entrant's stars at the server time (at most the end time), the player's rank
    /// (one more than the entrants ahead), and refills the table.
    /// </summary>
    public void update_emtiazat()
    {
        long start_Time = zaman("start_Time_Tur");
        long end_Time = zaman("end_Time_Tur");
        long now = Convert.ToInt64(group_mgr.timeServer2);
        if (now > end_Time)
        {
            now = end_Time;
        }
        long gozashte = now - start_Time;
        if (gozashte < 0)
        {
            gozashte = 0;
        }

        int star_user = PlayerPrefs.GetInt("star_turnoment_user");
        int rotbe = 1;
        for (int i = 1; i <= tedad_HT(); i++)
        {
            int emtiaz = (int)(PlayerPrefs.GetInt("soratHT" + i) * gozashte / 3600);
            PlayerPrefs.SetInt("emtiazHT" + i, emtiaz);
            if (emtiaz > star_user)
            {
                rotbe++;
            }
        }
        PlayerPrefs.SetInt("myRank_Tur", rotbe);
        group_mgr_in_turnament.rank_Tur_Star_curr = rotbe;

        show_jadval();
    }

    /// <summary>
    /// Writes the entrants, the player among them, into the table rows by stars, most first; the
    /// player goes ahead of entrants with equal stars.
    /// </summary>
    public void show_jadval()
    {
        List<string> names = new List<string>();
        List<int> emtiazat = new List<int>();
        names.Add(PlayerPrefs.GetString("username"));
        emtiazat.Add(PlayerPrefs.GetInt("star_turnoment_user"));
        for (int i = 1; i <= tedad_HT(); i++)
        {
            int emtiaz = PlayerPrefs.GetInt("emtiazHT" + i);
            int j = names.Count;
            while (j > 0 && emtiazat[j - 1] < emtiaz)
            {
                j--;
            }
            names.Insert(j, PlayerPrefs.GetString("nameHT" + i));
            emtiazat.Insert(j, emtiaz);
        }

        for (int k = 0; k < names.Count && k < txt_name_radif_arr.Length; k++)
        {
            txt_name_radif_arr[k].text = names[k];
            txt_emtiaz_radif_arr[k].text = emtiazat[k].ToString();
        }
    }

    long zaman(string key)
    {
        if (PlayerPrefs.GetString(key) == "")
        {
            return 0;
        }
        return Convert.ToInt64(PlayerPrefs.GetString(key));
    }
}
