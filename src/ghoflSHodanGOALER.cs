/*
 * Locks the goalkeeper AI for one shot. Another script raises total_script.ghoflGoaler. Update
 * takes one from it, disables GoalKeeper on both Goaler and Goaler_es, and waits until
 * akhare_harkat reports r_player_akhareHarkat. time_ghofl then shows a lock texture for six
 * seconds and enables both keepers again. ejaze_goflGoaler is never set back here, so each
 * component handles at most one lock.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ghoflSHodanGOALER : MonoBehaviour
{
    total_script Total_script;
    akhare_harkat akhare_harkat_Script;
    bool ejaze_goflGoaler = true;
    public GameObject Goaler;
    public GameObject TexureGHofl_goalerNormal;
    public GameObject TexureGHofl_goalerHarif;
    public GameObject Goaler_es;
    bool ejaze_azad_goflGoaler;
    // Use this for initialization
    void Start()
    {
        Total_script = GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();
        akhare_harkat_Script = GameObject.FindGameObjectWithTag("akhare_h_player").GetComponent<akhare_harkat>();
        // Clearing the shared counter at start drops any count already stored in total_script.
        Total_script.ghoflGoaler = 0;
        // When tarkib equals 41, both keepers start disabled, and only a finished lock enables
        // them again.
        if (Total_script.tarkib == 41)
        {
            Goaler.GetComponent<GoalKeeper>().enabled = false;
            Goaler_es.GetComponent<GoalKeeper>().enabled = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (Total_script.ghoflGoaler >= 1 && ejaze_goflGoaler == true)
        {
            ejaze_goflGoaler = false;
            Total_script.ghoflGoaler--;
            Goaler.GetComponent<GoalKeeper>().enabled = false;
            Goaler_es.GetComponent<GoalKeeper>().enabled = false;
            ejaze_azad_goflGoaler = true;
        }
        if (akhare_harkat_Script.r_player_akhareHarkat == true && ejaze_azad_goflGoaler == true)
        {
            ejaze_azad_goflGoaler = false;
            StartCoroutine("time_ghofl");
        }
    }
    IEnumerator time_ghofl()
    {
        if (Total_script.playWithEnemy == false)
        {
            TexureGHofl_goalerNormal.SetActive(true);
        }
        else
        {
            TexureGHofl_goalerHarif.SetActive(true);
        }
        TexureGHofl_goalerNormal.SetActive(true);
        yield return new WaitForSeconds(6f);
        TexureGHofl_goalerNormal.SetActive(false);
        TexureGHofl_goalerHarif.SetActive(false);
        Goaler.GetComponent<GoalKeeper>().enabled = true;
        Goaler_es.GetComponent<GoalKeeper>().enabled = true;
    }
}
