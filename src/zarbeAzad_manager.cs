/*
 * Runs one free-kick round. Start resets shared flags on Total_script, enables the goalkeeper and
 * the wall chosen by team_enemy, and turns on the free-kick camera after 0.3 seconds. Update
 * watches the goal collider, the Shoot singleton and Total_script flags, and one-shot bools make
 * the goal and shot coroutines start once each. A goal plays effects and fan cheering, then shows
 * stars or ends the round. A miss plays a sound and, after timeReloadGoalNazadan, marks the miss
 * on Total_script. The round finishes by setting endRandMarhale.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class zarbeAzad_manager : MonoBehaviour
{

   total_script Total_script;
    Main_marhaleHA MAIN_marhaleHA;
    tamashagarHA TamashagarHA;
    uzi_motion_marhaleii Uzi_motion_marhaleii;


    public colider_tuye_darvaze colider_tuye_darvaze_script;

    public GameObject mainOjb;

	public GameObject[] goalerHA;
    public GameObject hadaf_diamond;

	public GameObject wall_esteghlali;
	public GameObject wall_perspolisi;
	public GameObject wall_tractori;
    public GameObject wall_sepahan;
    public GameObject wall_nassaji;
    public GameObject wall_naft;
    public GameObject wall_damash;

    public GameObject soundAfsoos;
	public GameObject soundGoalZadan;

    public GameObject enfejarBall;
    public GameObject particle_1;
    public GameObject particle_2;

    public Camera camera_zarbeAzad;

    public GameObject trilBall;

    public GameObject star1;
    public GameObject star2;
    public GameObject star3;

    public GameObject saye1;

    public GameObject particle_shadi_1;
    public GameObject particle_shadi_2;
    public GameObject particle_shadi_3;

    /// <summary>
    /// This is the star count for the finished round, capped at 3 and saved to PlayerPrefs.
    /// </summary>
    int star_marhale;


    /// <summary>
    /// Each guard is cleared the first time its Update branch runs, so that branch acts once per
    /// instance.
    /// </summary>
    bool ejazeActiveWall = true;
    bool ejaze_shadiGoal = true;
    bool ejaze_baresi = true;

    void Start()
    {

		Total_script = GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();
        MAIN_marhaleHA = GameObject.FindGameObjectWithTag("halate_marhaleii").GetComponent<Main_marhaleHA>();
        TamashagarHA = GameObject.FindGameObjectWithTag("fans").GetComponent<tamashagarHA>();
        // Fans start out of the goal state; goal_halateZarbeAzad later sets this true and back to
        // false.
        TamashagarHA.fans_goalShodan = false;
        Uzi_motion_marhaleii = GameObject.FindGameObjectWithTag("uzi_action_marhaleii").GetComponent<uzi_motion_marhaleii>();       


        Total_script.etmame_time_shoot = false;

        Total_script.ejzeGoalSHodan = true;

        // goaler_color indexes goalerHA directly, so it must lie within the array's bounds.
        goalerHA[Total_script.goaler_color].SetActive(true);

        // Values 1 to 6 pick one wall each. Any value of 7 or more shares the last wall, and
        // values below 1 show no wall.
        if(Total_script.team_enemy == 1)
        {
            wall_esteghlali.SetActive(true);
        }

        else if (Total_script.team_enemy == 2)
        {
            wall_perspolisi.SetActive(true);
        }
        else if (Total_script.team_enemy == 3)
        {
            wall_tractori.SetActive(true);
        }
        else if (Total_script.team_enemy == 4)
        {
            wall_sepahan.SetActive(true);
        }
        else if (Total_script.team_enemy == 5)
        {
            wall_nassaji.SetActive(true);
        }

        else if (Total_script.team_enemy == 6)
        {
            wall_naft.SetActive(true);
        }
        else if (Total_script.team_enemy >= 7)
        {
            wall_damash.SetActive(true);
        }


        if (Total_script.mamuriat[6] > 0)
       {
            hadaf_diamond.SetActive(true);
       }


        mainOjb.SetActive(true);

        StartCoroutine("activeCamera_shoot");
    }


    void Update()
    {
        if (ejazeActiveWall)
        {
            ejazeActiveWall = false;

            // This runs on the first frame only. From level 22 up, the shot is flagged as a wall
            // kick once goals scored reach the saved factorTekrarMarhale_divarDefaii count, which
            // reads as 0 when unset.
            if(Total_script.level>21 && Total_script.tedadGoalZade >= PlayerPrefs.GetInt("factorTekrarMarhale_divarDefaii"))
            {
                DemoShoot.share.IsWallKick = true;
            }
        }


        if (colider_tuye_darvaze_script.daghighan_alan_goal_shod && ejaze_shadiGoal)
        {
            ejaze_shadiGoal = false;
            StartCoroutine("goal_halateZarbeAzad");
        }

        // On the first frame Shoot reports a shot, the miss check starts and the attack option
        // panel is hidden.
        if(Shoot.share.shootZadeSHod && ejaze_baresi)
        {
            ejaze_baresi = false;

            StartCoroutine("baresi_shoot");
            Total_script.Panel_hamlei_option_marhaleii.SetActive(false);
        }

        // This is not one-shot: it acts on each request and clears the flag, so it runs again
        // whenever Total_script sets the flag. Turning trilBall off and on runs its enable logic
        // again.
        if (Total_script.positionBall_zarbeAzad)
        {
            Total_script.positionBall_zarbeAzad = false;

            trilBall.SetActive(false);
            trilBall.SetActive(true);

            // The distance is rounded for display, so 23.6 shows as 24.
            MAIN_marhaleHA.txt_faseleBall.text = Mathf.Round(Total_script.faseleTaDarvazePenalty).ToString();

            camera_zarbeAzad.enabled = true;
        }
    }


/// <summary>
/// Enables the camera after 0.3 seconds and then lets the stage timer run.
/// </summary>
IEnumerator activeCamera_shoot()
    {
        yield return new WaitForSeconds(0.3f);
        camera_zarbeAzad.enabled = true;

        Total_script.stop_timeMarhale = false;
    }


    /// <summary>
    /// Judges the shot by goal_shodan 2.5 seconds after it is taken, then checks again after
    /// timeReloadGoalNazadan. A goal registered during that delay therefore keeps the miss flags
    /// from being set.
    /// </summary>
    IEnumerator baresi_shoot()
    {
        yield return new WaitForSeconds(2.5f);

        if(colider_tuye_darvaze_script.goal_shodan == false)
        {

            soundAfsoos.SetActive(true);

            Total_script.ejzeGoalSHodan = false;



            if (Total_script.halate_marhaleii)
            {

                // The integer range gives 0 to 3, so the Uzi reaction fires on about one miss in
                // four. It fires only while ejaze_actonUzi allows it, and clearing that flag stops
                // it repeating.
                int rt = Random.Range(0, 4);


                if (Uzi_motion_marhaleii.ejaze_actonUzi && rt == 3)
                {
                    Uzi_motion_marhaleii.ejaze_actonUzi = false;
                    Uzi_motion_marhaleii.StartCoroutine("goalNaZadan_uzi");
                }


            }  


        }

        yield return new WaitForSeconds(Total_script.timeReloadGoalNazadan);

        if (colider_tuye_darvaze_script.goal_shodan == false)
        {
            Total_script.this_goal_nashodan = true;
            Total_script.goalNashodanMarhaleii = true;
        }
       
    }


    /// <summary>
    /// Plays the explosion at once, then after 1 second the sound, particles and fan cheering,
    /// which stop 6 seconds later. It then sets EtmamShadiGoal. In level mode with tedadGoalZade at
    /// or above minGoal_marhale, it hands off to the star display; otherwise it ends the round
    /// directly.
    /// </summary>
    IEnumerator goal_halateZarbeAzad()
    {
        enfejarBall.SetActive(true);
        enfejarBall.transform.parent = this.gameObject.transform;

        yield return new WaitForSeconds(1f);

        soundGoalZadan.SetActive(true);
        particle_1.SetActive(true);
        particle_2.SetActive(true);

        TamashagarHA.fans_goalShodan = true;

        yield return new WaitForSeconds(6);

        soundGoalZadan.SetActive(false);
        TamashagarHA.fans_goalShodan = false;

        Total_script.EtmamShadiGoal = true;


        if(Total_script.halate_marhaleii)
        {
            if(Total_script.tedadGoalZade>= Total_script.minGoal_marhale)
            {

                StartCoroutine("showStarPayaneMarhale");
            }

            else
            {
                Total_script.endRandMarhale = true;
            }
           
        }

        else
        {
            Total_script.endRandMarhale = true;
        }
       
    }

    /// <summary>
    /// Saves the capped star count as starMarhaleGHabl and reveals the stars one by one, 0.3
    /// seconds and then 0.7 seconds apart. It then plays one random effect, hides the stars after 4
    /// seconds and ends the round 0.3 seconds later.
    /// </summary>
    IEnumerator showStarPayaneMarhale()
    {
        star_marhale = Total_script.tedadStarDaryafSHode;

        if (star_marhale >= 3)
        {
            star_marhale = 3;
        }

        PlayerPrefs.SetInt("starMarhaleGHabl", star_marhale);


        particle_2.SetActive(false);
        star1.SetActive(false);
        star2.SetActive(false);
        star3.SetActive(false);

        // A count of 0 or less matches no branch, so no star shows, but the effect and the round
        // end still follow.
        if (star_marhale == 1)
        {
            
            yield return new WaitForSeconds(0.3f);
            star1.SetActive(true);
            star2.SetActive(false);
            star3.SetActive(false);
        }

       else if (star_marhale == 2)
        {
            
            yield return new WaitForSeconds(0.3f);
            star1.SetActive(true);
            yield return new WaitForSeconds(0.7f);
            star2.SetActive(true);
            star3.SetActive(false);
        }

        else if (star_marhale>=3)
        {
           
            yield return new WaitForSeconds(0.3f);
            star1.SetActive(true);
            yield return new WaitForSeconds(0.7f);
            star2.SetActive(true);
            yield return new WaitForSeconds(0.7f);
            star3.SetActive(true);
            yield return null;
        }

        yield return new WaitForSeconds(0.2f);

        // The integer range gives 1, 2 or 3, one value per effect, so exactly one effect plays.
        int rt = Random.Range(1, 4);

        if(rt == 1)
        {
            particle_shadi_1.SetActive(true);
        }
        else if (rt == 2)
        {
            particle_shadi_2.SetActive(true);
        }
        else if (rt == 3)
        {
            particle_shadi_3.SetActive(true);
        }

        yield return new WaitForSeconds(4);

        star1.SetActive(false);
        star2.SetActive(false);
        star3.SetActive(false);



        yield return new WaitForSeconds(0.3f);

        Total_script.endRandMarhale = true;
    }
  
  


}
