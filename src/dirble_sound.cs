/*
 * Counts a drible once per enemy instance. It does this when the "mplayer" object is ahead of
 * main_body_enemy in z by less than 14 units and within 0.15 units of it in x, while
 * MoveX_mainPlayer.vaghfe_avale_bazi and Barkhord_player_enemy.barkhord_mainPlayer_with_enemy are
 * both false. A count raises the counters on emtiazat and total_script and advances the
 * mamuriat[4] target when halate_marhaleii is set. One frame later it starts a coroutine on
 * EmtiazINgamePlay by name. Start looks up every shared object by tag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class dirble_sound : MonoBehaviour
{
    private bool ejaze_ezafeKardane_drible = true, ejaze_soundPLay_enemy = true;
    
    private emtiazat EMtiazat;

    public GameObject main_body_enemy;

    private EmtiazINgamePlay EmtiazINgamePlay;
    
    private total_script Total_script;

    private moveX_mainPlayer MoveX_mainPlayer;

    private barkhord_player_enemy Barkhord_player_enemy;

    private Transform Player;

    void Start()
    {   
        Total_script = GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();
        EMtiazat = GameObject.FindGameObjectWithTag("emtiazat").GetComponent<emtiazat>();

        if (Total_script.halate_marhaleii && !Total_script.halate_tamrini)
        {
            this.EmtiazINgamePlay = GameObject.FindGameObjectWithTag("EmtiazINgamePlay").GetComponent<EmtiazINgamePlay>();
        }

        Player = GameObject.FindGameObjectWithTag ("mplayer").transform;

        MoveX_mainPlayer = GameObject.FindGameObjectWithTag("mplayer").GetComponent<moveX_mainPlayer>();
        Barkhord_player_enemy = GameObject.FindGameObjectWithTag("boxcolider_barkhord").GetComponent<barkhord_player_enemy>();

    }

    void Update()
    {
        if (Player.position.z > main_body_enemy.transform.position.z && Player.position.z - main_body_enemy.transform.position.z < 14f 
             && Mathf.Abs(main_body_enemy.transform.position.x - Player.position.x) <= 0.15f && ejaze_ezafeKardane_drible && !MoveX_mainPlayer.vaghfe_avale_bazi && !Barkhord_player_enemy.barkhord_mainPlayer_with_enemy)
        {
            // Nothing in this class sets this flag back, so each instance counts at most one
            // drible.
            ejaze_ezafeKardane_drible = false;

            EMtiazat.tedad_drible++;

            Total_script.drible_chalesh ++;

            StartCoroutine("emtiazDribleInGamePlay");

            // mamuriat[4] is the drible target. It is zeroed once tedadDribleMarhale reaches it,
            // which stops further target counting here.
            if (Total_script.halate_marhaleii && Total_script.mamuriat[4] > 0)
            {
                Total_script.tedadDribleMarhale ++;
                Total_script.txt_tedadDribleMarhale.text =  Total_script.tedadDribleMarhale.ToString();

                if (Total_script.tedadDribleMarhale >= Total_script.mamuriat[4] && Total_script.mamuriat[4] > 0)
                {
                    Total_script.mamuriat[4] = 0;

                    // The star count is capped at 3.
                    if (Total_script.tedadStarDaryafSHode < 3)
                    {
                        Total_script.tedadStarDaryafSHode ++;
                    }

                    // A met target awards star 2 when mamuriatStar_2 is "Drible" and star 3
                    // otherwise.
                    if (Total_script.mamuriatStar_2 == "Drible")
                    {
                        Total_script.ma_Star_2_daryaftShod = true;
                        Total_script.Star2_gamePlay.SetActive(true);
                    }
                    else
                    {
                        Total_script.ma_Star_3_daryaftShod = true;
                        Total_script.Star3_gamePlay.SetActive(true);
                    }
                    
                }
            }
            ejaze_soundPLay_enemy = false;

            EMtiazat.ejaze_soundPlay = true;
        }
    }

    IEnumerator emtiazDribleInGamePlay()
    {
        // The one-frame wait means the check sees the target after Update has changed it. For
        // example, with mamuriat[4] at 3 and this being the third drible, Update has already
        // zeroed it, so generat_emtiazDrible_normal starts instead of the Mamuriat version.
        yield return null;

        if (Total_script.halate_marhaleii && Total_script.mamuriat[4] > 0)
        {
            this.EmtiazINgamePlay.StartCoroutine("generat_emtiazDrible_Mamuriat");
        }
        else if (Total_script.halate_marhaleii && Total_script.mamuriat[4] <= 0)
        {
            this.EmtiazINgamePlay.StartCoroutine("generat_emtiazDrible_normal");
        }
    }
}
