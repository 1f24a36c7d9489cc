/*
 * Moves a goalkeeper along z, one shot at a time. Before the shot, while
 * akhare_harkat.r_player_akhareHarkat is true, move_befor_shoot walks the keeper between
 * left_point and right_point and animation_befor_shoot plays side-step clips. Once ray reports
 * that the shot animation has ended, the ball coming within 4 units in x stops that patrol. Within
 * 2 units, animation_goaler picks a dive clip and move_z slides toward ray's z_end, or toward its
 * mirror when total_script.goaler_gij is set. copy_All.s_move_goaler re-arms everything for the
 * next shot, and the bool flags stop coroutines that are started every frame from acting twice.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class move_goaler : MonoBehaviour
{
    total_script Total_script;
    copy_All CCopy_All;
    public akhare_harkat akhare_harkat_Script;
    ray Ray_goaler;
    Transform Player, Ball;
    public GameObject Hight_shirjeGOALER;
    public Animator anim;

    /// <summary>
    /// The flags ending in 2 are cooldowns on the side-step clips; the plain ones record which way
    /// the keeper is walking.
    /// </summary>
    bool animation_boro_right2 = true;
    bool animation_boro_left2 = true;
    bool animation_boro_right = false;
    bool animation_boro_left = false;

    public GameObject left_point;
    public GameObject right_point;
    /// <summary>
    /// harkat_ghableSHOOT is true when no patrol leg is running; clearing ejaze_harkat_ghableSHOOT
    /// ends a running leg on its next frame.
    /// </summary>
    bool harkat_ghableSHOOT = true;
    bool ejaze_harkat_ghableSHOOT = true;

    public float speed_LeftRight_goalerMotion = 0.2f;

    bool ejaze_shirjeGoaler;
    float z_end_Goaler;

    public float speed_of_goalerMotion = 0.4f;
    public bool ejaze_movez_bad_az_shoot = true;
    public bool ejaze_animation_bad_az_shoot = true;

    void Start()
    {
        Total_script = GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();
        CCopy_All = GameObject.FindGameObjectWithTag("copy_All").GetComponent<copy_All>();
        Ray_goaler = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<ray>();
        Player = GameObject.FindGameObjectWithTag("mplayer").transform;
        Ball = GameObject.FindGameObjectWithTag("Ball").transform;
        akhare_harkat_Script = akhare_harkat_Script.GetComponent<akhare_harkat>();
        anim = GetComponent<Animator>();
        // The speed is scaled only once. A multiplier of 1.5 gives 1.5 × 0.4 = 0.6 units per
        // second, and later changes to zaribSHirjeGoaler are not picked up.
        speed_of_goalerMotion = Total_script.zaribSHirjeGoaler * speed_of_goalerMotion;
    }

    // Update is called once per frame
    void Update()
    {
        // The flag is a one-shot request from copy_All and is cleared here so the reset runs only
        // once. The reset re-opens the patrol and both post-shot coroutines.
        if (CCopy_All.s_move_goaler == true)
        {
            CCopy_All.s_move_goaler = false;
            ejaze_shirjeGoaler = false;

            harkat_ghableSHOOT = true;
            ejaze_harkat_ghableSHOOT = true;

            animation_boro_right = true;
            animation_boro_left = true;

            ejaze_animation_bad_az_shoot = true;
            ejaze_movez_bad_az_shoot = true;
        }
        // Entering the 4-unit range cancels any running patrol leg and stops side-step clips from
        // restarting.
        if (Mathf.Abs(transform.position.x - Ball.position.x) <= 4f && Ray_goaler.end_timAnimShoot == true)
        {
            ejaze_shirjeGoaler = true;
            harkat_ghableSHOOT = false;
            ejaze_harkat_ghableSHOOT = false;
            animation_boro_right = false;
            animation_boro_left = false;
        }
        // This condition holds for many frames, so both coroutines are started every frame. Their
        // ejaze flags let only the first call act until the next reset.
        if (Mathf.Abs(transform.position.x - Ball.position.x) <= 2f && Ray_goaler.end_timAnimShoot == true)
        {
            z_end_Goaler = Ray_goaler.z_end;
            // All four bands end in just two results: a target at or below 0.085 becomes 0.35, and
            // one above it becomes -0.18. For example, z_end 0.0 gives 0.35 and z_end 0.2 gives
            // -0.18.
            if (Total_script.goaler_gij == true)
            {
                if (Ray_goaler.z_end <= -0.18f)
                {
                    z_end_Goaler = 0.35f;
                }
                else if (Ray_goaler.z_end > -0.18f && Ray_goaler.z_end <= 0.085f)
                {
                    z_end_Goaler = 0.35f;
                }
                else if (Ray_goaler.z_end > 0.085f && Ray_goaler.z_end < 0.35f)
                {
                    z_end_Goaler = -0.18f;
                }
                else if (Ray_goaler.z_end >= 0.35f)
                {
                    z_end_Goaler = -0.18f;
                }
            }
            StartCoroutine("animation_goaler");
            StartCoroutine("move_z");
        }
        // Both coroutines are started every frame while the flag holds. harkat_ghableSHOOT and the
        // cooldown flags keep only one leg and one clip running at a time.
        if (akhare_harkat_Script.r_player_akhareHarkat == true)
        {
            StartCoroutine("move_befor_shoot");
            StartCoroutine("animation_befor_shoot");
        }
    }
    bool ejaze_n = true;
    int n;
    /// <summary>
    /// vz is reset when each dive starts, so the 57-frame dive limit applies to each shot.
    /// </summary>
    int vz;
    /// <summary>
    /// Right wins when both direction flags are true, as they are right after a reset. Each clip
    /// blocks its own replay for 3 seconds.
    /// </summary>
    IEnumerator animation_befor_shoot()
    {
        if (animation_boro_right == true && animation_boro_right2 == true)
        {
            animation_boro_right2 = false;
            anim.Play("inplace_goaler_right", -1, 1);
            yield return new WaitForSeconds(3f);
            animation_boro_right2 = true;
            yield return null;
        }
        else
        {
            if (animation_boro_left == true && animation_boro_left2 == true)
            {
                animation_boro_left2 = false;
                anim.Play("inplace_goale_left", -1, 1);
                yield return new WaitForSeconds(3f);
                animation_boro_left2 = true;
                yield return null;
            }
        }
        yield return null;
    }

    IEnumerator move_befor_shoot()
    {
        if (ejaze_n == true)
        {
            ejaze_n = false;
            // n is drawn only once per component and is 0 or 1, since the int upper bound is
            // excluded. It fixes which branch every later patrol takes.
            n = UnityEngine.Random.Range(0, 2);
            print("n =" + n);
        }
        // If jadoogar1 is above 0, the second branch runs whatever n is.
        if (n == 1 && Total_script.jadoogar1 <= 0)
        {
            if (harkat_ghableSHOOT == true)
            {
                // Subtracting a negative z step raises z toward right_point, and subtracting a
                // positive one lowers it toward left_point. At 0.2 units per second and 60 fps,
                // each frame moves about 0.0033. In this branch, a keeper at or below left_point
                // walks up past right_point; otherwise it walks down past left_point.
                if (transform.position.z <= left_point.transform.position.z)
                {
                    harkat_ghableSHOOT = false;
                    while (transform.position.z <= right_point.transform.position.z && ejaze_harkat_ghableSHOOT == true)
                    {
                        transform.position -= new Vector3(0, 0, -speed_LeftRight_goalerMotion) * Time.deltaTime;
                        animation_boro_right = true;
                        animation_boro_left = false;
                        yield return null;
                    }
                    harkat_ghableSHOOT = true;
                }
                else if (transform.position.z > left_point.transform.position.z)
                {
                    harkat_ghableSHOOT = false;
                    while (transform.position.z >= left_point.transform.position.z && ejaze_harkat_ghableSHOOT == true)
                    {
                        transform.position -= new Vector3(0, 0, speed_LeftRight_goalerMotion) * Time.deltaTime;
                        animation_boro_right = false;
                        animation_boro_left = true;
                        yield return null;
                    }
                    harkat_ghableSHOOT = true;
                }
            }
        }
        else
        {
            if (harkat_ghableSHOOT == true)
            {
                // In this branch, any position up to right_point walks up until it passes
                // right_point, and any position beyond it walks down until it passes left_point,
                // so each leg crosses the full width.
                if (transform.position.z <= right_point.transform.position.z)
                {
                    harkat_ghableSHOOT = false;
                    while (transform.position.z <= right_point.transform.position.z && ejaze_harkat_ghableSHOOT == true)
                    {
                        transform.position -= new Vector3(0, 0, -speed_LeftRight_goalerMotion) * Time.deltaTime;
                        animation_boro_right = true;
                        animation_boro_left = false;
                        yield return null;
                    }
                    harkat_ghableSHOOT = true;
                }
                else if (transform.position.z > right_point.transform.position.z)
                {
                    harkat_ghableSHOOT = false;
                    while (transform.position.z >= left_point.transform.position.z && ejaze_harkat_ghableSHOOT == true)
                    {
                        transform.position -= new Vector3(0, 0, speed_LeftRight_goalerMotion) * Time.deltaTime;
                        animation_boro_right = false;
                        animation_boro_left = true;
                        yield return null;
                    }
                    harkat_ghableSHOOT = true;
                }
            }
        }
    }

    /// <summary>
    /// Picks one of four dive clips. A keeper z below the target chooses the "left" pair, otherwise
    /// the "right" pair. The Hight_shirjeGOALER marker at or above ray.y_end chooses the low clip,
    /// and below it the high one. For example, z 0.0, target 0.35, marker y 1.2 and y_end 1.5 plays
    /// "inplace_goaler_shirje_UPleft".
    /// </summary>
    IEnumerator animation_goaler()
    {
        if (ejaze_animation_bad_az_shoot == true)
        {
            print("animation_bad az shoot");
            ejaze_animation_bad_az_shoot = false;
            if (transform.position.z < z_end_Goaler && Hight_shirjeGOALER.transform.position.y >= Ray_goaler.y_end)
            {
                anim.Play("inplace_goaler_left_down", -1, 1);
                ejaze_shirjeGoaler = false;
                print("goaler.z" + transform.position.z);
                print("Ray_goaler.y_end" + Ray_goaler.y_end);
                print("z_end_Goaler" + z_end_Goaler);
                yield return null;
            }
            else if (transform.position.z >= z_end_Goaler && Hight_shirjeGOALER.transform.position.y >= Ray_goaler.y_end)
            {
                anim.Play("inplace_goaler_downRight 1", -1, 1);
                ejaze_shirjeGoaler = false;
                print("goaler.z" + transform.position.z);
                print("Ray_goaler.y_end" + Ray_goaler.y_end);
                print("z_end_Goaler" + z_end_Goaler);
                yield return null;
            }
            else if (transform.position.z < z_end_Goaler && Hight_shirjeGOALER.transform.position.y < Ray_goaler.y_end)
            {
                anim.Play("inplace_goaler_shirje_UPleft", -1, 1);
                ejaze_shirjeGoaler = false;
                print("goaler.z" + transform.position.z);
                print("Ray_goaler.y_end" + Ray_goaler.y_end);
                print("z_end_Goaler" + z_end_Goaler);
                yield return null;
            }
            else if (transform.position.z >= z_end_Goaler && Hight_shirjeGOALER.transform.position.y < Ray_goaler.y_end)
            {
                anim.Play("inplace_goaler_up_Right", -1, 1);
                ejaze_shirjeGoaler = false;
                print("goaler.z" + transform.position.z);
                print("Ray_goaler.y_end" + Ray_goaler.y_end);
                print("z_end_Goaler" + z_end_Goaler);
                yield return null;
            }
        }

    }

    /// <summary>
    /// Walks toward z_end_Goaler and stops at the target, at the side point, or after 57 frames. At
    /// 0.4 units per second and 60 fps, that caps the dive at about 0.95 s and 0.38 units; at 30
    /// fps it lasts about 1.9 s.
    /// </summary>
    IEnumerator move_z()
    {
        if (ejaze_movez_bad_az_shoot == true)
        {
            ejaze_movez_bad_az_shoot = false;
            vz = 0;
            print("move_bad az shoot");
            harkat_ghableSHOOT = false;
            if (transform.position.z < z_end_Goaler)
            {
                while (transform.position.z < z_end_Goaler && transform.position.z <= right_point.transform.position.z && vz < 57)
                {
                    transform.position -= new Vector3(0, 0, -speed_of_goalerMotion) * Time.deltaTime;
                    yield return null;
                    vz++;
                }
                // harkat_ghableSHOOT stays false, so the patrol cannot restart after the dive
                // until the next reset.
                harkat_ghableSHOOT = false;
            }
            else if (transform.position.z >= z_end_Goaler)
            {
                while (transform.position.z > z_end_Goaler && transform.position.z >= left_point.transform.position.z && vz < 57)
                {
                    transform.position -= new Vector3(0, 0, speed_of_goalerMotion) * Time.deltaTime;
                    yield return null;
                    vz++;
                }
                harkat_ghableSHOOT = false;
            }
        }
    }
}
