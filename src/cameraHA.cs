/*
 * Keeps one view active at a time by enabling exactly one camera in cams and disabling the rest.
 * In a match (playWithEnemy) cams[4] is forced on every frame and the key and fantezi checks are
 * skipped. Otherwise z, x and c pick cams 0, 1 and 2, and fantezi flags can hold cams[2] or start
 * a timed tractor sequence. On a tackle reported by barkhord_player_enemy, there is a 1-in-30
 * chance of a slow-motion shot on cams[5].
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class cameraHA : MonoBehaviour
{
    // 1 midle screan 2 kamel dakhel fazaye maghsad 3 ba zaminha va separ 4 zamine shit barkhord kardane
    total_script Total_script;

    /// <summary>
    /// Indices 0 to 3 serve free play, 4 serves a match and 5 only the slow-motion tackle shot, so
    /// the array needs six entries for that shot to run.
    /// </summary>
    public Camera[] cams;

    public GameObject main_camera;

    Transform fazayeAZAD;

    public fantezi fantezi_Script;

    public barkhord_player_enemy barkhord_player_enemy_Script;

    /// <summary>
    /// A one-shot latch. Once cleared it is never set back, so the tackle check and its random roll
    /// happen at most once for this component.
    /// </summary>
    bool ejazeCameraBarkhord=true;

    /// <summary>
    /// Latches the tractor sequence so traxtorC starts only once, even while fantezi keeps
    /// tractorCamera true.
    /// </summary>
    bool ejazeTractorCam = true; 

    /// <summary>
    /// Must be true for a tackle to be considered for the slow-motion shot.
    /// </summary>
    public  bool CameraBarkhordWenemy;

    /// <summary>
    /// The three helpers below leave cams[4] and cams[5] as they are.
    /// </summary>
    public void camMainMove()
    {
        cams[0].enabled = true;
        cams[1].enabled = false;
        cams[2].enabled = false;
        cams[3].enabled = false;
    }

    public void cam1Move()
    {
        cams[0].enabled = false;
        cams[1].enabled = true;
        cams[2].enabled = false;
        cams[3].enabled = false;
    }

    public void cam2Move()
    {
        cams[0].enabled = false;
        cams[1].enabled = false;
        cams[2].enabled = true;
        cams[3].enabled = false;
    }

    // Start is called before the first frame update
    void Start()
    {
        Total_script = GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();
        barkhord_player_enemy_Script = barkhord_player_enemy_Script.GetComponent<barkhord_player_enemy>();
        fazayeAZAD = GameObject.FindGameObjectWithTag("fazayeAZAD").transform;
        // Reparenting to the fazayeAZAD object detaches this rig from whatever it was spawned
        // under.
        transform.parent = fazayeAZAD;

        fantezi_Script = fantezi_Script.GetComponent<fantezi>();
        
        
        // Applying the match layout here means cams[4] already shows on the first frame, before
        // Update runs.
        if (Total_script.playWithEnemy)
        {
            cams[0].enabled = false;
            cams[1].enabled = false;
            cams[2].enabled = false;
            cams[3].enabled = false;
            cams[4].enabled = true;
        }
        
    }

    // Update is called once per frame
    void Update()
    {

        if (Total_script.playWithEnemy)
        {
            cams[0].enabled = false;
            cams[1].enabled = false;
            cams[2].enabled = false;
            cams[3].enabled = false;
            cams[4].enabled = true;
        }
        else
        {
            // The keys are checked in order z, x, c, so if several are pressed in one frame the
            // later branch's layout wins.
            if (Input.GetKeyDown("z"))
            {
                print("z");
                cams[0].enabled = true;
                cams[1].enabled = false;
                cams[2].enabled = false;
                cams[3].enabled = false;
            }
            if (Input.GetKeyDown("x"))
            {
                print("x");
                cams[0].enabled = false;
                cams[1].enabled = true;
                cams[2].enabled = false;
                cams[3].enabled = false;
            }
            // f14_camera is read every frame, so while it stays true the cams[2] layout is
            // reapplied each frame and overrides z and x.
            if (Input.GetKeyDown("c") || fantezi_Script.f14_camera)
            {
                cams[0].enabled = false;
                cams[1].enabled = false;
                cams[2].enabled = true;
                cams[3].enabled = false;

                if (fantezi_Script.residan_entehaye_harkat_dovvome_f14)
                {
                    main_camera.GetComponent<AudioListener>().enabled=false;
                }
                
            }

            if(fantezi_Script.tractorCamera && ejazeTractorCam)
            {
                ejazeTractorCam = false;
                StartCoroutine("traxtorC");
            }
        }

        if (barkhord_player_enemy_Script.barkhord_mainPlayer_with_enemy && !barkhord_player_enemy_Script.barkhord_mainPlayer_with_maane && CameraBarkhordWenemy && ejazeCameraBarkhord)
        {
            ejazeCameraBarkhord = false;
            // Random.Range with ints excludes the upper bound and returns 0 to 29, so one value in
            // thirty plays the shot.
            if(Random.Range(0, 30) == 26 && !Total_script.playWithEnemy && !Total_script.halate_tamrini)
            {
                
                GetComponent<AudioSource>().enabled = true;
                StartCoroutine("BarkhordWenemy");
            }
        }
    }
    IEnumerator BarkhordWenemy()
    {
        cams[0].enabled = false;
        cams[1].enabled = false;
        cams[2].enabled = false;
        cams[3].enabled = false;
        cams[4].enabled = false;
        cams[5].enabled = true;

        // WaitForSeconds counts scaled time, so at 0.05 the 0.4 s wait below lasts about 0.4 /
        // 0.05 = 8 real seconds.
        Time.timeScale = 0.05f;

        yield return new WaitForSeconds(0.4f);

        cams[0].enabled = true;
        cams[1].enabled = false;
        cams[2].enabled = false;
        cams[3].enabled = false;
        cams[4].enabled = false;
        cams[5].enabled = false;


        // When hTamrini is set, timeScale is left as this coroutine set it.
        if (!Total_script.hTamrini)
        {
            Time.timeScale = 1f;
        }

        GetComponent<AudioSource>().enabled = false;
    }

    /// <summary>
    /// Shows cams[2] for 4 s, then cams[3] for 7 s, then returns to cams[2]. These are scaled
    /// seconds.
    /// </summary>
    IEnumerator traxtorC()
    {
        cams[0].enabled = false;
        cams[1].enabled = false;
        cams[2].enabled = true;
        cams[3].enabled = false;



        yield return new WaitForSeconds(4);

        cams[0].enabled = false;
        cams[1].enabled = false;
        cams[2].enabled = false;
        cams[3].enabled = true;

        yield return new WaitForSeconds(7);

        cams[0].enabled = false;
        cams[1].enabled = false;
        cams[2].enabled = true;
        cams[3].enabled = false;
    }

}
