/*
 * Runs the player's post-goal sequence. After colider_tuye_darvaze reports goal_shodan, rotation_y
 * moves ball_jaygozin_shode to the ball and turns the player, and move_x then moves Soccer_player
 * in -x to makane_shadi_L. On arrival, Update plays the animation of the first set shodi_* flag
 * and starts a timeout. A mouse click or that timeout ends the sequence, and EtmamShadiGoal on
 * total_script lets only the first of them act. With halate_marhaleii set and enough goals, the
 * ending shows stars before setting endRandMarhale; otherwise endRandMarhale is set at once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class shadi_mainPlayer : MonoBehaviour
{
    private float speed_of_right_left_x = 6.8f, speed_of_right_left_z = 12f;
    private bool ejaze_shadi_rotation_y = true, ejaze_shadi_z = true, ejaze_shadi_y = true, ejaze_shadi_dar_makane_shadi = true;
    /// <summary>
    /// numberStar and numberParticle index the star and particle arrays. They stay at 1 unless
    /// numberStar_Marhale runs, which it does only when halate_marhaleii is set.
    /// </summary>
    private int star_marhale, numberStar = 1, numberParticle = 1, numberSaye = 1;
    private bool ejaze_numberStar = true;
    private total_script Total_script;

    public colider_tuye_darvaze colider_tuye_darvaze_Script;
    
    public GameObject ball_shoot_shode, ball_jaygozin_shode, Soccer_player, makane_shadi_L;

    public GameObject gitar, gun;

    public GameObject gitar_enemy_sound, gun_enemy_sound;

    public Animator anim;

    public bool residan_be_makane_shadi_L;

    /// <summary>
    /// Update uses the first true flag in this order, so when several are set only the earliest one
    /// plays.
    /// </summary>
    public bool shodi_cr7, shodi_gitar, shodi_gun, shodi_victory1, shodi_victory2, shodi_victory3, shodi_victory4, shodi_victory5, shodi_victory6;

    /// <summary>
    /// Set by rotation_y once the turn has been applied. Update uses it to gate move_x.
    /// </summary>
    public bool cherkhesh90_anjamSHOD;

    public GameObject[] star1, star2, star3,particle_shadi, Saye;

    public GameObject soundStar1, soundStar2, soundStar3;

    // Start is called before the first frame update
    void Start()
    {
        Total_script = GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();

        // Copied once here. Update repeats the copy every frame while
        // ejaze_taghire_parametrHA_hengame_bazi is set.
        if (Total_script.total_shodi_cr7) {shodi_cr7 = true;} else {shodi_cr7 = false;}

        if (Total_script.total_shodi_gitar) {shodi_gitar = true;} else {shodi_gitar = false;}

        if (Total_script.total_shodi_gun) {shodi_gun = true;} else {shodi_gun = false;}

        if (Total_script.total_shodi_victory1) {shodi_victory1 = true;} else {shodi_victory1 = false;}

        if (Total_script.total_shodi_victory2) {shodi_victory2 = true;} else {shodi_victory2 = false;}

        if (Total_script.total_shodi_victory3) {shodi_victory3 = true;} else {shodi_victory3 = false;}

        if (Total_script.total_shodi_victory4) {shodi_victory4 = true;} else {shodi_victory4 = false;}

        if (Total_script.total_shodi_victory5) {shodi_victory5 = true;} else {shodi_victory5 = false;}

        if (Total_script.total_shodi_victory6) {shodi_victory6 = true;} else {shodi_victory6 = false;}

        colider_tuye_darvaze_Script = colider_tuye_darvaze_Script.GetComponent<colider_tuye_darvaze>();

        anim = GetComponent<Animator>();

         gitar.SetActive(false);

         gun.SetActive(false);

        ball_jaygozin_shode.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if (Total_script.ejaze_taghire_parametrHA_hengame_bazi)
        {
            if (Total_script.total_shodi_cr7) {shodi_cr7 = true;} else {shodi_cr7 = false;}

            if (Total_script.total_shodi_gitar) {shodi_gitar = true;} else {shodi_gitar = false;}

            if (Total_script.total_shodi_gun) {shodi_gun = true;} else {shodi_gun = false;}

            if (Total_script.total_shodi_victory1) {shodi_victory1 = true;} else {shodi_victory1 = false;}

            if (Total_script.total_shodi_victory2) {shodi_victory2 = true;} else {shodi_victory2 = false;}

            if (Total_script.total_shodi_victory3) {shodi_victory3 = true;} else {shodi_victory3 = false;}

            if (Total_script.total_shodi_victory4) {shodi_victory4 = true;} else {shodi_victory4 = false;}

            if (Total_script.total_shodi_victory5) {shodi_victory5 = true;} else {shodi_victory5 = false;}

            if (Total_script.total_shodi_victory6) {shodi_victory6 = true;} else {shodi_victory6 = false;}
        }

        // move_x starts only after rotation_y has turned the player, and only once.
        if (ejaze_shadi_y && colider_tuye_darvaze_Script.goal_shodan && cherkhesh90_anjamSHOD)
        {
            ejaze_shadi_y = false;
            StartCoroutine("move_x");
        }

        if (ejaze_shadi_rotation_y && colider_tuye_darvaze_Script.goal_shodan)
        {
            ejaze_shadi_rotation_y = false;

            // With halate_marhaleii set, the turn runs only when lastRoundMarhale is set. Without
            // the turn, cherkhesh90_anjamSHOD never becomes true here, so move_x and the animation
            // phase do not start.
            if (Total_script.halate_marhaleii)
            {
                if (Total_script.lastRoundMarhale)
                {
                    StartCoroutine("rotation_y");
                }
            }else
            {
                StartCoroutine("rotation_y");
            }
            
        }

        // A click after arrival ends the sequence early. Setting EtmamShadiGoal first stops the
        // pending timeout coroutine from ending it a second time.
        if (Input.GetMouseButtonDown(0) && residan_be_makane_shadi_L && !Total_script.EtmamShadiGoal)
        {
            Total_script.EtmamShadiGoal = true;
            if (Total_script.halate_marhaleii && Total_script.tedadGoalZade >= Total_script.minGoal_marhale)
            {
                StartCoroutine("showStarPayaneMarhale");
            }else
            {
                Total_script.endRandMarhale = true;
            }
        }

        // ejaze_shadi_dar_makane_shadi is cleared only inside the branches below, so when no
        // shodi_* flag is set this block runs again every frame.
        if (residan_be_makane_shadi_L && ejaze_shadi_dar_makane_shadi)
        { 
            Total_script.SHoruShadiGoal = true;
            
            // Star and particle indices are chosen only once.
            if (Total_script.halate_marhaleii && ejaze_numberStar)
            {
                numberStar_Marhale();
                ejaze_numberStar = false;
            }

            if (shodi_cr7)
            {
                ejaze_shadi_dar_makane_shadi = false;

                // With total_shodi_tratcor or total_shadi_f14 set, no timeout starts, so only a
                // click ends the sequence.
                if (!Total_script.total_shodi_tratcor && !Total_script.total_shadi_f14)
                {
                    StartCoroutine("etmamSHadiGoalCR7");
                }

                anim.Play("cr7", -1, 3);
            }
            else if (shodi_gitar)
            {
                ejaze_shadi_dar_makane_shadi = false;

                // Clearing ejaze_enemy_shodi before the check below keeps the enemy sound objects
                // off for the gitar and gun choices.
                Total_script.ejaze_enemy_shodi = false;

                if (!Total_script.total_shodi_tratcor && !Total_script.total_shadi_f14)
                {
                    StartCoroutine("etmamSHadiGoalGitar");
                }

                gitar.SetActive(true);

                anim.Play("guitar_playing", -1, 3);
            }
            else if (shodi_gun)
            {
                ejaze_shadi_dar_makane_shadi = false;

                Total_script.ejaze_enemy_shodi = false;

                if (!Total_script.total_shodi_tratcor && !Total_script.total_shadi_f14)
                {
                    StartCoroutine("etmamSHadiGoal2");
                }

                gun.SetActive(true);

                anim.Play("gunplay", -1, 3);
            }
            else if (shodi_victory1)
            {
                ejaze_shadi_dar_makane_shadi = false;

                if (!Total_script.total_shodi_tratcor && !Total_script.total_shadi_f14)
                {
                    StartCoroutine("etmamSHadiGoal");
                }

                anim.Play("victory_1", -1, 3);
            }
            else if (shodi_victory2)
            {
                ejaze_shadi_dar_makane_shadi = false;

                if (!Total_script.total_shodi_tratcor && !Total_script.total_shadi_f14)
                {
                    StartCoroutine("etmamSHadiGoal");
                }

                anim.Play("Jazz Dancing", -1, 3);
            }
            else if (shodi_victory3)
            {
                ejaze_shadi_dar_makane_shadi = false;

                if (!Total_script.total_shodi_tratcor && !Total_script.total_shadi_f14)
                {
                    StartCoroutine("etmamSHadiGoal");
                }

                anim.Play("victory", -1, 3);
            }
            else if (shodi_victory4)
            {
                ejaze_shadi_dar_makane_shadi = false;

                if (!Total_script.total_shodi_tratcor && !Total_script.total_shadi_f14)
                {
                    StartCoroutine("etmamSHadiGoal");
                }

                anim.Play("victory_idle_1", -1, 3);
            }
            else if (shodi_victory5)
            {
                ejaze_shadi_dar_makane_shadi = false;

                if (!Total_script.total_shodi_tratcor && !Total_script.total_shadi_f14)
                {
                    StartCoroutine("etmamSHadiGoal");
                }

                anim.Play("dahanetoBeband", -1, 3);
            }
            else if (shodi_victory6)
            {
                ejaze_shadi_dar_makane_shadi = false;

                if (!Total_script.total_shodi_tratcor && !Total_script.total_shadi_f14)
                {
                    StartCoroutine("etmamSHadiGoal");
                }

                anim.Play("Uppercut", -1, 3);
            }

            if (Total_script.ejaze_enemy_shodi)
            {
                if (Total_script.enemy_shodi_gitar)
                {
                    gitar_enemy_sound.SetActive(true);
                }
                else if (Total_script.enemy_shodi_gun)
                {
                    gun_enemy_sound.SetActive(true);
                }
            }
        }

        // While either of these total_script flags holds, the enemy sound object is activated
        // every frame, whether or not a goal was reported.
        if (Total_script.this_khordan_zamin || Total_script.this_goal_nashodan2)
        {
            if (Total_script.enemy_shodi_gitar)
            {
                gitar_enemy_sound.SetActive(true);
            }
            else if (Total_script.enemy_shodi_gun)
            {
                gun_enemy_sound.SetActive(true);
            }
        }
    }

    IEnumerator rotation_y()
    {
        // One second after goal_shodan, ball_jaygozin_shode takes ball_shoot_shode's position and
        // the shot ball is hidden.
        yield return new WaitForSeconds(1f);

        ball_jaygozin_shode.transform.position = new Vector3(ball_shoot_shode.transform.position.x, ball_shoot_shode.transform.position.y, ball_shoot_shode.transform.position.z);
        ball_shoot_shode.SetActive(false);
            
        // Turns by -90 degrees around y from the current heading and resets x and z rotation to
        // zero.
        transform.rotation = Quaternion.Euler(new Vector3(0, transform.rotation.eulerAngles.y - 90, 0));

        // The one-frame wait lets the new rotation apply before cherkhesh90_anjamSHOD releases
        // move_x in Update.
        yield return null;

        cherkhesh90_anjamSHOD = true;

        anim.Play("fast_run_inPlace", -1, 3);
    }

    IEnumerator move_z()
    {
        // Moves Soccer_player in -z at speed_of_right_left_z per second until it reaches
        // makane_shadi_L's z. ejaze_shadi_z limits this to one run.
        if (ejaze_shadi_z )
        {
            if (colider_tuye_darvaze_Script.goal_shodan)
            {
                ejaze_shadi_z = false;

                while (Soccer_player.transform.position.z > makane_shadi_L.transform.position.z) 
                {
                    Soccer_player.transform.position -= new Vector3 (0, 0, speed_of_right_left_z) * Time.deltaTime;
                    yield return null;
                }
            }
        }
    }

    IEnumerator move_x()
    {
            // Each step is 6.8 units per second scaled by frame time, so the final x can pass the
            // target by up to one step. If Soccer_player already starts at or below the target x,
            // arrival is flagged at once.
            while (Soccer_player.transform.position.x > makane_shadi_L.transform.position.x)
            {
                Soccer_player.transform.position -= new Vector3(speed_of_right_left_x, 0, 0) * Time.deltaTime;
                yield return null;
            }

            residan_be_makane_shadi_L = true;
    }

    IEnumerator etmamSHadiGoalCR7()
    {
        // Each animation has its own timeout: 6 s here, 10 s for the victory set, 13 s for gun and
        // 28 s for gitar. Each acts only if a click has not already set EtmamShadiGoal.
        yield return new WaitForSeconds(6f);

        if (!Total_script.EtmamShadiGoal)
        {
            Total_script.EtmamShadiGoal = true;
            // Stars are shown only when halate_marhaleii is set and tedadGoalZade has reached
            // minGoal_marhale; otherwise the round ends straight away.
            if (Total_script.halate_marhaleii && Total_script.tedadGoalZade >= Total_script.minGoal_marhale)
            {
                StartCoroutine("showStarPayaneMarhale");
            }else
            {
                Total_script.endRandMarhale = true;
            }
        }
    }

    IEnumerator etmamSHadiGoal()
    {
        yield return new WaitForSeconds(10f);

        if (!Total_script.EtmamShadiGoal)
        {
            Total_script.EtmamShadiGoal = true;
            if (Total_script.halate_marhaleii && Total_script.tedadGoalZade >= Total_script.minGoal_marhale)
            {
                StartCoroutine("showStarPayaneMarhale");
            }
            else
            {
                Total_script.endRandMarhale = true;
            }
            
        }
    }

    IEnumerator etmamSHadiGoal2()
    {
        yield return new WaitForSeconds(13f);

        if (!Total_script.EtmamShadiGoal)
        {
            Total_script.EtmamShadiGoal = true;
            if (Total_script.halate_marhaleii && Total_script.tedadGoalZade >= Total_script.minGoal_marhale)
            {
                StartCoroutine("showStarPayaneMarhale");
            }
            else
            {
                Total_script.endRandMarhale = true;
            }
            
        }
    }

    IEnumerator etmamSHadiGoalGitar()
    {
        yield return new WaitForSeconds(28f);

        if (!Total_script.EtmamShadiGoal)
        {
            Total_script.EtmamShadiGoal = true;
            if (Total_script.halate_marhaleii && Total_script.tedadGoalZade >= Total_script.minGoal_marhale)
            {
                StartCoroutine("showStarPayaneMarhale");
            }
            else
            {
                Total_script.endRandMarhale = true;
            }
            
        }
    }

    /// <summary>
    /// Public way to start the star display. Unlike the paths above, it does not set
    /// EtmamShadiGoal.
    /// </summary>
    public void showStarMarhale()
    {
        StartCoroutine("showStarPayaneMarhale");
    }

    IEnumerator showStarPayaneMarhale()
    {
        star_marhale = Total_script.tedadStarDaryafSHode;

        // The star count is capped at 3 and saved to PlayerPrefs under "starMarhaleGHabl" before
        // anything is shown.
        if (star_marhale >= 3)
        {
            star_marhale = 3;
        }

        PlayerPrefs.SetInt("starMarhaleGHabl", star_marhale);

        // Stars appear one by one: the first after 0.3 s, then each further one 0.7 s later, each
        // with its own sound object. With 0 stars, no star appears and only the particle and the 4
        // s wait run.
        if (star_marhale == 1)
        {
            yield return new WaitForSeconds(0.3f);
            star1[numberStar].SetActive(true);
            soundStar1.SetActive(true);
            star2[numberStar].SetActive(false);
            star3[numberStar].SetActive(false);
        }else if (star_marhale == 2)
        {
            yield return new WaitForSeconds(0.3f);
            star1[numberStar].SetActive(true);
            soundStar1.SetActive(true);
            yield return new WaitForSeconds(0.7f);
            star2[numberStar].SetActive(true);
            soundStar2.SetActive(true);
            star3[numberStar].SetActive(false);
        }else if (star_marhale >= 3)
        {
            yield return new WaitForSeconds(0.3f);
            star1[numberStar].SetActive(true);
            soundStar1.SetActive(true);
            yield return new WaitForSeconds(0.7f);
            star2[numberStar].SetActive(true);
            soundStar2.SetActive(true);
            yield return new WaitForSeconds(0.7f);
            star3[numberStar].SetActive(true);
            soundStar3.SetActive(true);
            yield return null;
        }

        particle_shadi[numberParticle].SetActive(true);

        yield return new WaitForSeconds(4f);

        star1[numberStar].SetActive(false);
        star2[numberStar].SetActive(false);
        star3[numberStar].SetActive(false);

        // endRandMarhale is set only after the stars have been visible for 4 s.
        Total_script.endRandMarhale = true;
    }

    public void numberStar_Marhale()
    {
        // Picks a block of 13 star slots and 4 particle slots per choice. For example, gitar
        // starts at 26 and 8, and the random offsets below give a star index of 27 to 39 and a
        // particle index of 9 to 12. The tratcor and f14 choices reach star index 65 and particle
        // index 20, so the arrays must be at least that long.
        if (Total_script.total_shodi_cr7) {numberStar = 13; numberParticle = 4; numberSaye = 1;}
        else if (Total_script.total_shodi_gitar) {numberStar = 26; numberParticle = 8; numberSaye = 2;}
        else if (Total_script.total_shodi_gun) {numberStar = 39; numberParticle = 12; numberSaye = 3;}
        else if (Total_script.total_shodi_tratcor) {numberStar = 52; numberParticle = 16; numberSaye = 4;}
        else if (Total_script.total_shadi_f14) {numberStar = 52; numberParticle = 16; numberSaye = 4;}
        else {numberStar = 0; numberParticle = 0; numberSaye = 0;}
        
        // With int bounds, Random.Range excludes the upper bound, giving 1 to 13 here and 1 to 4
        // below.
        int a = UnityEngine.Random.Range(1,14);
        numberStar += a;

        int b = UnityEngine.Random.Range(1,5);
        numberParticle += b;
    }
}
