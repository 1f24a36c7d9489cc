using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The star tournament's menu icon, with the player's rank on it, and its panel: the standings,
/// with a start panel over them while no tournament runs.
/// </summary>
public class Tur_mgr : MonoBehaviour
{
    public turnament_enferadi_Marhaleii turnament_enferadi_in_Tur_mgr;
    public total_script total_script_in_Tur_mgr;

    public Text txt_rotbeKarbar;
    public GameObject Panel_iconturnoment_fardi;
    public GameObject panel_turnament;
    public GameObject panel_turnament_fardi_start;

    /// <summary>
    /// Shows the icon and, while a tournament runs, brings its standings and the rank up to the
    /// server time.
    /// </summary>
    public void turnament_fardi_in_reload()
    {
        Panel_iconturnoment_fardi.SetActive(true);
        if (PlayerPrefs.GetString("timer_on_turnoment_star") == "true")
        {
            turnament_enferadi_in_Tur_mgr.update_emtiazat();
            set_txt_rotbeKarbar();
        }
    }

    /// <summary>
    /// After login: as on reload, and a running tournament's standings are opened.
    /// </summary>
    public void show_panel_turnament_fardi_optionGen()
    {
        turnament_fardi_in_reload();
        if (PlayerPrefs.GetString("timer_on_turnoment_star") == "true")
        {
            panel_turnament_fardi_start.SetActive(false);
            panel_turnament.SetActive(true);
        }
    }

    /// <summary>
    /// Opens the tournament panel: the standings of a running tournament, otherwise a fresh table
    /// under the start panel.
    /// </summary>
    public void show_panel_turnament_fardi()
    {
        Panel_iconturnoment_fardi.SetActive(true);
        if (PlayerPrefs.GetString("timer_on_turnoment_star") == "true")
        {
            turnament_enferadi_in_Tur_mgr.update_emtiazat();
            set_txt_rotbeKarbar();
            panel_turnament_fardi_start.SetActive(false);
        }
        else
        {
            set_meghdarAvalie_kamel();
            panel_turnament_fardi_start.SetActive(true);
        }
        panel_turnament.SetActive(true);
    }

    /// <summary>
    /// Clears all stars and shows the entrants at zero, the table a new tournament starts from.
    /// </summary>
    public void set_meghdarAvalie_kamel()
    {
        turnament_enferadi_in_Tur_mgr.reset_emtiazat_HTha();
        turnament_enferadi_in_Tur_mgr.show_jadval();
        txt_rotbeKarbar.text = "";
    }

    void set_txt_rotbeKarbar()
    {
        if (PlayerPrefs.GetInt("myRank_Tur") > 0 && PlayerPrefs.GetInt("myRank_Tur") < total_script_in_Tur_mgr.jameieTur_enferadi)
        {
            txt_rotbeKarbar.text = PlayerPrefs.GetInt("myRank_Tur").ToString();
        }
        else
        {
            txt_rotbeKarbar.text = "";
        }
    }
}
