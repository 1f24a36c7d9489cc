/*
 * Handles button actions for a Unity screen: buying items with gems, syncing the changed option
 * data with a server, playing click sounds, and switching panels, tabs and scroll views. A gem
 * purchase prices the item through a switch, checks and debits the gemNumber entry of
 * OptionGen.itemOfOption_temp, and credits the item's own entry. It then starts a coroutine that
 * asks optionGen_in_btnHandler to upload and re-read the options, polling that object's two status
 * fields once a second. Most buttons first play a clip through sound_play, guarded by the shared
 * ejaze_soundPlay flag and a clip_number index set just before it starts. Each tab method sets one
 * button sprite to btn_halat[1] and the others to btn_halat[0], then shows one scroll view and
 * hides the rest.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;

public partial class btn_Handeler : MonoBehaviour
{
    /// <summary>
    /// Buys one item named card_name with gems. The price is the item's almas_for_kharid_ field
    /// times optionGen_in_btnHandler.darsad_takhfif_1, cast to int, which drops the fraction: a
    /// base of 45 with a factor of 0.5 gives 22.5, charged as 22. A name not in the switch costs a
    /// flat 10 and is still credited under its own key.
    /// </summary>
    public void kharid_option_ba_almas(string card_name)
    {
        // Holds the item's current entry widened to long, so the credit below is added in 64-bit
        // arithmetic.
        long temp_long;
        // Fixed amount granted per purchase; the credit formula below uses it twice.
        int number_plus = 20;
        // The initial 5 is never charged, because every switch path, including the default,
        // assigns the price.
        int number_kharid = 5;
        switch (card_name)
        {
            // Each case reads its own almas_for_kharid_ field and applies the same factor. A new
            // item needs both a case and a price field here, or it falls through to the default
            // price of 10.
            case "Separ_sade1":
                {
                    number_kharid = (int)(almas_for_kharid_Separ_sade1 * optionGen_in_btnHandler.darsad_takhfif_1);
                    break;
                }
            case "Separ_ghodrati1":
                {
                    number_kharid = (int)(almas_for_kharid_Separ_ghodrati1 * optionGen_in_btnHandler.darsad_takhfif_1);
                    break;
                }
            case "darvazeban_gij":
                {
                    number_kharid = (int)(almas_for_kharid_darvazeban_gij * optionGen_in_btnHandler.darsad_takhfif_1);
                    break;
                }
            case "darvazeban_hang":
                {
                    number_kharid = (int)(almas_for_kharid_darvazeban_hang * optionGen_in_btnHandler.darsad_takhfif_1);
                    break;
                }
            case "Ball_atashi":
                {
                    number_kharid = (int)(almas_for_kharid_Ball_atashi * optionGen_in_btnHandler.darsad_takhfif_1);
                    break;
                }
            case "dirble_zeidani":
                {
                    number_kharid = (int)(almas_for_kharid_dirble_zeidani * optionGen_in_btnHandler.darsad_takhfif_1);
                    break;
                }
            case "shoot_bargardoon":
                {
                    number_kharid = (int)(almas_for_kharid_shoot_bargardoon * optionGen_in_btnHandler.darsad_takhfif_1);
                    break;
                }
            case "shoot_acrobat":
                {
                    number_kharid = (int)(almas_for_kharid_shoot_acrobat * optionGen_in_btnHandler.darsad_takhfif_1);
                    break;
                }
            case "narenjak_doodza1":
                {
                    number_kharid = (int)(almas_for_kharid_narenjak_doodza1 * optionGen_in_btnHandler.darsad_takhfif_1);
                    break;
                }
            case "roghan_dar_masir":
                {
                    number_kharid = (int)(almas_for_kharid_roghan_dar_masir * optionGen_in_btnHandler.darsad_takhfif_1);
                    break;
                }
            case "narenjak_enfejari1":
                {
                    number_kharid = (int)(almas_for_kharid_narenjak_enfejari1 * optionGen_in_btnHandler.darsad_takhfif_1);
                    break;
                }
            case "jadoogar1":
                {
                    number_kharid = (int)(almas_for_kharid_jadoogar1 * optionGen_in_btnHandler.darsad_takhfif_1);
                    break;
                }
            case "laser1":
                {
                    number_kharid = (int)(almas_for_kharid_laser1 * optionGen_in_btnHandler.darsad_takhfif_1);
                    break;
                }
            case "chizkhor_kardan_bazikon":
                {
                    number_kharid = (int)(almas_for_kharid_chizkhor_kardan_bazikon * optionGen_in_btnHandler.darsad_takhfif_1);
                    break;
                }
            case "parandeye_shytoon":
                {
                    number_kharid = (int)(almas_for_kharid_parandeye_shytoon * optionGen_in_btnHandler.darsad_takhfif_1);
                    break;
                }
            case "ghate_barghe_varzeshga":
                {
                    number_kharid = (int)(almas_for_kharid_ghate_barghe_varzeshga * optionGen_in_btnHandler.darsad_takhfif_1);
                    break;
                }
            case "jadoogar2":
                {
                    number_kharid = (int)(almas_for_kharid_jadoogar2 * optionGen_in_btnHandler.darsad_takhfif_1);
                    break;
                }
            case "zarib_zed_separ2":
                {
                    number_kharid = (int)(almas_for_kharid_zarib_zed_separ2 * optionGen_in_btnHandler.darsad_takhfif_1);
                    break;
                }
            case "shodi_gun":
                {
                    number_kharid = (int)(almas_for_kharid_shodi_gun * optionGen_in_btnHandler.darsad_takhfif_1);
                    break;
                }
            case "shodi_gitar":
                {
                    number_kharid = (int)(almas_for_kharid_shodi_gitar * optionGen_in_btnHandler.darsad_takhfif_1);
                    break;
                }
            case "shodi_tratcor":
                {
                    number_kharid = (int)(almas_for_kharid_shodi_tratcor * optionGen_in_btnHandler.darsad_takhfif_1);
                    break;
                }
            case "shodi_f14":
                {
                    number_kharid = (int)(almas_for_kharid_shodi_f14 * optionGen_in_btnHandler.darsad_takhfif_1);
                    break;
                }
            case "shodi_cr7":
                {
                    number_kharid = (int)(almas_for_kharid_shodi_cr7 * optionGen_in_btnHandler.darsad_takhfif_1);
                    break;
                }
            case "shodi_adi1":
                {
                    number_kharid = (int)(almas_for_kharid_shodi_adi1 * optionGen_in_btnHandler.darsad_takhfif_1);
                    break;
                }
            case "shodi_adi2":
                {
                    number_kharid = (int)(almas_for_kharid_shodi_adi2 * optionGen_in_btnHandler.darsad_takhfif_1);
                    break;
                }
            case "shodi_adi3":
                {
                    number_kharid = (int)(almas_for_kharid_shodi_adi3 * optionGen_in_btnHandler.darsad_takhfif_1);
                    break;
                }
            case "shodi_adi4":
                {
                    number_kharid = (int)(almas_for_kharid_shodi_adi4 * optionGen_in_btnHandler.darsad_takhfif_1);
                    break;
                }
            case "shodi_adi5":
                {
                    number_kharid = (int)(almas_for_kharid_shodi_adi5 * optionGen_in_btnHandler.darsad_takhfif_1);
                    break;
                }
            case "shodi_adi6":
                {
                    number_kharid = (int)(almas_for_kharid_shodi_adi6 * optionGen_in_btnHandler.darsad_takhfif_1);
                    break;
                }
            case "avator1":
                {
                    number_kharid = (int)(almas_for_kharid_avator1 * optionGen_in_btnHandler.darsad_takhfif_1);
                    break;
                }
            case "avator2":
                {
                    number_kharid = (int)(almas_for_kharid_avator2 * optionGen_in_btnHandler.darsad_takhfif_1);
                    break;
                }
            case "avator3":
                {
                    number_kharid = (int)(almas_for_kharid_avator3 * optionGen_in_btnHandler.darsad_takhfif_1);
                    break;
                }
            case "avator4":
                {
                    number_kharid = (int)(almas_for_kharid_avator4 * optionGen_in_btnHandler.darsad_takhfif_1);
                    break;
                }
            case "avator5":
                {
                    number_kharid = (int)(almas_for_kharid_avator5 * optionGen_in_btnHandler.darsad_takhfif_1);
                    break;
                }
            case "avator6":
                {
                    number_kharid = (int)(almas_for_kharid_avator6 * optionGen_in_btnHandler.darsad_takhfif_1);
                    break;
                }
            case "avator7":
                {
                    number_kharid = (int)(almas_for_kharid_avator7 * optionGen_in_btnHandler.darsad_takhfif_1);
                    break;
                }
            case "avator8":
                {
                    number_kharid = (int)(almas_for_kharid_avator8 * optionGen_in_btnHandler.darsad_takhfif_1);
                    break;
                }
            case "avator9":
                {
                    number_kharid = (int)(almas_for_kharid_avator9 * optionGen_in_btnHandler.darsad_takhfif_1);
                    break;
                }
            case "avator10":
                {
                    number_kharid = (int)(almas_for_kharid_avator10 * optionGen_in_btnHandler.darsad_takhfif_1);
                    break;
                }
            case "avator11":
                {
                    number_kharid = (int)(almas_for_kharid_avator11 * optionGen_in_btnHandler.darsad_takhfif_1);
                    break;
                }
            case "bazikon1":
                {
                    number_kharid = (int)(almas_for_kharid_bazikon1 * optionGen_in_btnHandler.darsad_takhfif_1);
                    break;
                }
            case "bazikon2":
                {
                    number_kharid = (int)(almas_for_kharid_bazikon2 * optionGen_in_btnHandler.darsad_takhfif_1);
                    break;
                }
            case "bazikon3":
                {
                    number_kharid = (int)(almas_for_kharid_bazikon3 * optionGen_in_btnHandler.darsad_takhfif_1);
                    break;
                }
            case "bazikonGirl1":
                {
                    number_kharid = (int)(almas_for_kharid_bazikonGirl1 * optionGen_in_btnHandler.darsad_takhfif_1);
                    break;
                }

            // Unlisted names land here. This price is not multiplied by the discount factor.
            default:
                number_kharid = 10;
                break;
        }
        // An equal balance is enough, so a purchase can bring gemNumber to exactly zero. If the
        // factor is zero, every listed item costs 0 and this test always passes.
        if (OptionGen.itemOfOption_temp.Get<int>("gemNumber") >= number_kharid)
        {
            // Read as int through Get<int> and then widened to long before the addition.
            temp_long = OptionGen.itemOfOption_temp.Get<int>(card_name);
            // With number_plus at 20, this adds 20 + 20 × 1,000,000 = 20,000,020 to the stored
            // value.
            temp_long += number_plus + number_plus * 1000000;
            // Written back as a long, replacing the item's previous entry under the same key.
            OptionGen.itemOfOption_temp[card_name] = temp_long;

            // The debit uses a fresh read of gemNumber. A balance of 30 with a price of 22 becomes
            // 8.
            OptionGen.itemOfOption_temp["gemNumber"] = OptionGen.itemOfOption_temp.Get<int>("gemNumber") - number_kharid;


            // Refreshes the on-screen gem count from the stored value, after the debit has been
            // written.
            optionGen_in_btnHandler.txt_gem.text = OptionGen.itemOfOption_temp.Get<int>("gemNumber").ToString();

            // Started by name, so the coroutine method must keep exactly this name. The local
            // change is uploaded and then read back from the server.
            StartCoroutine("update_options_on_server_and_Read");
            //sedaye kharid
            if (ejaze_soundPlay)
            {
                // Purchases use clip index 0; the other buttons in this class use 2.
                clip_number = 0;
                // Cleared before sound_play starts; sound_play sets it back to true.
                ejaze_soundPlay = false;
                StartCoroutine("sound_play");
            }
        }
        else
        {
            // Not enough gems: nothing is charged or credited. The warning panel is shown and a
            // help routine on total_in_btnHandler runs.
            Panel_almas_kafi_nist.SetActive(true);
            total_in_btnHandler.help_kharid_seke_va_almas_morabi();
        }
    }
    /// <summary>
    /// Uploads options, reads them back, and shows a waiting panel, plus a five-second effect on
    /// success. Each pass sends an upload if the update status is 0 and none is pending, waits one
    /// second, calls Read_Option once if the update status became 2, and finishes when the read
    /// status is 2. Every upload or read call increments count_update_try, and above 8 the
    /// coroutine gives up. An upload that keeps returning status 3 is sent nine times, about nine
    /// seconds, before the net-check panel appears.
    /// </summary>
    public IEnumerator update_options_on_server_and_Read()
    {
        bool waite = true;
        int count_update_try = 0;
        bool update_send = false;
        bool Read_send = false;
        // Both status fields are reset first, so values left by an earlier sync cannot end this
        // one early.
        optionGen_in_btnHandler.vaziate_darkhaste_update_on_server = 0;
        optionGen_in_btnHandler.vaziate_darkhaste_Read_Option = 0;
        // The waiting panel stays up until success or giving up; both exits hide it.
        Panel_wait_for_action.SetActive(true);
        while (waite)
        {
            if (optionGen_in_btnHandler.vaziate_darkhaste_update_on_server == 0 && !update_send)
            {
                print("1");
                update_send = true;
                // The result does not come back from this call. It shows later in
                // vaziate_darkhaste_update_on_server, which is checked after the one-second wait.
                optionGen_in_btnHandler.update_options_on_server();
                count_update_try++;
            }
            // One-second poll interval, which also gives the upload time to report before the read
            // check runs.
            yield return new WaitForSeconds(1);
            if (optionGen_in_btnHandler.vaziate_darkhaste_update_on_server == 2 && !Read_send)
            {
                print("2");
                // The Read_send flag keeps this to one read per upload, even while the update
                // status stays at 2 on later passes.
                Read_send = true;
                optionGen_in_btnHandler.Read_Option();
                count_update_try++;
            }
            // On success the waiting and net-check panels are hidden and waite ends the loop.
            // shadi_rangarang is shown for five seconds inside this same pass, so the coroutine
            // ends only after it is hidden again.
            if (optionGen_in_btnHandler.vaziate_darkhaste_Read_Option == 2 & waite)
            {
                print("3");
                Panel_wait_for_action.SetActive(false);
                total_in_btnHandler.panel_check_net.SetActive(false);
                waite = false;
                shadi_rangarang.gameObject.SetActive(true);
                yield return new WaitForSeconds(5);
                shadi_rangarang.gameObject.SetActive(false);
            }
            // Status 3 restarts the cycle: the status goes back to 0 and both pending flags clear,
            // so the next pass uploads again.
            if (optionGen_in_btnHandler.vaziate_darkhaste_update_on_server == 3)
            {
                print("4");
                optionGen_in_btnHandler.vaziate_darkhaste_update_on_server = 0;
                update_send = false;
                Read_send = false;
            }
            // The counter covers both uploads and reads, so a cycle that reaches the read step
            // uses two of the nine tries.
            if (count_update_try > 8 & waite)
            {
                print("5");
                // Giving up shows the net-check panel; the option values already changed locally
                // are left as they are.
                total_in_btnHandler.panel_check_net.SetActive(true);
                Panel_wait_for_action.SetActive(false);
                waite = false;
            }
        }
    }
    //------------------begin Used_Methods-------------------------------------
    public IEnumerator update_options_on_server_and_Read_bedoon_rangarang()
    {
        // Runs the same upload-then-read loop as update_options_on_server_and_Read, with the same
        // status checks and the same limit of 8 calls. It has no waiting panel and no celebration
        // effect: success only hides the net-check panel, and giving up shows it.
        bool waite = true;
        int count_update_try = 0;
        bool update_send = false;
        bool Read_send = false;
        optionGen_in_btnHandler.vaziate_darkhaste_update_on_server = 0;
        optionGen_in_btnHandler.vaziate_darkhaste_Read_Option = 0;
        while (waite)
        {
            if (optionGen_in_btnHandler.vaziate_darkhaste_update_on_server == 0 && !update_send)
            {
                print("1");
                update_send = true;
                optionGen_in_btnHandler.update_options_on_server();
                count_update_try++;
            }
            yield return new WaitForSeconds(1);
            if (optionGen_in_btnHandler.vaziate_darkhaste_update_on_server == 2 && !Read_send)
            {
                print("2");
                Read_send = true;
                optionGen_in_btnHandler.Read_Option();
                count_update_try++;
            }
            if (optionGen_in_btnHandler.vaziate_darkhaste_Read_Option == 2 & waite)
            {
                print("3");
                total_in_btnHandler.panel_check_net.SetActive(false);
                waite = false;

            }
            // Status 3 clears the pending flags, so the next pass uploads again and adds another
            // try.
            if (optionGen_in_btnHandler.vaziate_darkhaste_update_on_server == 3)
            {
                print("4");
                optionGen_in_btnHandler.vaziate_darkhaste_update_on_server = 0;
                update_send = false;
                Read_send = false;
            }
            // Past 8 upload or read calls, the loop stops and the net-check panel is the only
            // visible result.
            if (count_update_try > 8 & waite)
            {
                print("5");
                total_in_btnHandler.panel_check_net.SetActive(true);
                waite = false;
            }
        }
    }
    /// <summary>
    /// Plays clips[clip_number] on a new AudioSource added to this GameObject, so overlapping
    /// sounds each get their own source. StartCoroutine runs the body up to the first yield at
    /// once, so ejaze_soundPlay is already true again when the caller's next line runs.
    /// </summary>
    public IEnumerator sound_play()
    {

        
        AudioSource _AudioSource = gameObject.AddComponent<AudioSource>();
        _AudioSource.clip = clips[clip_number];
        _AudioSource.outputAudioMixerGroup = output;
        _AudioSource.Play();
        // The delayed Destroy removes only the AudioSource component, not the GameObject, after
        // the clip's length in seconds.
        Destroy(_AudioSource, clips[clip_number].length);

        // Restored right after Play starts, not when the clip finishes.
        ejaze_soundPlay = true;
        yield return null;
    }
    //--------------------------------------------

    public void invite_be_mohite_asli()
    {
        // Sets halate_tamrini on total_in_btnHandler before showing the server-load panel and
        // closing the invite panel.
        total_in_btnHandler.halate_tamrini = true;
        panel_load_data_from_server.SetActive(true);
        Panel_invite.SetActive(false);
    }
    
   //-----------------------------------------------------------------them free
    public void free_sandoogh_in_shop()
    {

        // The guarded click sound used by most buttons below: clip index 2, flag cleared, then
        // sound_play started by name.
        if (ejaze_soundPlay)
        {
            clip_number = 2;

            ejaze_soundPlay = false;
            StartCoroutine("sound_play");
        }

        // Shows the end-of-game panel, then asks Sandoogh_in_btnHandler to hand out the free box.
        Panel_game_end.SetActive(true);
        Sandoogh_in_btnHandler.etaye_sandoogh_free();
    }

    //---------------------------------------------Panel_like_in_baazar
    
    public void exit_Panel_like_in_baazar(string show_panel)
    {

        // Only the exact string "false" is stored as given. Any other value, including null,
        // stores "true" under like_in_baaazar_show. Both branches then leave through Exit_app.
        if (show_panel == "false")
        {

            
            PlayerPrefs.SetString("like_in_baaazar_show", show_panel);
        }
        else
        {
            
            PlayerPrefs.SetString("like_in_baaazar_show", "true");
        }

        Exit_app();

    }
    public void btn_like_in_baazar_panelExit()
    {
        if (ejaze_soundPlay)
        {
            clip_number = 2;

            ejaze_soundPlay = false;
            StartCoroutine("sound_play");
        }

        // Only hides the panel. The like_in_baaazar_show preference is not touched here.
        Panel_like_in_baazar.SetActive(false);
    }
   //---------------------------------------------optionGen_in_btnHandler.Panel_update_game;
    public void btn_exit_in_panel_Update_game()
    {
        if (ejaze_soundPlay)
        {
            clip_number = 2;

            ejaze_soundPlay = false;
            StartCoroutine("sound_play");
        }

        // This panel is owned by optionGen_in_btnHandler, not by this class.
        optionGen_in_btnHandler.Panel_update_game.SetActive(false);
    }
    //---------------------------------------------panel_update_lotfan
    public void hide_panel_update_lotfan()
    {
        if (ejaze_soundPlay)
        {
            clip_number = 2;

            ejaze_soundPlay = false;
            StartCoroutine("sound_play");
        }

        // Closes panel_update_lotfan after starting the click sound; nothing else changes.
        panel_update_lotfan.SetActive(false);
    }
    //---------------------------------------------Panel_invite_forSend;
    public void exit_panel_invite_forSend()
    {
        Panel_invite_forSend.SetActive(false);
    }
    public void show_Panel_Guest_sabte_nam()
    {
        Panel_Guest_sabte_nam.SetActive(true);

    }
    public void exit_Panel_Guest_sabte_nam()
    {
        Panel_Guest_sabte_nam.SetActive(false);
    }
    public void exit_btn_on_result_offline()
    {
        if (ejaze_soundPlay)
        {
            clip_number = 2;

            ejaze_soundPlay = false;
            StartCoroutine("sound_play");
        }

        // Quits right after starting the click sound. Application.Quit does nothing while running
        // inside the Unity editor.
        Application.Quit();
    }

    public void exit_Panel_coin_kafi_nist()
    {
        if (ejaze_soundPlay)
        {
            clip_number = 2;

            ejaze_soundPlay = false;
            StartCoroutine("sound_play");
        }

        // Closes the coins warning after the click sound; the gem warning is handled separately.
        Panel_coin_kafi_nist.SetActive(false);
    }
    
    //---------------------------------------------

    public void show_panel_invite_forSend()
    {
        // A void wrapper that UI button events can call; it starts the delayed coroutine by name.
        StartCoroutine("delay_show_panel_invite_forSend");
    }
    IEnumerator delay_show_panel_invite_forSend()
    {
        if (ejaze_soundPlay)
        {
            clip_number = 2;

            ejaze_soundPlay = false;
            StartCoroutine("sound_play");
        }
        // The 0.3-second delay falls between starting the click sound and changing the panels.
        yield return new WaitForSeconds(.3f);
        // Both the gem and coin warning panels close here, so the invite panel can be opened from
        // either one.
        Panel_almas_kafi_nist.SetActive(false);
        Panel_coin_kafi_nist.SetActive(false);
        Panel_invite_forSend.SetActive(true);
        // Runs the invite help routine on total_in_btnHandler once the invite panel is visible.
        total_in_btnHandler.help_davate_dost_morabi();
    }

    
    public void show_notify_esm()
    {
        // AndroidJavaObject works only in an Android build. The call passes three strings and the
        // integer 30 to the static Java method sendNotification.
        AndroidJavaObject javaObject = new AndroidJavaObject("com.zeljkosassets.notifications.Notifier");
        javaObject.CallStatic(
            "sendNotification" /* Android function */,
            "Test Name" /* Parameter 1 */,
            "Test Title" /* Parameter 2 */,
            "Test Label" /* Parameter 3 */,
            30 /* Parameter 4 */
        );
    }
    


    public void show_panel_invite_for_unlock_bazikon()
    {
    }
    //---------------------------------------------new option
    public void show_new_option_hamlei()
    {
        if (ejaze_soundPlay)
        {
            clip_number = 2;

            ejaze_soundPlay = false;
            StartCoroutine("sound_play");
        }

        // btn_halat[1] marks the selected tab and btn_halat[0] the others; the same pattern
        // repeats in every tab method below.
        btn_hamlei.GetComponent<Image>().sprite = btn_halat[1];
        btn_defaei.GetComponent<Image>().sprite = btn_halat[0];
        btn_shadi.GetComponent<Image>().sprite = btn_halat[0];
        btn_bazikonha.GetComponent<Image>().sprite = btn_halat[0];
        btn_avatarha.GetComponent<Image>().sprite = btn_halat[0];


        // Only four scroll views are switched; the players tab has none of its own among them.
        Scrol_new_option_hamlei.SetActive(true);
        Scrol_new_option_defaei.SetActive(false);
        Scrol_new_option_shadi.SetActive(false);
        Scrol_new_option_avatarha.SetActive(false);

    }

    public void show_new_option_defaei()
    {
        if (ejaze_soundPlay)
        {
            clip_number = 2;

            ejaze_soundPlay = false;
            StartCoroutine("sound_play");
        }

        btn_hamlei.GetComponent<Image>().sprite = btn_halat[0];
        btn_defaei.GetComponent<Image>().sprite = btn_halat[1];
        btn_shadi.GetComponent<Image>().sprite = btn_halat[0];
        btn_bazikonha.GetComponent<Image>().sprite = btn_halat[0];
        btn_avatarha.GetComponent<Image>().sprite = btn_halat[0];


        Scrol_new_option_hamlei.SetActive(false);
        Scrol_new_option_defaei.SetActive(true);
        Scrol_new_option_shadi.SetActive(false);
        Scrol_new_option_avatarha.SetActive(false);
    }

    public void show_new_option_shadi()
    {
        if (ejaze_soundPlay)
        {
            clip_number = 2;

            ejaze_soundPlay = false;
            StartCoroutine("sound_play");
        }

        btn_hamlei.GetComponent<Image>().sprite = btn_halat[0];
        btn_defaei.GetComponent<Image>().sprite = btn_halat[0];
        btn_shadi.GetComponent<Image>().sprite = btn_halat[1];
        btn_bazikonha.GetComponent<Image>().sprite = btn_halat[0];
        btn_avatarha.GetComponent<Image>().sprite = btn_halat[0];


        Scrol_new_option_hamlei.SetActive(false);
        Scrol_new_option_defaei.SetActive(false);
        Scrol_new_option_shadi.SetActive(true);
        Scrol_new_option_avatarha.SetActive(false);
    }

    /// <summary>
    /// Highlights the players button and hides all four new-option scroll views, so none of them
    /// stays visible.
    /// </summary>
    public void show_new_option_bazikonha()
    {
        if (ejaze_soundPlay)
        {
            clip_number = 2;

            ejaze_soundPlay = false;
            StartCoroutine("sound_play");
        }

        btn_hamlei.GetComponent<Image>().sprite = btn_halat[0];
        btn_defaei.GetComponent<Image>().sprite = btn_halat[0];
        btn_shadi.GetComponent<Image>().sprite = btn_halat[0];
        btn_bazikonha.GetComponent<Image>().sprite = btn_halat[1];
        btn_avatarha.GetComponent<Image>().sprite = btn_halat[0];


        Scrol_new_option_hamlei.SetActive(false);
        Scrol_new_option_defaei.SetActive(false);
        Scrol_new_option_shadi.SetActive(false);
        Scrol_new_option_avatarha.SetActive(false);
    }

    /// <summary>
    /// Highlights the avatars button and shows only the avatars scroll view.
    /// </summary>
    public void show_new_option_avatarha()
    {
        if (ejaze_soundPlay)
        {
            clip_number = 2;

            ejaze_soundPlay = false;
            StartCoroutine("sound_play");
        }

        btn_hamlei.GetComponent<Image>().sprite = btn_halat[0];
        btn_defaei.GetComponent<Image>().sprite = btn_halat[0];
        btn_shadi.GetComponent<Image>().sprite = btn_halat[0];
        btn_bazikonha.GetComponent<Image>().sprite = btn_halat[0];
        btn_avatarha.GetComponent<Image>().sprite = btn_halat[1];


        Scrol_new_option_hamlei.SetActive(false);
        Scrol_new_option_defaei.SetActive(false);
        Scrol_new_option_shadi.SetActive(false);
        Scrol_new_option_avatarha.SetActive(true);
    }
    //---------------------------------------------profile
    
    public void show_amar_in_profile()
    {
        if (ejaze_soundPlay)
        {
            clip_number = 2;

            ejaze_soundPlay = false;
            StartCoroutine("sound_play");
        }
        // The profile has two tabs; each method selects one button and shows the matching box.
        btn_eftekharat.GetComponent<Image>().sprite = btn_halat[0];
        btn_amar.GetComponent<Image>().sprite = btn_halat[1];


        scrol_eftekharat_box.SetActive(false);
        scrol_amar_box.SetActive(true);
    }
    public void show_Honor_in_profile()
    {
        if (ejaze_soundPlay)
        {
            clip_number = 2;

            ejaze_soundPlay = false;
            StartCoroutine("sound_play");
        }
        btn_eftekharat.GetComponent<Image>().sprite = btn_halat[1];
        btn_amar.GetComponent<Image>().sprite = btn_halat[0];


        scrol_eftekharat_box.SetActive(true);
        scrol_amar_box.SetActive(false);
    }
    //---------------------------------------------
    public void show_chat()
    {
        // Asks Sandoogh_in_btnHandler to fetch the server time before the chat tab is laid out.
        Sandoogh_in_btnHandler.getTime_date_from_server();
        if (ejaze_soundPlay)
        {
            clip_number = 2;

            ejaze_soundPlay = false;
            StartCoroutine("sound_play");
        }
        // The group area uses two button pairs: chat with myTeam, and list with create. The search
        // button is restyled, but its visibility is not changed here.
        btn_chat.gameObject.SetActive(true);
        btn_myTeam.gameObject.SetActive(true);
        btn_ListOfgroups.gameObject.SetActive(false);
        btn_CreateGroup.gameObject.SetActive(false);


        btn_chat.GetComponent<Image>().sprite = btn_halat[1];
        btn_myTeam.GetComponent<Image>().sprite = btn_halat[0];
        btn_searchGroup.GetComponent<Image>().sprite = btn_halat[0];


        img_header_ChatGRP.SetActive(true);
        img_header_myTeam.SetActive(false);
        img_header_listGRP.SetActive(false);
        img_header_CreateGroup.SetActive(false);
        img_header_searchGRP.SetActive(false);


        Scrol_chat.SetActive(true);
        Scrol_myTeam.SetActive(false);
        Scrol_ListOfgroups.SetActive(false);
        Scrol_CreateGroup.SetActive(false);
        Scrol_searchGroup.SetActive(false);
    }
    public void show_myTeam()
    {
        if (ejaze_soundPlay)
        {
            clip_number = 2;

            ejaze_soundPlay = false;
            StartCoroutine("sound_play");
        }
        btn_chat.gameObject.SetActive(true);
        btn_myTeam.gameObject.SetActive(true);
        btn_ListOfgroups.gameObject.SetActive(false);
        btn_CreateGroup.gameObject.SetActive(false);


        btn_chat.GetComponent<Image>().sprite = btn_halat[0];
        btn_myTeam.GetComponent<Image>().sprite = btn_halat[1];
        btn_searchGroup.GetComponent<Image>().sprite = btn_halat[0];


        img_header_ChatGRP.SetActive(false);
        img_header_myTeam.SetActive(true);
        img_header_listGRP.SetActive(false);
        img_header_CreateGroup.SetActive(false);
        img_header_searchGRP.SetActive(false);


        Scrol_chat.SetActive(false);
        Scrol_myTeam.SetActive(true);
        Scrol_ListOfgroups.SetActive(false);
        Scrol_CreateGroup.SetActive(false);
        Scrol_searchGroup.SetActive(false);

        // After the layout switch, starts loading the members of the player's own group.
        group_mgr_in_btnHan.startSearchUsersOf_myGroup();
    }
    public void show_ListOfgroups()
    {
        if (ejaze_soundPlay)
        {
            clip_number = 2;

            ejaze_soundPlay = false;
            StartCoroutine("sound_play");
        }
        btn_chat.gameObject.SetActive(false);
        btn_myTeam.gameObject.SetActive(false);
        btn_ListOfgroups.gameObject.SetActive(true);
        btn_CreateGroup.gameObject.SetActive(true);


        btn_ListOfgroups.GetComponent<Image>().sprite = btn_halat[1];
        btn_CreateGroup.GetComponent<Image>().sprite = btn_halat[0];
        btn_searchGroup.GetComponent<Image>().sprite = btn_halat[0];


        img_header_ChatGRP.SetActive(false);
        img_header_myTeam.SetActive(false);
        img_header_listGRP.SetActive(true);
        img_header_CreateGroup.SetActive(false);
        img_header_searchGRP.SetActive(false);


        Scrol_chat.SetActive(false);
        Scrol_myTeam.SetActive(false);
        Scrol_ListOfgroups.SetActive(true);
        Scrol_CreateGroup.SetActive(false);
        Scrol_searchGroup.SetActive(false);

        // After the layout switch, starts loading the suggested group list.
        group_mgr_in_btnHan.startSearchGroup_pishnahadi();
    }
    public void show_CreateGroup()
    {
        if (ejaze_soundPlay)
        {
            clip_number = 2;

            ejaze_soundPlay = false;
            StartCoroutine("sound_play");
        }
        // btn_CreateGroup gets img_btn_temp here but btn_halat[1] a few lines below, so only
        // btn_CreateGroup_action keeps img_btn_temp.
        btn_CreateGroup_action.GetComponent<Image>().sprite = img_btn_temp;
        btn_CreateGroup.GetComponent<Image>().sprite = img_btn_temp;


        btn_chat.gameObject.SetActive(false);
        btn_myTeam.gameObject.SetActive(false);
        btn_ListOfgroups.gameObject.SetActive(true);
        btn_CreateGroup.gameObject.SetActive(true);


        btn_ListOfgroups.GetComponent<Image>().sprite = btn_halat[0];
        btn_CreateGroup.GetComponent<Image>().sprite = btn_halat[1];
        btn_searchGroup.GetComponent<Image>().sprite = btn_halat[0];


        img_header_ChatGRP.SetActive(false);
        img_header_myTeam.SetActive(false);
        img_header_listGRP.SetActive(false);
        img_header_CreateGroup.SetActive(true);
        img_header_searchGRP.SetActive(false);


        Scrol_chat.SetActive(false);
        Scrol_myTeam.SetActive(false);
        Scrol_ListOfgroups.SetActive(false);
        Scrol_CreateGroup.SetActive(true);
        Scrol_searchGroup.SetActive(false);
    }
    public void show_searchGroup()
    {
        if (ejaze_soundPlay)
        {
            clip_number = 2;

            ejaze_soundPlay = false;
            StartCoroutine("sound_play");
        }
        // Button visibility is not changed here, so the search tab appears under whichever button
        // pair was already showing.
        btn_chat.GetComponent<Image>().sprite = btn_halat[0];
        btn_myTeam.GetComponent<Image>().sprite = btn_halat[0];
        btn_ListOfgroups.GetComponent<Image>().sprite = btn_halat[0];
        btn_CreateGroup.GetComponent<Image>().sprite = btn_halat[0];
        btn_searchGroup.GetComponent<Image>().sprite = btn_halat[1];


        img_header_ChatGRP.SetActive(false);
        img_header_myTeam.SetActive(false);
        img_header_listGRP.SetActive(false);
        img_header_CreateGroup.SetActive(false);
        img_header_searchGRP.SetActive(true);


        Scrol_chat.SetActive(false);
        Scrol_myTeam.SetActive(false);
        Scrol_ListOfgroups.SetActive(false);
        Scrol_CreateGroup.SetActive(false);
        Scrol_searchGroup.SetActive(true);
    }
    //---------------------------------------------
    public void show_Scrol_inbox()
    {
        
        
        // With one or more hearts in tedad_heart_in_inbox1, both panels are hidden. With none, a
        // group code other than "...." shows Panel_payanGHalbMakhzan, and "...." shows
        // Panel_freeLives. Missing keys read as an empty string and 0, so they count as a
        // different code and no hearts.
        if (PlayerPrefs.GetString("code_GRP") != "....")
        {
            if (PlayerPrefs.GetInt("tedad_heart_in_inbox1") >= 1)
            {
                Panel_freeLives.SetActive(false);
                Panel_payanGHalbMakhzan.SetActive(false);
            }
            else
            {
                Panel_freeLives.SetActive(false);
                Panel_payanGHalbMakhzan.SetActive(true);
            
            }
        }
        else
        {
            if (PlayerPrefs.GetInt("tedad_heart_in_inbox1") >= 1)
            {
                Panel_freeLives.SetActive(false);
                Panel_payanGHalbMakhzan.SetActive(false);
            }
            else
            {
                Panel_freeLives.SetActive(true);
                Panel_payanGHalbMakhzan.SetActive(false);

            }
        }

        // The inbox is shown and read in every case, whatever the panels above show.
        Scrol_inbox.SetActive(true);
        inboxList_in_btnHandler.Read_Inbox();
    }

    public void show_Scrol_Group()
    {
        // Hides the group manager's animation panel before either branch runs.
        group_mgr_in_btnHan.panel_anim_text_send_admin_privateGRP.SetActive(false);


        // At level 18 or above, the group view opens through delay_show_Scrol_Group and the group
        // items are created. Below 18, the group scroll view opens with the unlock panel on top,
        // and the main form, leaderboard, shop, option and inbox views are hidden.
        if (total_in_btnHandler.level >= 18)
        {
            StartCoroutine("delay_show_Scrol_Group");
            group_mgr_in_btnHan.insatiate_TV_Group_Total_item();
        }
        else
        {
            Panel_unlockGroup.SetActive(true);
            Scrol_Group.SetActive(true);
            main_form.SetActive(false);
            Scrol_LeaderBoard_new.SetActive(false);
            Scrol_Shop.SetActive(false);
            Scrol_myOption_and_disOption.SetActive(false);
            Scrol_inbox.SetActive(false);
        }



        
    }
    //------------------end Used_Methods--------------------------------
   
}
