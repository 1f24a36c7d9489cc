/*
 * Shows rotating leyzar objects when total_script raises a leyzer flag, as long as
 * moveX_mainPlayer.vaghfe_avale_bazi is off, and hides them again after total_script.leyzaerTime
 * seconds. Update takes the first raised flag in the order leyzer1, leyzer2, leyzer3, leyzerEnemy.
 * It then shows one, two or three rotating pivots, or leyzar_enemyPlay. TimeLeyzar clears all four
 * flags, which also ends the rotation coroutines whose loops test them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class leyzerha_ch : MonoBehaviour
{
    total_script Total_script;
    moveX_mainPlayer MoveX_mainPlayer;
    public GameObject leyzar1_mehvar,leyzar2_mehvar,
                    leyzar3_mehvar,leyzar_enemyPlay;
    /// <summary>
    /// Only ever set to false in this class, so at most one activation happens per instance.
    /// </summary>
    bool ejaze_leyzer=true;
    // Start is called before the first frame update
    void Start()
    {
        Total_script=GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();
        MoveX_mainPlayer=GameObject.FindGameObjectWithTag("mplayer").GetComponent<moveX_mainPlayer>();
        // Pivots start hidden. leyzar_enemyPlay is not touched here and keeps its scene state
        // until used.
        leyzar1_mehvar.SetActive(false);
        leyzar2_mehvar.SetActive(false);
        leyzar3_mehvar.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if(Total_script.leyzer1 && ejaze_leyzer && !MoveX_mainPlayer.vaghfe_avale_bazi)
        {
            ejaze_leyzer=false;
            leyzar1_mehvar.SetActive(true);
            leyzar2_mehvar.SetActive(false);
            leyzar3_mehvar.SetActive(false);
            StartCoroutine("TimeLeyzar");
            StartCoroutine("rotation_leyzar1");
        }
        else if(Total_script.leyzer2 && ejaze_leyzer && !MoveX_mainPlayer.vaghfe_avale_bazi)
        {
            ejaze_leyzer=false;
            leyzar1_mehvar.SetActive(true);
            leyzar2_mehvar.SetActive(true);
            leyzar3_mehvar.SetActive(false);
            StartCoroutine("TimeLeyzar");
            StartCoroutine("rotation_leyzar2");
        }
        else if(Total_script.leyzer3 && ejaze_leyzer && !MoveX_mainPlayer.vaghfe_avale_bazi)
        {
            ejaze_leyzer=false;
            leyzar1_mehvar.SetActive(true);
            leyzar2_mehvar.SetActive(true);
            leyzar3_mehvar.SetActive(true);
            StartCoroutine("TimeLeyzar");
            StartCoroutine("rotation_leyzar3");
        }
        else if(Total_script.leyzerEnemy && ejaze_leyzer && !MoveX_mainPlayer.vaghfe_avale_bazi)
        {
            ejaze_leyzer=false;
            leyzar_enemyPlay.SetActive(true);
            StartCoroutine("TimeLeyzar");
        }
    }

    IEnumerator TimeLeyzar()
    {
        yield return new WaitForSeconds(Total_script.leyzaerTime);
        Total_script.leyzer1=false;
        Total_script.leyzer2=false;
        Total_script.leyzer3=false;
        leyzar1_mehvar.SetActive(false);
        leyzar2_mehvar.SetActive(false);
        leyzar3_mehvar.SetActive(false);

        Total_script.leyzerEnemy=false;
        leyzar_enemyPlay.SetActive(false);
    }


   

    IEnumerator rotation_leyzar1()
    {
        // Runs each frame while the flag is set. Rotate takes Euler degrees, so this is 150
        // degrees per second about x, roughly two turns if leyzaerTime is 5.
        while(Total_script.leyzer1)
        {
        leyzar1_mehvar.transform.Rotate(new Vector3(150*Time.deltaTime, 0, 0));
        yield return null;
        }
    }
    IEnumerator rotation_leyzar2()
    {
        while(Total_script.leyzer2)
        {
        leyzar1_mehvar.transform.Rotate(new Vector3(150*Time.deltaTime, 0, 0));
        // The second pivot turns the opposite way at 160 degrees per second.
        leyzar2_mehvar.transform.Rotate(new Vector3(-160*Time.deltaTime, 0, 0));
        yield return null;
        }
    }
    IEnumerator rotation_leyzar3()
    {
        while(Total_script.leyzer3)
        {
        leyzar1_mehvar.transform.Rotate(new Vector3(150*Time.deltaTime, 0, 0));
        // Rates of 150, -200 and 280 degrees per second make the three pivots turn at different
        // speeds and directions.
        leyzar2_mehvar.transform.Rotate(new Vector3(-200*Time.deltaTime, 0, 0));
        leyzar3_mehvar.transform.Rotate(new Vector3(280*Time.deltaTime, 0, 0));
        yield return null;
        }
    }
}
