/*
 * On start, activates the object group chosen by the myTeam PlayerPrefs string, activates every
 * bord object, and shows btn_next after 2.5 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ruzname_marhaleii : MonoBehaviour {
    total_script Total_script; 
    public GameObject Ruzname_3d;
    public GameObject btn_next;
    public GameObject[] esteghlal_objs;
    public GameObject[] perspolis_objs;
    public GameObject[] tractor_objs;
    public GameObject[] bord;
    public GameObject[] bakht;

    // Use this for initialization
    void Start () {
        Total_script = GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();

        // myTeam is compared as the strings 0, 1 and 2; any other stored value, or no value at
        // all, activates no team group.
        if (PlayerPrefs.GetString("myTeam") == ("0")) {
            for (int i = 0; i < esteghlal_objs.Length; i++) {
                esteghlal_objs[i].SetActive(true);
            }
        }
        else if (PlayerPrefs.GetString("myTeam") == ("1")) {
            for (int i = 0; i < perspolis_objs.Length; i++) {
                perspolis_objs[i].SetActive(true);
            }
        }
        else if (PlayerPrefs.GetString("myTeam") == ("2")) {
            for (int i = 0; i < tractor_objs.Length; i++) {
                tractor_objs[i].SetActive(true);
            }
        }



        for (int i = 0; i < bord.Length; i++) {
                bord[i].SetActive(true);
            }



        StartCoroutine("showNextBtn");



    }

    /// <summary>
    /// Started by name from Start. WaitForSeconds counts scaled time, so with Time.timeScale at 0
    /// the button would never appear.
    /// </summary>
    IEnumerator showNextBtn() {
        yield return new WaitForSeconds(2.5f);
        btn_next.SetActive(true);
    }
}
