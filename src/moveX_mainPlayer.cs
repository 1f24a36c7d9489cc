/*
 * Drives the player's ball through a lane-based round: an opening countdown, forward motion along
 * z, sideways slides that snap onto fixed lane markers, and a short camera sway. Start either
 * plays an intro camera animation or goes straight to the countdown. Update watches a cancel flag
 * on the shared total_script, so the intro ends either when that flag is set or after the 14 s
 * timer in showAnimCAMfrist, and then hands over to rollBall_vaghfe. The countdown in move_x and
 * rollBall_vaghfe waits while vaghfe_kharid is set, then clears vaghfe_avale_bazi, which gates
 * forward motion in move_x and sideways moves in move_y. Mode flags, panels, countdown texts and
 * sound requests all live on total_script, which these methods read and write.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class moveX_mainPlayer : MonoBehaviour {

    /// <summary>
    /// Shared game-state component, found in Start by the "Total" tag. Every countdown text, panel,
    /// sound request and mode flag used here is read from it or written to it.
    /// </summary>
    total_script Total_script;
    Transform akhare_h_player;
    public GameObject generate_enemy;
    /// <summary>
    /// When its r_player_akhareHarkat flag is true, it blocks both forward motion in move_x and
    /// lane changes in move_y.
    /// </summary>
    public akhare_harkat akhare_harkat_Script;
    public charkheshe_mainCamera charkheshe_mainCamera_Script;
    /// <summary>
    /// Its barkhord_mainPlayer_with_enemy flag is checked before each lane change and inside the
    /// camera sway loops, where it stops the sway.
    /// </summary>
    public barkhord_player_enemy  barkhord_player_enemy_Script; 
    public GameObject  Cube_center;
    /// <summary>
    /// Lane markers. move_y reads only their x positions, sliding the player toward the chosen
    /// cube's x and then snapping onto it exactly.
    /// </summary>
    public GameObject  Cube_right1, Cube_right2,Cube_right3,Cube_right4,Cube_right5,Cube_right6;
    public GameObject  Cube_left1, Cube_left2, Cube_left3,  Cube_left4,  Cube_left5,  Cube_left6;
    public GameObject camera;
    /// <summary>
    /// Camera sway targets. cameraBoroLeft goes out to xR_camera's x and cameraBoroRight to
    /// xL_camera's x, and both then return toward x0_camera's x.
    /// </summary>
    public GameObject  x0_camera, xR_camera, xL_camera;

    /// <summary>
    /// Forward speed in units per second, before the 1.5 factor applied in move_x.
    /// barkhord_ba_enemy sets it to 0, which halts forward motion.
    /// </summary>
    public float speed_z_motion = 6.3f;
    /// <summary>
    /// Lane index read by move_y. 7 is Cube_center, 8 to 11 are Cube_right1 to Cube_right4, and 6
    /// down to 3 are Cube_left1 to Cube_left4. Any other value matches no branch and moves nothing.
    /// </summary>
    public float new_x = 7;
    /// <summary>
    /// move_y starts a slide only when ejaze_harkate_left_right is false and
    /// ejaze_harkate_left_right_if is true. The slide clears the _if flag while it runs and sets
    /// both flags true when it is done. vaghfe_avale_bazi stays true until the opening countdown
    /// ends, and no motion happens before then.
    /// </summary>
    public bool ejaze_harkate_left_right = true, ejaze_harkate_left_right_if = true,vaghfe_avale_bazi= true;
    /// <summary>
    /// Set at the start of the first countdown. move_x and rollBall_vaghfe share it, so only one of
    /// them runs the countdown, and only once per instance.
    /// </summary>
    bool  vaghfe_avale_done;
    /// <summary>
    /// Sideways speed in units per second. At 12.6, a slide of 2.52 units takes about 0.2 s. The
    /// camera sway moves at 0.24 of this speed, which is 3.024 units per second.
    /// </summary>
    float speed_of_right_left = 12.6f;
    /// <summary>
    /// ejaze_Cancel_Anim is a one-shot latch, so Update reacts to the cancel flag only the first
    /// time it sees it.
    /// </summary>
    bool     ejaze_barkhord_ba_enemy = true,ejaze_Cancel_Anim = true;
     Vector2 startTouch, endTouch;
     float delta;
     /// <summary>
     /// time_end_touch is set by min_touch 0.1 s after that coroutine starts.
     /// </summary>
     bool right, left, up, time_end_touch;
    /// <summary>
    /// Every path that touches these two objects sets one of them active and the other inactive.
    /// </summary>
    public GameObject camera_rollBall, animCamerafristM;

    // Use this for initialization
    void Start () {
        // FindGameObjectWithTag returns null when no object carries the tag, and this line would
        // then throw. An object tagged "Total" with a total_script must therefore exist when Start
        // runs.
        Total_script = GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();
        akhare_h_player = GameObject.FindGameObjectWithTag("akhare_h_player").transform;
        // Each of these calls resolves to the first component of that type on the
        // inspector-assigned component's GameObject. The inspector references must be set, or
        // these calls throw.
        akhare_harkat_Script = akhare_harkat_Script.GetComponent<akhare_harkat>();
        charkheshe_mainCamera_Script = charkheshe_mainCamera_Script.GetComponent<charkheshe_mainCamera>();
        barkhord_player_enemy_Script = barkhord_player_enemy_Script.GetComponent<barkhord_player_enemy>();

        // Holds the round timer and forbids ball movement until a countdown finishes.
        // rollBall_vaghfe later sets stop_timeMarhale false and ejazeHarkat_RolBall true.
        Total_script.stop_timeMarhale = true;
        Total_script.ejazeHarkat_RolBall = false; 

        // When the intro is already marked as shown, Start switches straight to the gameplay
        // camera and starts the countdown. Otherwise it plays the intro and hides the stage panel,
        // which rollBall_vaghfe shows again later.
        if (Total_script.showAnimCAMERAfristmarhale == true)
        {
            camera_rollBall.SetActive(true);
            animCamerafristM.SetActive(false);
            Total_script.BtnCancelACF.SetActive(false);
            StartCoroutine("rollBall_vaghfe");
        }
        else
        {
            // Started by string name, so only StartCoroutine or StopCoroutine with that same name
            // can refer to it.
            StartCoroutine("showAnimCAMfrist");
            Total_script.Panel_hamlei_option_marhaleii.SetActive(false);
        }
    }
	
	// Update is called once per frame
	void Update () {
        ///*****اگر کاربر بخواهد از سکانس آموزشی خارج شود*****///
        if (Total_script.Cancel_AnimCAMfristmarhale==true && ejaze_Cancel_Anim==true)
            {
            // The first time Update sees the cancel flag, it switches to the gameplay camera and
            // starts the countdown; this happens whether showAnimCAMfrist set the flag after 14 s
            // or something else set it earlier. Setting showAnimCAMERAfristmarhale true makes
            // Start take the direct branch wherever it later reads this shared flag.
            ejaze_Cancel_Anim = false;
            Total_script.showAnimCAMERAfristmarhale = true;
            camera_rollBall.SetActive(true);
            animCamerafristM.SetActive(false);
            StartCoroutine("rollBall_vaghfe");
            Total_script.BtnCancelACF.SetActive(false);
        }
    }

    #region touch min time

     /// <summary>
     /// Waits 0.1 s and then sets time_end_touch. It never clears the flag.
     /// </summary>
     IEnumerator min_touch()
    {
        yield return new WaitForSeconds(0.1f);
        time_end_touch = true;

    }
    #endregion

    #region شروع سکانس آموزشی حرکت گلوله های رول بال
     /// <summary>
     /// Shows the cancel button at once and swaps to the intro camera after 0.1 s. After 14 s more
     /// it sets the cancel flag itself, so Update ends the intro at about 14.1 s if it was not
     /// cancelled earlier.
     /// </summary>
     IEnumerator showAnimCAMfrist()
    {
        Total_script.BtnCancelACF.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        camera_rollBall.SetActive(false);
        animCamerafristM.SetActive(true);
        yield return new WaitForSeconds(14f);
        Total_script.Cancel_AnimCAMfristmarhale = true;
    }
    #endregion

    #region barkhord ba enemy
    /// <summary>
    /// Stops forward motion 0.4 s after it starts. Nothing in it restores speed_z_motion.
    /// </summary>
    IEnumerator barkhord_ba_enemy()
    {
        yield return new WaitForSeconds(0.4f);
        
        speed_z_motion = 0f;

    }

    #endregion


    #region move rollball
    /// <summary>
    /// Does one of two things. While the opening pause is pending, it runs the opening countdown
    /// once: the same steps as rollBall_vaghfe, but with a 5 s lead in stage mode and without
    /// setting ejazeHarkat_RolBall. Once the countdown has ended, it moves the player forward by a
    /// single frame's step. It does not loop, so continuous forward motion depends on it being
    /// started again.
    /// </summary>
    IEnumerator move_x()
    {
      
        // The build index selects which UI is touched. Index 3 uses txt_coutdown and the online
        // panels; index 2 uses txt_coutdown_marhalei and Panel_hamlei_option_marhaleii.
        Scene scene = SceneManager.GetActiveScene();

        // If vaghfe_avale_bazi is still true but the countdown is already running, neither branch
        // matches and the call does nothing.
        if (vaghfe_avale_bazi == true && vaghfe_avale_done == false)
        {
            // farayand_hEsi and farayand_hTamrini are started on total_script by name. They run
            // alongside the countdown; the countdown does not wait for them.
            if (Total_script.bazi_dar_hEsi)
            {
                Total_script.StartCoroutine("farayand_hEsi");
            }

            if (Total_script.hTamrini)
            {
                Total_script.StartCoroutine("farayand_hTamrini");
                // A raandCounter of 2 sets morabi.Counter_Rahnam_msg to 2, and a raandCounter of 1
                // sets it to 0; both then open the helper panel. Any other value opens nothing
                // here.
                if (Total_script.raandCounter == 2)
                {
                    morabi.Counter_Rahnam_msg = 2;
                    Total_script.onClick_bashe_btn_morabi_panel(0);
                    Total_script.Panel_help_morabi.SetActive(true);
                }else if(Total_script.raandCounter == 1)
                {
                    morabi.Counter_Rahnam_msg = 0;
                    Total_script.onClick_bashe_btn_morabi_panel(0);
                    Total_script.Panel_help_morabi.SetActive(true);
                }
            }

            // Set before the first yield, so a second start of this coroutine or of
            // rollBall_vaghfe during the countdown skips the countdown entirely.
            vaghfe_avale_done = true;

            //-----آموزشی
            if (Total_script.hTamrini)
            {
                // The first matching case in this chain wins, so the hTamrini case takes priority
                // over the halate_marhaleii and halate_Online cases.
                Total_script.Panel_hamlei_option_dekori.SetActive(true);
                Total_script.all_option_false();
                print("-------hTamrini-----------");
            }

            //-----مرحله ای
            else if (Total_script.halate_marhaleii == true && Total_script.halate_zarbeAzad == false && scene.buildIndex == 2)
            {
                // Reached only in build index 2 with halate_zarbeAzad false. Engage_marhaleii_mgr
                // is started on total_script, so it runs on that object rather than on this one.
                print("-------Total_script.halate_marhaleii++++  !Total_script.halate_zarbeAzad-----------");
                Total_script.Panel_hamlei_option_marhaleii.SetActive(true);
                Total_script.instanstiate_panel_hamlei_marhaleii();
                Total_script.StartCoroutine(Total_script.Engage_marhaleii_mgr());
            }
            else if (Total_script.halate_marhaleii == true && Total_script.halate_zarbeAzad == true)
            {
                print("-------halate_zarbeAzad-----------");
                Total_script.Panel_hamlei_option_marhaleii.SetActive(false);
            }
            //-----دفاعی
            else if (Total_script.halate_Online == true && Total_script.playWithEnemy == true)
            {
                print("-------halate_Online-----------");
                Total_script.instanstiate_panel_defaei();
            }
            //-----هملی
            else if (Total_script.halate_Online == true && Total_script.playWithEnemy == false)
            {
                print("-------halate_Online+  !Total_script.playWithEnemy-----------");
                Total_script.instanstiate_panel_hamlei();
                Total_script.instanstiate_panel_shodi();
                Total_script.instanstiate_panel_hamlei2_ha();

            }

            // The long path shows "5", "4" and "3" and offers one chance to play clip 7. Without
            // ejeze_vaghfeTulani_avalMarhale, only "2" and "1" are shown. The sound checks further
            // down also require this flag, so the short path plays no clip.
            if (Total_script.ejeze_vaghfeTulani_avalMarhale)
            {
                
                
                /////* وقفه تزمام پخش سوت و شماره گذاری */////
                if (Total_script.halate_marhaleii==true)
                {
                    // Extra 5 s lead before the count starts, in stage mode only.
                    yield return new WaitForSeconds(5);

                }
                // Each wait on vaghfe_kharid polls once a second. The count freezes in
                // whole-second steps while the flag is set and resumes at the first check after it
                // clears.
                while (Total_script.vaghfe_kharid == true)
                {
                    yield return new WaitForSeconds(1);
                }
                if (scene.buildIndex == 3)
                {
                    Total_script.txt_coutdown.text = "5";
                }
                if (scene.buildIndex == 2)
                {
                    Total_script.txt_coutdown_marhalei.text = "5";
                }
                if (scene.buildIndex == 3){
                    Total_script.txt_coutdown.gameObject.SetActive(true);
                }
                if (scene.buildIndex == 2)
                {
                    Total_script.txt_coutdown_marhalei.gameObject.SetActive(true);
                }
               
                    yield return new WaitForSeconds(1);
                    while (Total_script.vaghfe_kharid == true)
                    {
                        yield return new WaitForSeconds(1);
                    }
                if (scene.buildIndex == 3)
                {
                    Total_script.txt_coutdown.text = "4";
                }
                if (scene.buildIndex == 2)
                {
                    Total_script.txt_coutdown_marhalei.text = "4";
                }
                {
                yield return new WaitForSeconds(1);
                    while (Total_script.vaghfe_kharid == true)
                    {
                        yield return new WaitForSeconds(1);
                    }
                    // Clearing ejaze_soundPlay after starting the clip means the later checks at
                    // "2" and "1" play nothing, unless something else sets the flag true again in
                    // between.
                    if (Total_script.ejaze_soundPlay == true && Total_script.hTamrini == false)
                    {
                        Total_script.clip_number = 7;
                        Total_script.ejaze_soundPlay = false;
                        Total_script.StartCoroutine("sound_play");
                    }
                }
                if (scene.buildIndex == 3)
                {
                    Total_script.txt_coutdown.text = "3";
                }
                if (scene.buildIndex == 2)
                {
                    Total_script.txt_coutdown_marhalei.text = "3";
                }
            }
            // From here both paths run the same way: a one-second step to "2", then another to
            // "1".
            yield return new WaitForSeconds(1);
                while (Total_script.vaghfe_kharid == true)
                {
                    yield return new WaitForSeconds(1);
                }
                if (Total_script.ejaze_soundPlay == true && Total_script.hTamrini == false && Total_script.ejeze_vaghfeTulani_avalMarhale)
                {
                    Total_script.clip_number = 7;
                    Total_script.ejaze_soundPlay = false;
                    Total_script.StartCoroutine("sound_play");
                }
                if (scene.buildIndex == 3)
                {
                    Total_script.txt_coutdown.text = "2";
                }
                if (scene.buildIndex == 2)
                {
                    Total_script.txt_coutdown_marhalei.text = "2";
                }
               
            // In the short path, this is the only place build index 2's countdown text is made
            // visible. Build index 3's text is activated only in the long path.
            if (scene.buildIndex == 2)
            {
                Total_script.txt_coutdown_marhalei.gameObject.SetActive(true);
            }

            yield return new WaitForSeconds(1);
                while (Total_script.vaghfe_kharid == true)
                {
                    yield return new WaitForSeconds(1);
                }
                if (Total_script.ejaze_soundPlay == true && Total_script.hTamrini == false && Total_script.ejeze_vaghfeTulani_avalMarhale)
                {
                    Total_script.clip_number = 7;
                    Total_script.ejaze_soundPlay = false;
                    Total_script.StartCoroutine("sound_play");
                }
                if (scene.buildIndex == 3)
                {
                    Total_script.txt_coutdown.text = "1";
                }
                if (scene.buildIndex == 2)
                {
                    Total_script.txt_coutdown_marhalei.text = "1";
                }

            // Clearing this shared flag in stage mode makes the next countdown that reads it take
            // the short path.
            if (Total_script.halate_marhaleii == true)
            {
                Total_script.ejeze_vaghfeTulani_avalMarhale = false;
            }


            // Stage-mode timing without pauses: 5 s lead, then "5" to "1" one second apart, 1 s on
            // "1", and 0.2 s more, about 10.2 s in all. The short path takes about 3.2 s.
            yield return new WaitForSeconds(1);
              if (scene.buildIndex == 3)
            {
                Total_script.txt_coutdown.gameObject.SetActive(false);

            }
            if (scene.buildIndex == 2)
            {
                Total_script.txt_coutdown_marhalei.gameObject.SetActive(false);
            }
            // All of build index 3's panels and titles are hidden here, whichever mode built them.
            if (scene.buildIndex == 3)
            {
                Total_script.Panel_defaei_option.SetActive(false);
            }
            if (scene.buildIndex == 3)
            {
                Total_script.txt_defaei_title.gameObject.SetActive(false);
            }
            if (scene.buildIndex == 3)
            {
                Total_script.Panel_hamlei_option.SetActive(false);
            }
            if (scene.buildIndex == 3)
            {
                Total_script.txt_hamlei_title.gameObject.SetActive(false);
            }
            if (scene.buildIndex == 2)
            {
                Total_script.Panel_hamlei_option_marhaleii.SetActive(false);
            }
            if (scene.buildIndex == 3)
            {
                Total_script.Panel_hamlei_option_dekori.SetActive(false);
            }
            if (scene.buildIndex == 3)
            {
                Total_script.Panel_shodiha.SetActive(false);
            }
            if (scene.buildIndex == 3)
            {
                Total_script.txt_shodi_title.gameObject.SetActive(false); 
            }
            if (scene.buildIndex == 3)
            {
                Total_script.txt_defaei_option_name_send.gameObject.SetActive(false);
            }
            if (scene.buildIndex == 3)
            {
                Total_script.Panel_hamlei2_1.SetActive(false);
            }
            if (scene.buildIndex == 3)
            {
                Total_script.Panel_hamlei2_2.SetActive(false);
            }
            // Sets total_shoot_sade_bezan only when neither total_shoot_bargardoon_bezan nor
            // total_shoot_acrobat_bezan was set.
            if (Total_script.total_shoot_bargardoon_bezan == false && Total_script.total_shoot_acrobat_bezan == false)
            {
                Total_script.total_shoot_sade_bezan = true;

            }
            // After a further 0.2 s, parameter changes are locked, the round timer resumes, and
            // clearing vaghfe_avale_bazi releases move_x and move_y.
            yield return new WaitForSeconds(0.2f);
            Total_script.ejaze_taghire_parametrHA_hengame_bazi = false;
            vaghfe_avale_bazi = false;
            Total_script.stop_timeMarhale = false;
        }
        else if (vaghfe_avale_bazi == false && akhare_harkat_Script.r_player_akhareHarkat == false)
        {
            // Subtracting a vector with a negative z adds speed_z_motion × 1.5 × deltaTime to z.
            // At 6.3 and a 0.02 s frame, that is 0.189 units.
            transform.position -= new Vector3(0f, 0f, -speed_z_motion) * Time.deltaTime*1.5f;
        }
    }
    #endregion

    #region move_y
    /// <summary>
    /// Performs one lane change per call. It picks the target cube from new_x, slides toward its x
    /// at speed_of_right_left per second, snaps exactly onto it, and waits one more frame before
    /// reopening the flags.
    /// </summary>
    IEnumerator move_y()
    {

        // No sideways move happens while r_player_akhareHarkat is set or before the opening
        // countdown has ended.
        if (akhare_harkat_Script.r_player_akhareHarkat == false && vaghfe_avale_bazi == false)

        {

            // The collision flag is checked only here, at the start of a slide. A slide already
            // running is not interrupted by a collision.
            if (new_x == 11 && barkhord_player_enemy_Script.barkhord_mainPlayer_with_enemy == false && ejaze_harkate_left_right_if && ejaze_harkate_left_right == false)
            {
                ejaze_harkate_left_right_if = false;
                // For lane 11 only the rightward loop exists. If the player is already at or to
                // the right of Cube_right4, the loop is skipped and the snap below sets x on its
                // own.
                while (transform.position.x < Cube_right4.transform.position.x)
                {
                    transform.position -= new Vector3(-speed_of_right_left, 0f, 0f) * Time.deltaTime;
                    yield return null;
                }
                // Snapping removes the overshoot of the last frame step, so the player ends
                // exactly on the lane's x.
                transform.position = new Vector3(Cube_right4.transform.position.x, transform.position.y, transform.position.z);
                yield return null;
                // Both flags are reopened only at the end. Until then, a concurrent call fails the
                // _if check and cannot start a second slide mid-move.
                ejaze_harkate_left_right = true;
                ejaze_harkate_left_right_if = true;
            }
            
            
            else if (new_x == 10 && barkhord_player_enemy_Script.barkhord_mainPlayer_with_enemy == false && ejaze_harkate_left_right_if && ejaze_harkate_left_right == false)
            {
                ejaze_harkate_left_right_if = false;
                // The else below covers only the leftward while loop. The snap and flag reset
                // after it run for both directions, so after a rightward slide the position is
                // snapped twice and two frames are waited.
                if (transform.position.x < Cube_right3.transform.position.x)
                {
                    while (transform.position.x < Cube_right3.transform.position.x)
                    {
                        transform.position -= new Vector3(-speed_of_right_left, 0f, 0f) * Time.deltaTime;
                        yield return null;
                    }
                    transform.position = new Vector3(Cube_right3.transform.position.x, transform.position.y, transform.position.z);
                    yield return null;
                }
                else
                    while (transform.position.x > Cube_right3.transform.position.x)
                {
                    transform.position -= new Vector3(speed_of_right_left, 0f, 0f) * Time.deltaTime;
                    yield return null;
                }
                transform.position = new Vector3(Cube_right3.transform.position.x, transform.position.y, transform.position.z);
                yield return null;
                ejaze_harkate_left_right = true;
                ejaze_harkate_left_right_if = true;
            }
            else if (new_x == 9 && barkhord_player_enemy_Script.barkhord_mainPlayer_with_enemy == false && ejaze_harkate_left_right_if && ejaze_harkate_left_right == false)
            {
                ejaze_harkate_left_right_if = false;
                if (transform.position.x < Cube_right2.transform.position.x)
                {
                    while (transform.position.x < Cube_right2.transform.position.x)
                    {
                        transform.position -= new Vector3(-speed_of_right_left, 0f, 0f) * Time.deltaTime;
                        yield return null;
                    }
                    transform.position = new Vector3(Cube_right2.transform.position.x, transform.position.y, transform.position.z);
                    yield return null;
                }
                else
                    while (transform.position.x > Cube_right2.transform.position.x)
                {
                    transform.position -= new Vector3(speed_of_right_left, 0f, 0f) * Time.deltaTime;
                    yield return null;
                }
                transform.position = new Vector3(Cube_right2.transform.position.x, transform.position.y, transform.position.z);
                yield return null;
                ejaze_harkate_left_right = true;
                ejaze_harkate_left_right_if = true;
            }
            else if (new_x == 8 && barkhord_player_enemy_Script.barkhord_mainPlayer_with_enemy == false && ejaze_harkate_left_right_if && ejaze_harkate_left_right == false)
            {
                ejaze_harkate_left_right_if = false;
                if (transform.position.x < Cube_right1.transform.position.x)
                {
                    while (transform.position.x < Cube_right1.transform.position.x)
                    {
                        transform.position -= new Vector3(-speed_of_right_left, 0f, 0f) * Time.deltaTime;
                        yield return null;
                    }
                    transform.position = new Vector3(Cube_right1.transform.position.x, transform.position.y, transform.position.z);
                    yield return null;
                }
                else
                    while (transform.position.x > Cube_right1.transform.position.x)
                {
                    transform.position -= new Vector3(speed_of_right_left, 0f, 0f) * Time.deltaTime;
                    yield return null;
                }
                transform.position = new Vector3(Cube_right1.transform.position.x, transform.position.y, transform.position.z);
                yield return null;
                ejaze_harkate_left_right = true;
                ejaze_harkate_left_right_if = true;
            }
            else if (new_x == 7 && barkhord_player_enemy_Script.barkhord_mainPlayer_with_enemy == false && ejaze_harkate_left_right_if && ejaze_harkate_left_right == false)
            {
                ejaze_harkate_left_right_if = false;
                // For the center lane the test is >=, so an exact match takes the first branch,
                // whose loop ends at once.
                if (transform.position.x >= Cube_center.transform.position.x)
                {
                    while (transform.position.x > Cube_center.transform.position.x)
                    {
                        transform.position -= new Vector3(speed_of_right_left, 0f, 0f) * Time.deltaTime;
                        yield return null;
                    }
                    transform.position = new Vector3(Cube_center.transform.position.x, transform.position.y, transform.position.z);
                    yield return null;
                }
                else
                    while (transform.position.x < Cube_center.transform.position.x)
                {
                    transform.position -= new Vector3(-speed_of_right_left, 0f, 0f) * Time.deltaTime;
                    yield return null;
                }
                transform.position = new Vector3(Cube_center.transform.position.x, transform.position.y, transform.position.z);
                yield return null;
                ejaze_harkate_left_right = true;
                ejaze_harkate_left_right_if = true;
            }
            else if (new_x == 6 && barkhord_player_enemy_Script.barkhord_mainPlayer_with_enemy == false && ejaze_harkate_left_right_if && ejaze_harkate_left_right == false)
            {
                ejaze_harkate_left_right_if = false;
                if (transform.position.x > Cube_left1.transform.position.x)
                {
                    while (transform.position.x > Cube_left1.transform.position.x)
                    {
                        transform.position -= new Vector3(speed_of_right_left, 0f, 0f) * Time.deltaTime;
                        yield return null;
                    }
                    transform.position = new Vector3(Cube_left1.transform.position.x, transform.position.y, transform.position.z);
                    yield return null;
                }
                else
                    while (transform.position.x < Cube_left1.transform.position.x)
                {
                    transform.position -= new Vector3(-speed_of_right_left, 0f, 0f) * Time.deltaTime;
                    yield return null;
                }
                transform.position = new Vector3(Cube_left1.transform.position.x, transform.position.y, transform.position.z);
                yield return null;
                ejaze_harkate_left_right = true;
                ejaze_harkate_left_right_if = true;
            }
            else if (new_x == 5 && barkhord_player_enemy_Script.barkhord_mainPlayer_with_enemy == false && ejaze_harkate_left_right_if && ejaze_harkate_left_right == false)
            {
                ejaze_harkate_left_right_if = false;
                if (transform.position.x > Cube_left2.transform.position.x)
                {
                    while (transform.position.x > Cube_left2.transform.position.x)
                    {
                        transform.position -= new Vector3(speed_of_right_left, 0f, 0f) * Time.deltaTime;
                        yield return null;
                    }
                    transform.position = new Vector3(Cube_left2.transform.position.x, transform.position.y, transform.position.z);
                    yield return null;
                }
                else
                    while (transform.position.x < Cube_left2.transform.position.x)
                {
                    transform.position -= new Vector3(-speed_of_right_left, 0f, 0f) * Time.deltaTime;
                    yield return null;
                }
                transform.position = new Vector3(Cube_left2.transform.position.x, transform.position.y, transform.position.z);
                yield return null;
                ejaze_harkate_left_right = true;
                ejaze_harkate_left_right_if = true;
            }
            else if (new_x == 4 && barkhord_player_enemy_Script.barkhord_mainPlayer_with_enemy == false && ejaze_harkate_left_right_if && ejaze_harkate_left_right == false)
            {
                ejaze_harkate_left_right_if = false;
                if (transform.position.x > Cube_left3.transform.position.x)
                {
                    while (transform.position.x > Cube_left3.transform.position.x)
                    {
                        transform.position -= new Vector3(speed_of_right_left, 0f, 0f) * Time.deltaTime;
                        yield return null;
                    }
                    transform.position = new Vector3(Cube_left3.transform.position.x, transform.position.y, transform.position.z);
                    yield return null;
                }
                else
                    while (transform.position.x < Cube_left3.transform.position.x)
                {
                    transform.position -= new Vector3(-speed_of_right_left, 0f, 0f) * Time.deltaTime;
                    yield return null;
                }
                transform.position = new Vector3(Cube_left3.transform.position.x, transform.position.y, transform.position.z);
                yield return null;

                ejaze_harkate_left_right = true;
                ejaze_harkate_left_right_if = true;
            }
            else if (new_x == 3 && barkhord_player_enemy_Script.barkhord_mainPlayer_with_enemy == false && ejaze_harkate_left_right_if && ejaze_harkate_left_right == false)
            {
                ejaze_harkate_left_right_if = false;
                if (transform.position.x > Cube_left4.transform.position.x)
                {
                    while (transform.position.x > Cube_left4.transform.position.x)
                    {
                        transform.position -= new Vector3(speed_of_right_left, 0f, 0f) * Time.deltaTime;
                        yield return null;
                    }
                    transform.position = new Vector3(Cube_left4.transform.position.x, transform.position.y, transform.position.z);
                    yield return null;
                }
                else
                    while (transform.position.x < Cube_left4.transform.position.x)
                {
                    transform.position -= new Vector3(-speed_of_right_left, 0f, 0f) * Time.deltaTime;
                    yield return null;
                }
                transform.position = new Vector3(Cube_left4.transform.position.x, transform.position.y, transform.position.z);
                yield return null;
                ejaze_harkate_left_right = true;
                ejaze_harkate_left_right_if = true;
            }
        }
    }
    #endregion

    #region camera
    /// <summary>
    /// After a 0.15 s delay, moves the camera toward larger x until it reaches xR_camera's x, then
    /// back toward x0_camera's x, both at 3.024 units per second. A collision ends the outward leg
    /// and also prevents the return, leaving the camera where it stopped.
    /// </summary>
    IEnumerator cameraBoroLeft()
    {
        yield return new WaitForSeconds(0.15f);
        while (camera.transform.position.x < xR_camera.transform.position.x)
        {
            if (barkhord_player_enemy_Script.barkhord_mainPlayer_with_enemy == true)
            {
                break;
            }
            // Subtracting -0.24 × 12.6 adds 3.024 units per second along x.
            camera.transform.position -= new Vector3(-0.24f * speed_of_right_left, 0f, 0f) * Time.deltaTime;

            yield return null;

        }

        while (camera.transform.position.x > x0_camera.transform.position.x && barkhord_player_enemy_Script.barkhord_mainPlayer_with_enemy == false)
        {
            camera.transform.position -= new Vector3(0.24f * speed_of_right_left, 0f, 0f) * Time.deltaTime;

            yield return null;

        }

    }
    /// <summary>
    /// Mirror of cameraBoroLeft: moves outward toward smaller x until it reaches xL_camera's x,
    /// then back toward x0_camera's x, with the same delay, speed and collision stop.
    /// </summary>
    IEnumerator cameraBoroRight()
    {
        yield return new WaitForSeconds(0.15f);
        while (camera.transform.position.x > xL_camera.transform.position.x)
        {
            if (barkhord_player_enemy_Script.barkhord_mainPlayer_with_enemy == true)
            {
                break;
            }
            camera.transform.position -= new Vector3(0.24f * speed_of_right_left, 0f, 0f) * Time.deltaTime;

            yield return null;

        }
        while (camera.transform.position.x < x0_camera.transform.position.x && barkhord_player_enemy_Script.barkhord_mainPlayer_with_enemy == false)
        {
            camera.transform.position -= new Vector3(-0.24f * speed_of_right_left, 0f, 0f) * Time.deltaTime;

            yield return null;

        }
    }
    #endregion

    #region move rollball ba touch mobile
     /// <summary>
     /// Runs the same opening countdown as move_x, but with a 1 s lead in stage mode, and sets
     /// ejazeHarkat_RolBall true when the countdown finishes. It always ends with the helper and
     /// move-hint checks below, even when the countdown had already been done.
     /// </summary>
     IEnumerator rollBall_vaghfe()
    {
        Scene scene = SceneManager.GetActiveScene();
        // Shown at once. In build index 2, the end of the countdown hides it again.
        Total_script.Panel_hamlei_option_marhaleii.SetActive(true);
        if (vaghfe_avale_bazi == true && vaghfe_avale_done == false)
        {
            if (Total_script.bazi_dar_hEsi)
            {
                Total_script.StartCoroutine("farayand_hEsi");
            }

            if (Total_script.hTamrini)
            {
                Total_script.StartCoroutine("farayand_hTamrini");
                if (Total_script.raandCounter == 2)
                {
                    morabi.Counter_Rahnam_msg = 2;
                    Total_script.onClick_bashe_btn_morabi_panel(0);
                    Total_script.Panel_help_morabi.SetActive(true);
                }
                else if (Total_script.raandCounter == 1)
                {
                    morabi.Counter_Rahnam_msg = 0;
                    Total_script.onClick_bashe_btn_morabi_panel(0);
                    Total_script.Panel_help_morabi.SetActive(true);
                }
            }
            vaghfe_avale_done = true;

            //-----آموزشی
            if (Total_script.hTamrini)
            {
                Total_script.Panel_hamlei_option_dekori.SetActive(true);
                Total_script.all_option_false();
                print("-------hTamrini-----------");
            }

            //-----مرحله ای
            else if (Total_script.halate_marhaleii == true && Total_script.halate_zarbeAzad == false && scene.buildIndex == 2)
            {
                print("-------Total_script.halate_marhaleii++++  !Total_script.halate_zarbeAzad-----------");
                Total_script.Panel_hamlei_option_marhaleii.SetActive(true);
                Total_script.instanstiate_panel_hamlei_marhaleii();
                Total_script.StartCoroutine(Total_script.Engage_marhaleii_mgr());
            }
            else if (Total_script.halate_marhaleii == true && Total_script.halate_zarbeAzad == true)
            {
                print("-------halate_zarbeAzad-----------");
                Total_script.Panel_hamlei_option_marhaleii.SetActive(false);
            }
            //-----دفاعی
            else if (Total_script.halate_Online == true && Total_script.playWithEnemy == true)
            {
                print("-------halate_Online-----------");
                Total_script.instanstiate_panel_defaei();
            }
            //-----هملی
            else if (Total_script.halate_Online == true && Total_script.playWithEnemy == false)
            {
                print("-------halate_Online+  !Total_script.playWithEnemy-----------");
                Total_script.instanstiate_panel_hamlei();
                Total_script.instanstiate_panel_shodi();
                Total_script.instanstiate_panel_hamlei2_ha();

            }

            if (Total_script.ejeze_vaghfeTulani_avalMarhale)
            {
                /////* وقفه تزمام پخش سوت و شماره گذاری */////
                if (Total_script.halate_marhaleii == true)
                {
                    // The stage-mode lead here is 1 s rather than move_x's 5 s. Without pauses,
                    // the long path takes about 6.2 s and the short path about 3.2 s.
                    yield return new WaitForSeconds(1);

                }
                while (Total_script.vaghfe_kharid == true)
                {
                    yield return new WaitForSeconds(1);
                }
                if (scene.buildIndex == 3)
                {
                    Total_script.txt_coutdown.text = "5";
                }
                if (scene.buildIndex == 2)
                {
                    Total_script.txt_coutdown_marhalei.text = "5";
                }
                if (scene.buildIndex == 3)
                {
                    Total_script.txt_coutdown.gameObject.SetActive(true);
                }
                if (scene.buildIndex == 2)
                {
                    Total_script.txt_coutdown_marhalei.gameObject.SetActive(true);
                }

                yield return new WaitForSeconds(1);
                while (Total_script.vaghfe_kharid == true)
                {
                    yield return new WaitForSeconds(1);
                }
                if (scene.buildIndex == 3)
                {
                    Total_script.txt_coutdown.text = "4";
                }
                if (scene.buildIndex == 2)
                {
                    Total_script.txt_coutdown_marhalei.text = "4";
                }
                {
                    yield return new WaitForSeconds(1);
                    while (Total_script.vaghfe_kharid == true)
                    {
                        yield return new WaitForSeconds(1);
                    }
                    if (Total_script.ejaze_soundPlay == true && Total_script.hTamrini == false)
                    {
                        Total_script.clip_number = 7;
                        Total_script.ejaze_soundPlay = false;
                        Total_script.StartCoroutine("sound_play");
                    }
                }
                if (scene.buildIndex == 3)
                {
                    Total_script.txt_coutdown.text = "3";
                }
                if (scene.buildIndex == 2)
                {
                    Total_script.txt_coutdown_marhalei.text = "3";
                }
            }
            yield return new WaitForSeconds(1);
            while (Total_script.vaghfe_kharid == true)
            {
                yield return new WaitForSeconds(1);
            }
            if (Total_script.ejaze_soundPlay == true && Total_script.hTamrini == false && Total_script.ejeze_vaghfeTulani_avalMarhale)
            {
                Total_script.clip_number = 7;
                Total_script.ejaze_soundPlay = false;
                Total_script.StartCoroutine("sound_play");
            }
            if (scene.buildIndex == 3)
            {
                Total_script.txt_coutdown.text = "2";
            }
            if (scene.buildIndex == 2)
            {
                Total_script.txt_coutdown_marhalei.text = "2";
            }

            if (scene.buildIndex == 2)
            {
                Total_script.txt_coutdown_marhalei.gameObject.SetActive(true);
            }

            yield return new WaitForSeconds(1);
            while (Total_script.vaghfe_kharid == true)
            {
                yield return new WaitForSeconds(1);
            }
            if (Total_script.ejaze_soundPlay == true && Total_script.hTamrini == false && Total_script.ejeze_vaghfeTulani_avalMarhale)
            {
                Total_script.clip_number = 7;
                Total_script.ejaze_soundPlay = false;
                Total_script.StartCoroutine("sound_play");
            }
            if (scene.buildIndex == 3)
            {
                Total_script.txt_coutdown.text = "1";
            }
            if (scene.buildIndex == 2)
            {
                Total_script.txt_coutdown_marhalei.text = "1";
            }

            if (Total_script.halate_marhaleii == true)
            {
                Total_script.ejeze_vaghfeTulani_avalMarhale = false;
            }


            yield return new WaitForSeconds(1);
            if (scene.buildIndex == 3)
            {
                Total_script.txt_coutdown.gameObject.SetActive(false);

            }
            if (scene.buildIndex == 2)
            {
                Total_script.txt_coutdown_marhalei.gameObject.SetActive(false);
            }
            if (scene.buildIndex == 3)
            {
                Total_script.Panel_defaei_option.SetActive(false);
            }
            if (scene.buildIndex == 3)
            {
                Total_script.txt_defaei_title.gameObject.SetActive(false);
            }
            if (scene.buildIndex == 3)
            {
                Total_script.Panel_hamlei_option.SetActive(false);
            }
            if (scene.buildIndex == 3)
            {
                Total_script.txt_hamlei_title.gameObject.SetActive(false);
            }
            if (scene.buildIndex == 2)
            {
                Total_script.Panel_hamlei_option_marhaleii.SetActive(false);
            }
            if (scene.buildIndex == 3)
            {
                Total_script.Panel_hamlei_option_dekori.SetActive(false);
            }
            if (scene.buildIndex == 3)
            {
                Total_script.Panel_shodiha.SetActive(false);
            }
            if (scene.buildIndex == 3)
            {
                Total_script.txt_shodi_title.gameObject.SetActive(false);
            }
            if (scene.buildIndex == 3)
            {
                Total_script.txt_defaei_option_name_send.gameObject.SetActive(false);
            }
            if (scene.buildIndex == 3)
            {
                Total_script.Panel_hamlei2_1.SetActive(false);
            }
            if (scene.buildIndex == 3)
            {
                Total_script.Panel_hamlei2_2.SetActive(false);
            }

            if (Total_script.total_shoot_bargardoon_bezan == false && Total_script.total_shoot_acrobat_bezan == false)
            {
                Total_script.total_shoot_sade_bezan = true;

            }
            yield return new WaitForSeconds(0.2f);
            Total_script.ejaze_taghire_parametrHA_hengame_bazi = false;
            vaghfe_avale_bazi = false;
            Total_script.stop_timeMarhale = false;

            // Set only here, at the end of the countdown; Start had cleared it.
            Total_script.ejazeHarkat_RolBall = true;


        }

        // PlayerPrefs.GetInt returns 0 for a missing key, so on a first run this branch is skipped
        // and the one below opens the helper panel instead. The two tests on help_morabi_aval_nasb
        // cannot both pass.
        if (Total_script.lernMove_anjamShod == false && Total_script.halate_marhaleii == true && PlayerPrefs.GetInt("help_morabi_aval_nasb") >= 1)
        {
            Total_script.lernMove_anjamShod = true;
            // The hint appears while the stored count is below 11. Stored values 0 to 10 each show
            // it and add one, so a stored 10 becomes 11 and later rounds no longer show it.
            // lernMove_anjamShod also limits it to one showing while that flag stays true.
            if (PlayerPrefs.GetInt("AnimLearn_MoveRollBall") < 11)
            {
                PlayerPrefs.SetInt("AnimLearn_MoveRollBall", PlayerPrefs.GetInt("AnimLearn_MoveRollBall") + 1);
                Total_script.panel_lernMove.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("help_morabi_aval_nasb") < 1 && Total_script.halate_marhaleii == true)
        {
            // Stops the round timer again while the helper panel is open. This runs after the
            // countdown has already restarted the timer.
            Total_script.stop_timeMarhale = true;
            Total_script.Panel_help_morabi.SetActive(true);
            Total_script.onClick_bashe_btn_morabi_panel(0);
        }
    }
    #endregion
}
