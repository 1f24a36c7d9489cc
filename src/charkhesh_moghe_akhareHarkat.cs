/*
 * Once akhare_harkat reports r_player_akhareHarkat, it copies theta from CameraControllerBall and
 * yaws the end-of-run pivot to theta + 90 degrees. It then swings the main camera pivot until the
 * camera reaches that pivot's child. In a match it also swaps the enemy camera for its end-of-run
 * camera. When the swing finishes, it moves the degree_360 marker to the camera, detaches the
 * enemy end camera into fazayeAZAD, may show the shooting tutorial and sends an analytics event.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class charkhesh_moghe_akhareHarkat : MonoBehaviour
{
    total_script Total_script;

    public GameObject AkhareHarkat;
    public GameObject KhateDarvaze;
    public GameObject mehvare_charkheshAkharHarakat;
    public GameObject charkheshAkharHarakat;
    public GameObject main_camera;
    public GameObject degree_360;
    public GameObject mehvare_charkhesh_MainCAMERA;
    

    /// <summary>
    /// theta is a yaw in degrees taken from CameraControllerBall. It sets both the pivot's target
    /// angle and the swing speed.
    /// </summary>
    float a, b, theta;

    public akhare_harkat akhare_harkat_Script;

    public moveX_mainPlayer moveX_mainPlayer_Script;

    public GameObject camera_enemy;
    public GameObject camera_enemyAkharHarkat;

    bool ejaze_360 = true;

    Transform fazayeAZAD;
    // Start is called before the first frame update
    void Start()
    {
        Total_script = GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();

        fazayeAZAD = GameObject.FindGameObjectWithTag("fazayeAZAD").transform;

        akhare_harkat_Script = akhare_harkat_Script.GetComponent<akhare_harkat>();

        moveX_mainPlayer_Script = moveX_mainPlayer_Script.GetComponent<moveX_mainPlayer>();

        CameraControllerBall_Script = CameraControllerBall_Script.GetComponent<CameraControllerBall>();
    }

    bool ejaze_mohasebe = true;

    public CameraControllerBall CameraControllerBall_Script;

    // Update is called once per frame
    void Update()
    {
        // ejaze_mohasebe latches the angle read, so theta is captured once, at the first frame the
        // flag is seen.
        if (akhare_harkat_Script.r_player_akhareHarkat && ejaze_mohasebe)
        {
            ejaze_mohasebe = false;
            

            theta = CameraControllerBall_Script.theta;

            print("thetaaa=" + theta);
           
            // For example, theta = 30 gives the pivot a yaw of 120 degrees.
            mehvare_charkheshAkharHarakat.transform.rotation = Quaternion.Euler(new Vector3(0,theta + 90,0));

            StartCoroutine("rotation");

            if (Total_script.playWithEnemy)
            {
                camera_enemy.SetActive(false);
                camera_enemyAkharHarkat.SetActive(true);
            }
        }

        
    }
    bool ejazeAmuzesh = true;
    IEnumerator rotation()
    {
        // The swing speed is 0.6 × theta degrees per second, so theta = 20 turns the camera at 12
        // degrees per second. The loop ends once the camera's z is within 0.02 of the target's z.
        while(charkheshAkharHarakat.transform.position.z - main_camera.transform.position.z > 0.02f)
        {
            mehvare_charkhesh_MainCAMERA.transform.Rotate(new Vector3(0, 0.6f*theta * Time.deltaTime, 0));

            yield return null;
        }


        if (ejaze_360)
        {
            degree_360.transform.position = new Vector3(main_camera.transform.position.x, main_camera.transform.position.y, main_camera.transform.position.z);
        }

        camera_enemyAkharHarkat.transform.parent = fazayeAZAD;


        if(ejazeAmuzesh && Total_script.halate_marhaleii)
        {
            ejazeAmuzesh = false;
            // GetInt returns 0 when the key was never stored, so the tutorial also shows on a
            // fresh install.
            if(PlayerPrefs.GetInt("goalzadeKarbar")==0)
            {
                Total_script.AmuzehShootPanel.SetActive(true);
                Total_script.panelAmuzesh.SetActive(true);
            }
        }

        // Sent every time the swing completes, whether or not the tutorial panels were shown.
        GameAnalyticsSDK.GameAnalytics.NewDesignEvent("tutorial:step6_startMorabi_1");
    }
}
