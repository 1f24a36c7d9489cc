/*
 * Runs the celebration vehicles after a goal and the opponent's celebration sounds. When
 * colider_tuye_darvaze reports a goal, move() plays either a tractor drive or a two-leg f14
 * flight, chosen from flags copied out of total_script. The f14 flight ends by setting
 * residan_entehaye_harkat_dovvome_f14, which f15_bombHA polls to play its explosions and close the
 * celebration; the tractor path closes it itself. Opponent celebrations only switch sound objects
 * on, either directly or through enemy_shadi_f14. The shared state lives in total_script flags
 * such as ejaze_enemy_shodi and EtmamShadiGoal.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class fantezi : MonoBehaviour
{
    total_script Total_script;
    public bool f14_camera;
    public bool tractorCamera;
    public f15_bombHA f15_bombHA_Script;
    public colider_tuye_darvaze colider_tuye_darvaze_Script;
    public GameObject tractor;
    public GameObject entehaye_harkat_tractor;
    public GameObject f14;
    /// <summary>
    /// Raised when the f14 finishes its second leg; f15_bombHA waits for it.
    /// </summary>
    public bool residan_entehaye_harkat_dovvome_f14 = false;
    public GameObject entehaye_harkat_f14;
    public GameObject entehaye_harkat_dovvome_f14;
    public bool shodi_tratcor;
    public bool shadi_f14;
    bool ejaze_move = true;

    public GameObject tractor_enemy_sound;
    public GameObject f14_enemy_sound;
    public GameObject f14_bombHA_enemy_sound;
    /// <summary>
    /// Speeds in world units per second along +z. The f14 also climbs at speed_f14 on y during its
    /// second leg.
    /// </summary>
    float speed_tractor = 6;
    float speed_f14 = 25;

    bool ejaze_shadi_tractor = true;
    bool ejaze_shadi_f14 = true;
    bool ejaze_shadi_enemy = true;

    public GameObject charkheJoloTRACTOR1;
    public GameObject charkheJoloTRACTOR2;
    public shadi_mainPlayer shadi_mainPlayer_Script;
    int star_marhale;
    // Start is called before the first frame update
    public void Start()
    {
        Total_script = GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();

        // Either own-celebration flag also sets total_shodi_victory1. If both are set, move()
        // picks the tractor.
        if (Total_script.total_shodi_tratcor)
        {
            Total_script.total_shodi_victory1 = true;
            shodi_tratcor = true;
        }
        else
        {
            shodi_tratcor = false;
        }

        if (Total_script.total_shadi_f14)
        {
            Total_script.total_shodi_victory1 = true;
            shadi_f14 = true;
        }
        else
        {
            shadi_f14 = false;
        }

        // Both calls replace the Inspector references with the components on those same objects,
        // so the fields must be assigned in the Inspector.
        colider_tuye_darvaze_Script = colider_tuye_darvaze_Script.GetComponent<colider_tuye_darvaze>();
        f15_bombHA_Script = f15_bombHA_Script.GetComponent<f15_bombHA>();
        tractor.SetActive(false);
        f14.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {


        // ejaze_move lets the goal reaction run only once for the component's lifetime.
        if (colider_tuye_darvaze_Script.goal_shodan && ejaze_move)
        {
            ejaze_move = false;

            if (shodi_tratcor || shadi_f14)
            {
                // Cleared before the check below, so an own celebration suppresses the opponent's
                // one in the same frame.
                Total_script.ejaze_enemy_shodi = false;
                StartCoroutine("move");
            }
            if (Total_script.ejaze_enemy_shodi)
            {

                if (Total_script.enemy_shodi_tratcor)
                {
                    tractor_enemy_sound.SetActive(true);
                }
                else if (Total_script.enemy_shadi_f14 && ejaze_shadi_enemy)
                {
                    ejaze_shadi_enemy = false;
                    StartCoroutine("enemy_shadi_f14");
                }
            }
        }

        // This block has no one-shot guard for the tractor sound, so SetActive(true) repeats every
        // frame while either flag stays true. The f14 sound sequence is still limited to one run
        // by ejaze_shadi_enemy, which it shares with the goal block.
        if (Total_script.this_khordan_zamin || Total_script.this_goal_nashodan2)
        {
            if (Total_script.enemy_shodi_tratcor)
            {
                tractor_enemy_sound.SetActive(true);
            }
            else if (Total_script.enemy_shadi_f14 && ejaze_shadi_enemy)
            {
                ejaze_shadi_enemy = false;
                StartCoroutine("enemy_shadi_f14");
            }
        }


        // While this flag is true, the own-celebration flags are re-read every frame. move() reads
        // them only after its 9 second wait, so changes made before then still take effect.
        if (Total_script.ejaze_taghire_parametrHA_hengame_bazi)
        {
            if (Total_script.total_shodi_tratcor)
            {
                Total_script.total_shodi_victory1 = true;
                shodi_tratcor = true;
            }
            else
            {
                shodi_tratcor = false;
            }

            if (Total_script.total_shadi_f14)
            {
                Total_script.total_shodi_victory1 = true;
                shadi_f14 = true;
            }
            else
            {
                shadi_f14 = false;
            }
        }
    }

    /// <summary>
    /// Plays one sound object for 4 seconds, then a second one for 10 seconds, switching each off
    /// afterwards: 14 seconds in all.
    /// </summary>
    IEnumerator enemy_shadi_f14()
    {
        f14_enemy_sound.SetActive(true);
        yield return new WaitForSeconds(4);
        f14_enemy_sound.SetActive(false);
        f14_bombHA_enemy_sound.SetActive(true);

        yield return new WaitForSeconds(10);
        f14_bombHA_enemy_sound.SetActive(false);

    }

    IEnumerator move()
    {
        // Because of this delay, the vehicle appears 9 seconds after the goal is detected.
        yield return new WaitForSeconds(9);
        if (shodi_tratcor && ejaze_shadi_tractor == true)
        {
            ejaze_shadi_tractor = false;
            tractor.SetActive(true);
            tractorCamera = true;
            print("shadi-tractori");

            // Each frame the tractor's z grows by 6 times deltaTime, since a negative z is
            // subtracted. Both front wheels turn 80 degrees per second about x until z reaches the
            // end marker.
            while (tractor.transform.position.z < entehaye_harkat_tractor.transform.position.z)
            {
                tractor.transform.position -= new Vector3(0, 0, -speed_tractor) * Time.deltaTime;
                charkheJoloTRACTOR1.transform.Rotate(new Vector3(80 * Time.deltaTime, 0, 0));
                charkheJoloTRACTOR2.transform.Rotate(new Vector3(80 * Time.deltaTime, 0, 0));
                yield return null;
            }
            // The celebration is closed 2 seconds after the tractor arrives, using the same
            // EtmamShadiGoal guard as f15_bombHA.
            yield return new WaitForSeconds(2);

            if (!Total_script.EtmamShadiGoal)
            {
                Total_script.EtmamShadiGoal = true;
                if (Total_script.halate_marhaleii && Total_script.tedadGoalZade >= Total_script.minGoal_marhale)
                {
                    shadi_mainPlayer_Script.showStarMarhale();
                }
                else
                {
                    Total_script.endRandMarhale = true;
                }
            }



        }

        else if (shadi_f14 && ejaze_shadi_f14)
        {
            ejaze_shadi_f14 = false;
            f14.SetActive(true);
            f14_camera = true;
            print("shadi-f14");

            while (f14.transform.position.z < entehaye_harkat_f14.transform.position.z)
            {
                f14.transform.position -= new Vector3(0, 0, -speed_f14) * Time.deltaTime;
                yield return null;
            }

            while (f14.transform.position.z < entehaye_harkat_dovvome_f14.transform.position.z)
            {
                // Subtracting (0, -25, -25) raises y and z together at 25 units per second, so the
                // second leg climbs at 45 degrees until z passes the second marker.
                f14.transform.position -= new Vector3(0, -speed_f14, -speed_f14) * Time.deltaTime;
                yield return null;
            }

            // The f14 path does not close the celebration here; that happens in f15_bombHA after
            // the explosions.
            f14.SetActive(false);

            residan_entehaye_harkat_dovvome_f14 = true;
        }
    }

    /// <summary>
    /// Forwarding entry used by f15_bombHA to reach shadi_mainPlayer through this component.
    /// </summary>
    public void showStarMarhale()
    {
        shadi_mainPlayer_Script.showStarMarhale();
    }
}
