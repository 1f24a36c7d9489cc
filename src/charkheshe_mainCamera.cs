/*
 * Runs the main camera's scripted moves around the player tagged "mplayer". These are an optional
 * zoomed-in intro spin before the run, a slow-motion spin while chek_animMainPlayer reports a
 * slow-motion animation, and celebration-specific orbits and zooms once shadi_mainPlayer reports
 * arrival at the celebration spot. The camera pivot follows the player at start, moves to
 * fazayeAZAD when the run ends and rejoins the player after the celebration's 90-degree turn.
 * Update polls the other scripts' flags each frame and starts coroutines, using ejaze_* bools so
 * each starts only once. Each coroutine steps a transform per frame until it passes a marker
 * object. In a match, every trick flag is cleared and a celebration-specific enemy camera is
 * activated instead.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class charkheshe_mainCamera : MonoBehaviour
{

    total_script Total_script;

    public GameObject EnemyCamera;
    public GameObject mehvarEnemyCamera; 
    public GameObject makanNahaiiEnemyCamera;

    public chek_animMainPlayer chek_animMainPlayer_Script;

    public akhare_harkat akhare_harkat_Script;

    public shadi_mainPlayer shadi_mainPlayer_Script;

    public GameObject main_camera;
    public GameObject degree_360;
    public GameObject degree_270;
    public GameObject degree_180;
    public GameObject degree_130;
    public GameObject end_mehvare1_cr7;
    public GameObject camera_270_mehvare1;
    public GameObject camera_274_mehvare1;
    public GameObject camera_276_mehvare1;
    public GameObject mehvare_charkhesh_MainCAMERA;
    public GameObject mehvare_1;

    public bool chCamera_ghableAZharekate;

    /// <summary>
    /// Time scale applied during the slow-motion spin in rotation_y.
    /// </summary>
    public float TimeScale = 0.001f;



    Transform Player;

    Transform fazayeAZAD;

    public bool chCamera_shootSADE;
    public bool chCamera_bargardoon;
    public bool chCamera_acrobat;
    public bool chCamera_poshtak;
    public bool chCamera_zeidani;
    public bool chCamera_dibleSade;


    Camera cam;

    bool ejaze_rotation_y=true;


    bool ejaze_chCamera_beforRUN = true;
    bool ejaze_rotat_270 = true;

    /// <summary>
    /// The intro starts at a field of view of 15 and widens by smooth = 20 degrees per second until
    /// it passes normalState = 61, which takes about (61 − 15) / 20 ≈ 2.3 s.
    /// </summary>
    int zoom = 15;

    float normalState = 61;

    float smooth = 20;

    // Start is called before the first frame update
    void Start()
    {
        Total_script = GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();

        if (Total_script.total_chCamera_ghableAZharekate)
        {
            chCamera_ghableAZharekate = true;
        }
        else
        {
            chCamera_ghableAZharekate = false;
        }

        if(!Total_script.halate_tamrini)
        {
            if (Random.Range(0, 40) == 260 && !Total_script.ejaze_bazi_offline)
            {
                chCamera_shootSADE = true;
            }
            else
            {
                chCamera_shootSADE = false;
            }


            if (Random.Range(0, 30) == 220)
            {
                chCamera_bargardoon = true;
                chCamera_acrobat = true;
            }
            else
            {
                chCamera_bargardoon = false;
                chCamera_acrobat = false;
            }
        }
        

        // Cleared after the random picks above, so a match never gets the intro or the slow-motion
        // spin.
        if (Total_script.playWithEnemy)
        {
            chCamera_ghableAZharekate = false;
            chCamera_shootSADE = false;
            chCamera_bargardoon = false;
            chCamera_acrobat = false;
            chCamera_poshtak = false;
            chCamera_zeidani = false;
            chCamera_dibleSade = false;

        }

        // Kept silent until rotation_y turns it on for the spin.
        GetComponent<AudioSource>().enabled = false;

        cam = main_camera.GetComponent<Camera>();

        chek_animMainPlayer_Script = chek_animMainPlayer_Script.GetComponent<chek_animMainPlayer>();

        akhare_harkat_Script = akhare_harkat_Script.GetComponent<akhare_harkat>();

        shadi_mainPlayer_Script = shadi_mainPlayer_Script.GetComponent<shadi_mainPlayer>();

        Player = GameObject.FindGameObjectWithTag("mplayer").transform;

        fazayeAZAD = GameObject.FindGameObjectWithTag("fazayeAZAD").transform;


        // Sets up the intro before the first frame: the inner pivot faces the other way and the
        // view is zoomed in to 15.
        if (chCamera_ghableAZharekate)
        {
            mehvare_1.transform.rotation = Quaternion.Euler(new Vector3(0, 180, 0));
            cam.fieldOfView = zoom;

        }


        // Makes the camera pivot move with the player during the run.
        mehvare_charkhesh_MainCAMERA.transform.parent = Player;

    }

    // Update is called once per frame
    void Update()
    {
        

        // ghabl az rosh kardan bazi chekash kardan
        if (chCamera_ghableAZharekate && ejaze_chCamera_beforRUN)
        {
            ejaze_chCamera_beforRUN = false;
            StartCoroutine("rotation_beforRUN");

        }
        
        

        // These celebration checks run once; ejaze_rotat_270 keeps them from starting again
        // while residan_be_makane_shadi_L stays true.
        if (ejaze_rotat_270 && shadi_mainPlayer_Script.residan_be_makane_shadi_L && !shadi_mainPlayer_Script.shodi_gun && !shadi_mainPlayer_Script.shodi_gitar && !shadi_mainPlayer_Script.shodi_cr7 && !Total_script.playWithEnemy)
        {
            // Each celebration flag starts its own coroutines. ejaze_rotat_270 is cleared later in
            // this same frame, so each set starts once.
            StartCoroutine("rotation_270");
            StartCoroutine("dy");
        }

        if (ejaze_rotat_270 && shadi_mainPlayer_Script.residan_be_makane_shadi_L && shadi_mainPlayer_Script.shodi_gun && !Total_script.playWithEnemy)
        {
            StartCoroutine("rotation_180");
            StartCoroutine("dy");
            StartCoroutine("rotation_camera276");
        }

        if (ejaze_rotat_270 && shadi_mainPlayer_Script.residan_be_makane_shadi_L && shadi_mainPlayer_Script.shodi_gitar && !Total_script.playWithEnemy)
        {
            StartCoroutine("rotation_130");
            StartCoroutine("dy");
            StartCoroutine("rotation_camera274");
        }
        if(ejaze_rotat_270 && shadi_mainPlayer_Script.residan_be_makane_shadi_L && shadi_mainPlayer_Script.shodi_cr7 && !Total_script.playWithEnemy)
        {
           // cr7 and move_cr7 both shift mehvare_1 along −x together, so it moves at about 0.1 +
           // 0.11 = 0.21 units per second until move_cr7 stops 0.01 short of end_mehvare1_cr7.
           StartCoroutine("cr7");
           StartCoroutine("move_cr7");
        }
        if (shadi_mainPlayer_Script.residan_be_makane_shadi_L && !Total_script.playWithEnemy)
        {
            ejaze_rotat_270 = false;
        }

        // The enemy celebration cameras are checked in a fixed order: tractor or f14 first, then
        // cr7, gun, gitar, and otherwise the default.
        if(shadi_mainPlayer_Script.residan_be_makane_shadi_L && Total_script.playWithEnemy && ejaze_shadiEnemy)
        {
            ejaze_shadiEnemy = false;

            if(Total_script.total_shodi_tratcor || Total_script.total_shadi_f14)
            {
                camera_enemyShadi_tractor.SetActive(true);
            }
            else if(Total_script.total_shodi_cr7)
            {
                camera_enemyShadi_cr7.SetActive(true);
            }
            else if (Total_script.total_shodi_gun)
            {
                camera_enemyShadi_gun.SetActive(true);
            }
            else if(Total_script.total_shodi_gitar)
            {
                camera_enemyShadi_gitar.SetActive(true);
            }
            else
            {
                camera_enemyShadi.SetActive(true);
            }

            camera_enemyAkharHarkat.SetActive(false);


        }

        

        // Detaching at the end of the run leaves the camera fixed in the world while the player
        // moves on. The reattach check runs after this one, so it wins if both flags are true in
        // the same frame.
        if (akhare_harkat_Script.r_player_akhareHarkat)
        {
            mehvare_charkhesh_MainCAMERA.transform.parent = fazayeAZAD;

        }

        if(shadi_mainPlayer_Script.cherkhesh90_anjamSHOD)
        {
            mehvare_charkhesh_MainCAMERA.transform.parent = Player;
            camera_enemyAkharHarkat.transform.parent = Player;
        }


        // The trick flags are cleared whether or not the spin starts. Unless they are set again
        // from outside, the spin can only begin on the first slow-motion frame that finds one of
        // them set.
        if (ejaze_rotation_y && chek_animMainPlayer_Script.animPlay_slowMotion)
        {
            if (chCamera_shootSADE || chCamera_bargardoon || chCamera_acrobat || chCamera_poshtak || chCamera_zeidani || chCamera_dibleSade)
            {
                ejaze_rotation_y = false;

                StartCoroutine("rotation_y");
            }

            chCamera_shootSADE = false;
            chCamera_bargardoon = false;
            chCamera_acrobat = false;
            chCamera_poshtak = false;
            chCamera_zeidani = false;
            chCamera_dibleSade = false;


        }


        // Repeated every frame while ejaze_chCameraEnemy stays true.
        if (shadi_mainPlayer_Script.residan_be_makane_shadi_L && ejaze_chCameraEnemy)
        {
             mehvarEnemyCamera.transform.parent = Player; 
        }

       

        


    }

    /// <summary>
    /// After 1.5 s it widens the view to normalState, pauses 0.5 s and spins mehvare_1 back at 40
    /// degrees per second. It then clears the intro flag here and in total_script, so later runs
    /// skip the intro.
    /// </summary>
    IEnumerator rotation_beforRUN()
    {
        yield return new WaitForSeconds(1.5f);

        while (cam.fieldOfView <= normalState)
        {
            cam.fieldOfView += smooth * Time.deltaTime;
            yield return null;
        }
        print("cam.fieldOfView" + cam.fieldOfView);

        yield return new WaitForSeconds(0.5f);
        // The loop keeps going while either test holds. It stops only when the camera is at least
        // 0.02 past the degree_360 marker in x and the pivot's yaw is not near zero.
        while (main_camera.transform.position.x - degree_360.transform.position.x < 0.02f || Mathf.Abs(mehvare_1.transform.rotation.eulerAngles.y) < 0.001f)
        {
            mehvare_1.transform.Rotate(new Vector3(0, -40 * Time.deltaTime, 0));

            yield return null;
        }

        yield return new WaitForSeconds(0.3f);

        chCamera_ghableAZharekate = false;
        Total_script.total_chCamera_ghableAZharekate = false;

    }

    IEnumerator rotation_270()
    {

        // Orbits at 0.2 degrees per second of scaled time until the camera's z is within 0.02 of
        // the degree_270 marker.
        while (degree_270.transform.position.z - main_camera.transform.position.z > 0.02f)
        {
            mehvare_1.transform.Rotate(new Vector3(0, 0.2f * Time.deltaTime, 0));
            yield return null;
        }
    }

    
    IEnumerator zoom25()
    {
        while (cam.fieldOfView >= 25)
        {
            cam.fieldOfView -= 0.008f * smooth * Time.deltaTime;
            yield return null;
        }
    }

    IEnumerator dy()
    {

        // Lowers the camera by 0.009 units per second until it drops below a height of 1.38.
        while (main_camera.transform.position.y >= 1.38f)
        {
            main_camera.transform.position -= new Vector3(0f, 0.009f, 0f) * Time.deltaTime;
            yield return null;
        }
    }

    IEnumerator move_cr7()
    {

        while (mehvare_1.transform.position.x - end_mehvare1_cr7.transform.position.x > 0.01f)
        {
            mehvare_1.transform.position -= new Vector3(0.11f, 0f, 0f) * Time.deltaTime;
            yield return null;
        }
    }

    IEnumerator rotation_180()
    {
        while (degree_180.transform.position.z - main_camera.transform.position.z > 0.02f)
        {
            mehvare_1.transform.Rotate(new Vector3(0, 0.5f * Time.deltaTime, 0));
            yield return null;
        }

        // After the orbit, it narrows the view at 0.005 × 20 = 0.1 degrees per second until it
        // drops below 50.
        while (cam.fieldOfView >= 50)
        {
            cam.fieldOfView -= 0.005f * smooth * Time.deltaTime;
            yield return null;
        }
    }

    IEnumerator rotation_camera276()
    {

        // Turns the camera itself rather than the pivot, at 0.06 degrees per second, until the two
        // markers are within 0.2 in x.
        while (camera_270_mehvare1.transform.position.x - camera_276_mehvare1.transform.position.x > 0.2f)
        {
            main_camera.transform.Rotate(new Vector3(0, 0.06f * Time.deltaTime, 0));
            yield return null;
        }

    }
    IEnumerator rotation_camera274()
    {
        while (camera_270_mehvare1.transform.position.x - camera_274_mehvare1.transform.position.x > 0.01f)
        {
            main_camera.transform.Rotate(new Vector3(0, 0.03f * Time.deltaTime, 0));
            yield return null;
        }
    }

    IEnumerator rotation_130()
    {

        while (degree_130.transform.position.z - main_camera.transform.position.z > 0.02f)
        {
            mehvare_1.transform.Rotate(new Vector3(0, 0.5f * Time.deltaTime, 0));

            yield return null;
        }

        while (cam.fieldOfView >= 35)
        {
            cam.fieldOfView -= 0.005f * smooth * Time.deltaTime;
            yield return null;
        }

    }

    IEnumerator cr7()
    {

        // This loop runs until mehvare_1 passes the end marker. Only then does the orbit toward
        // degree_270 begin.
        while (mehvare_1.transform.position.x >= end_mehvare1_cr7.transform.position.x)
        {

            mehvare_1.transform.position -= new Vector3(0.1f, 0f, 0f) * Time.deltaTime;
            yield return null;
        }


        while (degree_270.transform.position.z - main_camera.transform.position.z > 0.02f)
        {
            mehvare_1.transform.Rotate(new Vector3(0, 0.5f * Time.deltaTime, 0));
            yield return null;

        }
    }

    IEnumerator zoomCamera_cr7()
    {
        while (cam.fieldOfView <= 80)
        {
            cam.fieldOfView -= -0.06f * smooth * Time.deltaTime;
            yield return null;
        }
        while (cam.fieldOfView >= 61)
        {
            cam.fieldOfView -= 0.014f * smooth * Time.deltaTime;
            yield return null;
        }
    }

    IEnumerator rotation_y()
    {

        // The wait below and every Time.deltaTime step use scaled time. At TimeScale 0.001 the
        // −600 degrees per second spin turns about 0.6 degrees per real second, and the −4000
        // phase about 4.
        yield return new WaitForSeconds(0.15f);

        GetComponent<AudioSource>().enabled = true;

        if (!Total_script.hTamrini)
        {
            Time.timeScale = TimeScale;
        }


        // The first phase spins until the camera's z is within 0.0002 of the degree_180 marker.
        // The second uses the same stop test as the intro.
        while (main_camera.transform.position.z - degree_180.transform.position.z > 0.0002f)
        {
            mehvare_1.transform.Rotate(new Vector3(0, -600 * Time.deltaTime, 0));
            yield return null;
        }

        while (main_camera.transform.position.x - degree_360.transform.position.x < 0.02f || Mathf.Abs(mehvare_1.transform.rotation.eulerAngles.y) < 0.001f)
        {
            mehvare_1.transform.Rotate(new Vector3(0, -4000 * Time.deltaTime, 0));

            yield return null;
        }


        GetComponent<AudioSource>().enabled = false;
        if (!Total_script.hTamrini)
        {
            Time.timeScale = 1;
        }

        yield return new WaitForSeconds(0.3f);
        // Allows the spin again after a 0.3 s pause, although the trick flags were already cleared
        // in Update.
        ejaze_rotation_y = true;

    }

    bool ejaze_chCameraEnemy = true;

    IEnumerator rotation_enemyMehvarCamera()
    {

        if (EnemyCamera.transform.position.z - makanNahaiiEnemyCamera.transform.position.z < 0.02f)
        {
            while (EnemyCamera.transform.position.z - makanNahaiiEnemyCamera.transform.position.z < 0.02f)
            {
                mehvarEnemyCamera.transform.Rotate(new Vector3(0, -0.15f * Time.deltaTime, 0));
                yield return null;
            }
        }
        else
        {
            while (EnemyCamera.transform.position.z - makanNahaiiEnemyCamera.transform.position.z > 0.02f)
            {
                mehvarEnemyCamera.transform.Rotate(new Vector3(0, 0.15f * Time.deltaTime, 0));
                yield return null;
            }

        }

        ejaze_chCameraEnemy = false;

    }

    bool ejaze_shadiEnemy = true;

    /// <summary>
    /// Hidden when an enemy celebration camera comes on, and parented to the player after the
    /// 90-degree turn.
    /// </summary>
    public GameObject camera_enemyAkharHarkat;

    public GameObject camera_enemyShadi;

    public GameObject camera_enemyShadi_cr7;
    public GameObject camera_enemyShadi_gitar;
    public GameObject camera_enemyShadi_gun;

    public GameObject camera_enemyShadi_tractor;



}
