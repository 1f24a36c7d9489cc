/*
 * Runs the in-match shoot tutorial. Amoozesh_shoot waits one second, raises the tutorial panel
 * with Engage_mgr's Panel_Sorting and nearly freezes time. closeAmoozesh_shoot restores time and
 * takes the overlay down. closeAmoozesh_shoot_anim hides the guiding hand and its button.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ArabicSupport;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;





public class gamePlay_Eg_stp : MonoBehaviour
{
    public Engage_mgr Engage_mgr_in_gamePlay_Eg_stp;

    public GameObject Panel_Amoozesh_shoot;
    public GameObject Panel_dastMasirBall;
    public Button hide_Panel_dastMasirBall;
    public void Amoozesh_shoot()
    {
        // Started by name, so the string must stay equal to the coroutine's method name.
        StartCoroutine("delay_Amoozesh_shoot");
    }

    IEnumerator delay_Amoozesh_shoot()
    {
        yield return new WaitForSeconds(1);








        print("******Amoozesh_shoot*******");
        Engage_mgr_in_gamePlay_Eg_stp.Panel_Sorting.SetActive(true);
        Panel_Amoozesh_shoot.GetComponent<Canvas>().overrideSorting = true;
        Panel_Amoozesh_shoot.SetActive(true);
        Panel_dastMasirBall.SetActive(true);

        // A tiny non-zero scale keeps scaled time barely moving; closeAmoozesh_shoot sets it back
        // to 1.
        Time.timeScale = 0.001f;


    }

    public void closeAmoozesh_shoot()
    {
        Panel_dastMasirBall.SetActive(false);
        Time.timeScale = 1;
        // Time is restored either way, but the overlay is only torn down if it was raised. Inside
        // this branch Panel_dastMasirBall is switched back on, leaving the hand visible along with
        // its hide button.
        if (Engage_mgr_in_gamePlay_Eg_stp.Panel_Sorting.activeSelf == true)
        {

            Engage_mgr_in_gamePlay_Eg_stp.Panel_Sorting.SetActive(false);
            Panel_Amoozesh_shoot.GetComponent<Canvas>().overrideSorting = false;
            Panel_Amoozesh_shoot.SetActive(false);
            Panel_dastMasirBall.SetActive(true);
            hide_Panel_dastMasirBall.gameObject.SetActive(true);
        }
    }

    public void closeAmoozesh_shoot_anim()
    {
        Panel_dastMasirBall.SetActive(false);
        hide_Panel_dastMasirBall.gameObject.SetActive(false);

    }
}
