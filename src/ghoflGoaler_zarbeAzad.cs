using Backtory.Leaderboard;
using Backtory.MainComponents;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Freezes the goalkeeper for eight seconds per power-up charge held in Total_script.ghoflGoaler,
/// and shows a lock overlay while it is frozen.
/// </summary>
public class ghoflGoaler_zarbeAzad : MonoBehaviour
{
    total_script Total_script; //اسکریپت معنی وریبل ها 
    public GameObject Goaler;
    public GameObject TexureGHofl_goalerNormal;
        bool ejaze_goflGoaler = true;
    // Start is called before the first frame update
    void Start()
    {
          Total_script = GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();// معنی وریبل ها

        // Clears leftover charges when this object starts, so the scene always opens with no
        // freeze pending.
        Total_script.ghoflGoaler = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // The flag lets only one freeze run at a time. Charges collected during a freeze wait in
        // the counter and run one after another.
        if (Total_script.ghoflGoaler >= 1 && ejaze_goflGoaler)
        {
            ejaze_goflGoaler = false;
            Total_script.ghoflGoaler--;
            Goaler.GetComponent<GoalKeeper>().enabled = false;
           
            StartCoroutine("time_ghofl");
        }
    }

    private IEnumerator time_ghofl()
    {
           TexureGHofl_goalerNormal.SetActive(true);
            yield return new WaitForSeconds(8);
            TexureGHofl_goalerNormal.SetActive(false);
               // The flag is set back to true, so once one freeze ends, a waiting charge can
               // start another.
               Goaler.GetComponent<GoalKeeper>().enabled = true;
               ejaze_goflGoaler = true;
    }
}
