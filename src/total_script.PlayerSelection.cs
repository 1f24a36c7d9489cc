/*
 * Part of the total_script MonoBehaviour that handles stepping through selectable players, paying
 * a league's gem entry fee, picking a chat message, and spending defensive items during a match.
 * delay_back_bazikon moves the carousel index mainPlayerUI back one step within the current team's
 * range, derives bazikon_center_in_arr from it, and locks or unlocks the select button based on
 * the item counts in options_value_masraf. onClick_select_bazikon later reads that same
 * bazikon_center_in_arr to resolve card_name and optionValue, so the step must run before the
 * selection. Gem and item counts live in two places, OptionGen.itemOfOption_temp and fields on
 * OptionGen_in_total. Each spending path updates both before calling update_options_on_server.
 * Sounds play only while ejaze_soundPlay is true, and clip_number is set before sound_play starts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using ProBuilder2.Common;
using ArabicSupport;

public partial class total_script : MonoBehaviour {

    /// <summary>
    /// Coroutine that steps back one player slot. Before moving, it resets the selection UI: it
    /// hides the world-cup next button and all six purchase-lock panels, sets palyer_change, clears
    /// shadiEntekhabUI and shows the next button again.
    /// </summary>
    IEnumerator delay_back_bazikon() {
        // Everything below runs only after this 0.4 second wait, so code that reads mainPlayerUI
        // during the wait still sees the old slot.
        yield return new WaitForSeconds(0.4f);
        btn_next_person_worldCup.gameObject.SetActive(false);
        palyer_change = true;
        // This default matters when no team branch below applies, for example when already at the
        // lower bound. In that case bazikon_center_in_arr simply equals the unchanged
        // mainPlayerUI.
        bazikon_center_in_arr = mainPlayerUI;
        Panel_lock_kharid_bazikon1.SetActive(false);
        Panel_lock_kharid_bazikon2.SetActive(false);
        Panel_lock_kharid_bazikon3.SetActive(false);
        Panel_lock_kharid_bazikonGirl1.SetActive(false);
        Panel_lock_kharid_bazikonGirl2.SetActive(false);
        Panel_lock_kharid_bazikonOstoreh.SetActive(false);
        shadiEntekhabUI = false;
        next_btn.gameObject.SetActive(true);
        // Team "0" slots start at 1, so the step is allowed only above 1, and the array position
        // is mainPlayerUI itself.
        if (OptionGen.myTeam == "0" && mainPlayerUI > 1) {
            mainPlayerUI--;
            // Stepping back from 7 lands on 6, which is moved on to 4, so slots 5 and 6 are passed
            // over. In the same way, 14 lands on 13 and jumps to 11, passing over 12 and 13.
            if (mainPlayerUI == 6) {
                mainPlayerUI = 4;
            }
            if (mainPlayerUI == 13) {
                mainPlayerUI = 11;
            }
            // bazikon_center_in_arr is 1-based, so it is reduced by one to index bazikonha2_arr.
            // The entries of that array are 1-based ids, so they are reduced by one again to index
            // options_value_masraf.
            bazikon_center_in_arr = mainPlayerUI;
            print(
                "sandoogh_in_total.bazikonha2_arr[bazikon_center_in_arr-1]::" +
                sandoogh_in_total.bazikonha2_arr[bazikon_center_in_arr - 1]);
            print("OptionGen_in_total.options_value_masraf[sandoogh_in_total.bazikonha2_arr[bazikon_center_in_arr-1]]::" +
                  OptionGen_in_total.options_value_masraf[
                      sandoogh_in_total.bazikonha2_arr[bazikon_center_in_arr - 1]]);
            // A count above zero makes btn_raghib_shansi clickable with the blue sprite and hides
            // the lock. Zero or below shows the lock and the gray sprite. For example, if
            // bazikon_center_in_arr is 3 and bazikonha2_arr[2] holds 5, the test reads
            // options_value_masraf[4].
            if (OptionGen_in_total.options_value_masraf[
                    sandoogh_in_total.bazikonha2_arr[bazikon_center_in_arr - 1] - 1] > 0) {
                print("OptionGen_in_total.options_value_masraf[sandoogh_in_total.bazikonha2_arr[bazikon_center_in_arr-1]]::" +
                      OptionGen_in_total.options_value_masraf[
                          sandoogh_in_total.bazikonha2_arr[bazikon_center_in_arr - 1]]);

                btn_raghib_shansi.interactable = true;
                btn_raghib_shansi.GetComponent<Image>().sprite = btn_Handeler_in_total.img_btn_blue;

                lock_button.gameObject.SetActive(false);
            } else {
                lock_button.gameObject.SetActive(true);
                btn_raghib_shansi.interactable = false;
                btn_raghib_shansi.GetComponent<Image>().sprite = btn_Handeler_in_total.img_btn_gray;
            }
        } else if (OptionGen.myTeam == "1" && mainPlayerUI > hadaksare_shomare_bazikon_team0 + 1) {
            // Team "1" slots come after hadaksare_shomare_bazikon_team0, so the lower bound is
            // that value plus one. The same 6-to-4 and 13-to-11 jumps apply here.
            mainPlayerUI--;
            if (mainPlayerUI == 6) {
                mainPlayerUI = 4;
            }
            if (mainPlayerUI == 13) {
                mainPlayerUI = 11;
            }

            print("mainPlayerUI:" + mainPlayerUI);
            print("hadaksare_shomare_bazikon_team0:" + hadaksare_shomare_bazikon_team0);
            // Worked example: if hadaksare_shomare_bazikon_team0 were 10 and mainPlayerUI were 14,
            // the decrement gives 13, which jumps to 11. That makes bazikon_center_in_arr 11 - 10
            // = 1, so the lookup reads bazikonha2_arr[0].
            bazikon_center_in_arr = mainPlayerUI - hadaksare_shomare_bazikon_team0;
            print("bazikon_center_in_arr:" + bazikon_center_in_arr);
            print("sandoogh_in_total.bazikonha2_arr[bazikon_center_in_arr-1]-1:" +
                  sandoogh_in_total.bazikonha2_arr[bazikon_center_in_arr - 1]);
            print("OptionGen_in_total.options_value_masraf[sandoogh_in_total.bazikonha2_arr[bazikon_center_in_arr-1]-1]:" +
                  OptionGen_in_total
                      .options_value_masraf[
                          sandoogh_in_total.bazikonha2_arr[bazikon_center_in_arr - 1] - 1]);
            if (OptionGen_in_total.options_value_masraf[
                    sandoogh_in_total.bazikonha2_arr[bazikon_center_in_arr - 1] - 1] > 0) {
                print("OptionGen_in_total.options_value_masraf[sandoogh_in_total.bazikonha2_arr[bazikon_center_in_arr-1]]::" +
                      OptionGen_in_total.options_value_masraf[
                          sandoogh_in_total.bazikonha2_arr[bazikon_center_in_arr - 1]]);

                btn_raghib_shansi.interactable = true;
                btn_raghib_shansi.GetComponent<Image>().sprite = btn_Handeler_in_total.img_btn_blue;

                lock_button.gameObject.SetActive(false);
            } else {
                lock_button.gameObject.SetActive(true);
                btn_raghib_shansi.interactable = false;
                btn_raghib_shansi.GetComponent<Image>().sprite = btn_Handeler_in_total.img_btn_gray;
            }
        } else if (OptionGen.myTeam == "2" && mainPlayerUI > hadaksare_shomare_bazikon_team1 + 1) {
            // Team "2" is offset by hadaksare_shomare_bazikon_team1 instead, and applies no 6 or
            // 13 jump before computing its array position.
            mainPlayerUI--;
            bazikon_center_in_arr = mainPlayerUI - hadaksare_shomare_bazikon_team1;
            if (OptionGen_in_total.options_value_masraf[
                    sandoogh_in_total.bazikonha2_arr[bazikon_center_in_arr - 1] - 1] > 0) {
                btn_raghib_shansi.interactable = true;
                btn_raghib_shansi.GetComponent<Image>().sprite = btn_Handeler_in_total.img_btn_blue;

                lock_button.gameObject.SetActive(false);
            } else {
                lock_button.gameObject.SetActive(true);
                btn_raghib_shansi.interactable = false;
                btn_raghib_shansi.GetComponent<Image>().sprite = btn_Handeler_in_total.img_btn_gray;
            }
        }

        // The back button is hidden once the step lands on the first slot of the team's range.
        // Nothing in this method shows it again.
        if (OptionGen.myTeam == "0" && mainPlayerUI == 1) {
            back_btn.gameObject.SetActive(false);
        } else if (OptionGen.myTeam == "1" && mainPlayerUI == hadaksare_shomare_bazikon_team0 + 1) {
            back_btn.gameObject.SetActive(false);
        } else if (OptionGen.myTeam == "2" && mainPlayerUI == hadaksare_shomare_bazikon_team1 + 1) {
            back_btn.gameObject.SetActive(false);
        }
        // All six panels were hidden above, so at most one is shown here. Note the offset:
        // bazikon_center_in_arr 2 gives case 1 and Panel_lock_kharid_bazikon1, up to 7 for the
        // Ostoreh panel. A value of 1, or anything above 7, shows no panel.
        switch (bazikon_center_in_arr - 1) {
            case 1:
                Panel_lock_kharid_bazikon1.SetActive(true);

                break;
            case 2:
                Panel_lock_kharid_bazikon2.SetActive(true);
                break;
            case 3:
                Panel_lock_kharid_bazikon3.SetActive(true);
                break;
            case 4:
                Panel_lock_kharid_bazikonGirl1.SetActive(true);
                break;
            case 5:
                Panel_lock_kharid_bazikonGirl2.SetActive(true);
                break;
            case 6:
                Panel_lock_kharid_bazikonOstoreh.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Button handler where btn_lig_click picks league 1 to 6, and any other value falls to a test
    /// match. Each league case records the match name and lig_counter. If the gem balance covers
    /// that league's entry cost, it charges the fee, syncs to the server, calls realtimeConnect and
    /// stores the current slot as the chosen player.
    /// </summary>
    public void onClick_select_bazikon(int btn_lig_click) {
        // This is reset on every call, so only league 1 ends with the 0.6 factor. All other
        // leagues, and the default, keep 1.0.
        zaribSHirjeGoaler = 1.0f;
        switch (btn_lig_click) {
            case 1:
                // match_name_request and lig_counter are set before the gem check, so they keep
                // the chosen league even when the purchase is refused.
                match_name_request = "lig1_match";
                lig_counter = 1;
                zaribSHirjeGoaler = 0.6f;

                // The balance is checked in itemOfOption_temp, not OptionGen_in_total.gemNumber.
                // The two are made equal again right after the subtraction.
                if (OptionGen.itemOfOption_temp.Get<int>("gemNumber") >=
                    btn_Handeler_in_total
                        .vorood_num_geem_lig1) {
                    // The animation's arguments are evaluated now, before the subtraction, so it
                    // receives the old balance together with the cost.
                    btn_Handeler_in_total.StartCoroutine
                    (btn_Handeler_in_total
                        .animateGemsText_kahesh(OptionGen_in_total.gemNumber,
                            btn_Handeler_in_total.vorood_num_geem_lig1));
                    // For example, a balance of 50 and an entry cost of 20 stores 30 under
                    // "gemNumber", which the next line copies to OptionGen_in_total.gemNumber.
                    OptionGen.itemOfOption_temp["gemNumber"] = OptionGen.itemOfOption_temp
                                                                   .Get<int>("gemNumber") -
                                                               btn_Handeler_in_total
                                                                   .vorood_num_geem_lig1;

                    OptionGen_in_total.gemNumber = OptionGen.itemOfOption_temp.Get<int>("gemNumber");

                    // The server update comes after both local copies hold the new balance.
                    // realtimeConnect is called only after that.
                    OptionGen_in_total.update_options_on_server();
                    realtimeConnect();
                    // The current carousel slot becomes entekhabMainPlayer. shadiEntekhabUI is set
                    // true only on a paid entry and is cleared again by delay_back_bazikon.
                    entekhabMainPlayer = mainPlayerUI;
                    print("bazikon_center_in_arr:" + bazikon_center_in_arr);

                    shadiEntekhabUI = true;
                    // The gate read here is this script's ejaze_soundPlay, but the flag cleared is
                    // the one on btn_Handeler_in_total. Clip 0 then plays through
                    // btn_Handeler_in_total's sound_play.
                    if (ejaze_soundPlay) {
                        btn_Handeler_in_total.clip_number = 0;
                        btn_Handeler_in_total.ejaze_soundPlay = false;
                        btn_Handeler_in_total.StartCoroutine("sound_play");
                    }
                } else {
                    // When gems are short, only this panel is shown. No gems are taken, no server
                    // update or connection happens, and entekhabMainPlayer keeps its previous
                    // value.
                    btn_Handeler_in_total.Panel_almas_kafi_nist.SetActive(true);
                }

                break;
            case 2:
                // Leagues 2 to 6 repeat league 1's sequence using their own vorood_num_geem_lig
                // field. Only the match name, the counter and the cost differ, and
                // zaribSHirjeGoaler stays 1.0.
                match_name_request = "lig2_match";
                lig_counter = 2;

                if (OptionGen.itemOfOption_temp.Get<int>("gemNumber") >=
                    btn_Handeler_in_total
                        .vorood_num_geem_lig2) {
                    btn_Handeler_in_total.StartCoroutine
                    (btn_Handeler_in_total
                        .animateGemsText_kahesh(OptionGen_in_total.gemNumber,
                            btn_Handeler_in_total.vorood_num_geem_lig2));

                    // Same subtraction as league 1, but with the league 2 cost. The result is
                    // mirrored into OptionGen_in_total.gemNumber before the server update.
                    OptionGen.itemOfOption_temp["gemNumber"] = OptionGen.itemOfOption_temp
                                                                   .Get<int>("gemNumber") -
                                                               btn_Handeler_in_total
                                                                   .vorood_num_geem_lig2;

                    OptionGen_in_total.gemNumber = OptionGen.itemOfOption_temp.Get<int>("gemNumber");


                    OptionGen_in_total.update_options_on_server();
                    realtimeConnect();
                    entekhabMainPlayer = mainPlayerUI;
                    print("bazikon_center_in_arr:" + bazikon_center_in_arr);

                    shadiEntekhabUI = true;
                    if (ejaze_soundPlay) {
                        btn_Handeler_in_total.clip_number = 0; 
                        btn_Handeler_in_total.ejaze_soundPlay = false;
                        btn_Handeler_in_total.StartCoroutine("sound_play");
                    }
                } else {
                    btn_Handeler_in_total.Panel_almas_kafi_nist.SetActive(true);
                }

                break;
            case 3:
                match_name_request = "lig3_match";
                lig_counter = 3;

                if (OptionGen.itemOfOption_temp.Get<int>("gemNumber") >=
                    btn_Handeler_in_total
                        .vorood_num_geem_lig3) {
                    btn_Handeler_in_total.StartCoroutine
                    (btn_Handeler_in_total
                        .animateGemsText_kahesh(OptionGen_in_total.gemNumber,
                            btn_Handeler_in_total.vorood_num_geem_lig3));
                    OptionGen.itemOfOption_temp["gemNumber"] = OptionGen.itemOfOption_temp
                                                                   .Get<int>("gemNumber") -
                                                               btn_Handeler_in_total
                                                                   .vorood_num_geem_lig3;

                    OptionGen_in_total.gemNumber = OptionGen.itemOfOption_temp.Get<int>("gemNumber");

                    OptionGen_in_total.update_options_on_server();
                    realtimeConnect();
                    entekhabMainPlayer = mainPlayerUI;
                    print("bazikon_center_in_arr:" + bazikon_center_in_arr);

                    shadiEntekhabUI = true;
                    if (ejaze_soundPlay) {
                        btn_Handeler_in_total.clip_number = 0;
                        btn_Handeler_in_total.ejaze_soundPlay = false;
                        btn_Handeler_in_total.StartCoroutine("sound_play");
                    }
                } else {
                    btn_Handeler_in_total.Panel_almas_kafi_nist.SetActive(true);
                }

                break;
            case 4:
                match_name_request = "lig4_match";
                lig_counter = 4;
                // League 4 follows the identical check, charge, sync and connect order. Moving
                // realtimeConnect before update_options_on_server would connect before the new
                // balance is sent.
                if (OptionGen.itemOfOption_temp.Get<int>("gemNumber") >=
                    btn_Handeler_in_total
                        .vorood_num_geem_lig4) {
                    btn_Handeler_in_total.StartCoroutine
                    (btn_Handeler_in_total
                        .animateGemsText_kahesh(OptionGen_in_total.gemNumber,
                            btn_Handeler_in_total.vorood_num_geem_lig4));
                    OptionGen.itemOfOption_temp["gemNumber"] = OptionGen.itemOfOption_temp
                                                                   .Get<int>("gemNumber") -
                                                               btn_Handeler_in_total
                                                                   .vorood_num_geem_lig4;

                    OptionGen_in_total.gemNumber = OptionGen.itemOfOption_temp.Get<int>("gemNumber");

                    OptionGen_in_total.update_options_on_server();
                    realtimeConnect();
                    entekhabMainPlayer = mainPlayerUI;
                    print("bazikon_center_in_arr:" + bazikon_center_in_arr);

                    shadiEntekhabUI = true;
                    if (ejaze_soundPlay) {
                        btn_Handeler_in_total.clip_number = 0;
                        btn_Handeler_in_total.ejaze_soundPlay = false;
                        btn_Handeler_in_total.StartCoroutine("sound_play");
                    }
                } else {
                    btn_Handeler_in_total.Panel_almas_kafi_nist.SetActive(true);
                }

                break;
            case 5:
                match_name_request = "lig5_match";
                lig_counter = 5;

                if (OptionGen.itemOfOption_temp.Get<int>("gemNumber") >=
                    btn_Handeler_in_total
                        .vorood_num_geem_lig5) {
                    btn_Handeler_in_total.StartCoroutine
                    (btn_Handeler_in_total
                        .animateGemsText_kahesh(OptionGen_in_total.gemNumber,
                            btn_Handeler_in_total.vorood_num_geem_lig5));
                    OptionGen.itemOfOption_temp["gemNumber"] = OptionGen.itemOfOption_temp
                                                                   .Get<int>("gemNumber") -
                                                               btn_Handeler_in_total
                                                                   .vorood_num_geem_lig5;

                    OptionGen_in_total.gemNumber = OptionGen.itemOfOption_temp.Get<int>("gemNumber");

                    OptionGen_in_total.update_options_on_server();
                    realtimeConnect();
                    entekhabMainPlayer = mainPlayerUI;
                    print("bazikon_center_in_arr:" + bazikon_center_in_arr);

                    shadiEntekhabUI = true;
                    if (ejaze_soundPlay) {
                        btn_Handeler_in_total.clip_number = 0;
                        btn_Handeler_in_total.ejaze_soundPlay = false;
                        btn_Handeler_in_total.StartCoroutine("sound_play");
                    }
                } else {
                    btn_Handeler_in_total.Panel_almas_kafi_nist.SetActive(true);
                }

                break;
            case 6:
                match_name_request = "lig6_match";
                lig_counter = 6;
                // League 6 is the last charged league. Any value outside 1 to 6 reaches the
                // default case below.
                if (OptionGen.itemOfOption_temp.Get<int>("gemNumber") >=
                    btn_Handeler_in_total
                        .vorood_num_geem_lig6) {
                    btn_Handeler_in_total.StartCoroutine
                    (btn_Handeler_in_total
                        .animateGemsText_kahesh(OptionGen_in_total.gemNumber,
                            btn_Handeler_in_total.vorood_num_geem_lig6));
                    OptionGen.itemOfOption_temp["gemNumber"] = OptionGen.itemOfOption_temp
                                                                   .Get<int>("gemNumber") -
                                                               btn_Handeler_in_total
                                                                   .vorood_num_geem_lig6;

                    OptionGen_in_total.gemNumber = OptionGen.itemOfOption_temp.Get<int>("gemNumber");

                    OptionGen_in_total.update_options_on_server();
                    realtimeConnect();
                    entekhabMainPlayer = mainPlayerUI;
                    print("bazikon_center_in_arr:" + bazikon_center_in_arr);

                    shadiEntekhabUI = true;
                    if (ejaze_soundPlay) {
                        btn_Handeler_in_total.clip_number = 0;
                        btn_Handeler_in_total.ejaze_soundPlay = false;
                        btn_Handeler_in_total.StartCoroutine("sound_play");
                    }
                } else {
                    btn_Handeler_in_total.Panel_almas_kafi_nist.SetActive(true);
                }

                break;

            // Any other value selects "test_match" with lig_counter 2. It skips the gem check, the
            // server update and realtimeConnect, and leaves entekhabMainPlayer and shadiEntekhabUI
            // untouched.
            default: //for TEST:
                match_name_request = "test_match";
                lig_counter = 2;
                break;
        }

        // This lookup runs after every branch, including refused purchases and the default. It is
        // skipped when hTamrini is set, or when bazikon_center_in_arr is 0, which would give index
        // -1. The slot maps to a 1-based id in bazikonha2_arr. That id minus one picks the name
        // from Option_latin_Name_arr, and the name is then the key for optionValue in
        // itemOfOption_temp.
        if (!hTamrini && bazikon_center_in_arr != 0) {
            print("entekhabMainPlayer:" + entekhabMainPlayer);
            card_name = OptionGen_in_total.Option_latin_Name_arr[
                sandoogh_in_total.bazikonha2_arr[bazikon_center_in_arr - 1] - 1];

            optionValue = OptionGen.itemOfOption_temp.Get<int>(card_name);
        }

        // This flag is written on every call, whether or not gems were charged.
        PlayerPrefs.SetString("niaz_be_updateUser", "yes");
    }

    /// <summary>
    /// Toggles the message panel: a click shows it when hidden and hides it when shown.
    /// </summary>
    public void onClick_show_dialog_payam() {
        if (!Panel_payam_for_send.gameObject.activeSelf) {
            Panel_payam_for_send.gameObject.SetActive(true);
        } else {
            Panel_payam_for_send.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Records the current slot as entekhabMainPlayer, marks a message as chosen with its number,
    /// closes the panel and copies the matching text. Values outside 1 to 8 leave txt_payam_send
    /// with its previous text, but the banner is still shown.
    /// </summary>
    public void onClick_send_payam(int num) {
        entekhabMainPlayer = mainPlayerUI;
        payam_is_select = true;
        number_of_payam_select = num;
        Panel_payam_for_send.gameObject.SetActive(false);
        if (num == 1)
        {
            txt_payam_send.text = txt_payam1.text;
        }
        else if (num == 2)
        {
            txt_payam_send.text = txt_payam2.text;
        }
        else if (num == 3) {
            txt_payam_send.text = txt_payam3.text;
        }
        else if (num == 4)
        {
            txt_payam_send.text = txt_payam4.text;
        }
        else if (num == 5)
        {
            txt_payam_send.text = txt_payam5.text;
        }
        else if (num == 6) {
            txt_payam_send.text = txt_payam6.text;
        } else if (num == 7) {
            txt_payam_send.text = txt_payam7.text;
        } else if (num == 8) {
            txt_payam_send.text = txt_payam8.text;
        }

        // Started by name on this script, so the banner display runs as this component's
        // coroutine.
        StartCoroutine("show_payam_send");
    }

    /// <summary>
    /// Plays clip 6 if the sound gate is open, then keeps the banner visible for 4 seconds. Each
    /// call runs its own timer. With two sends 2 seconds apart, the first timer hides the banner 2
    /// seconds into the second one.
    /// </summary>
    IEnumerator show_payam_send() {
        if (ejaze_soundPlay) {
                            clip_number = 6;
                            ejaze_soundPlay = false;
                            StartCoroutine("sound_play");
        }
  
        bg_payam_send.gameObject.SetActive(true);
        yield return new WaitForSeconds(4f);
        bg_payam_send.gameObject.SetActive(false);

    }

    /// <summary>
    /// Spends one defensive item identified by option_id. Each known id has its own name key and
    /// defaeiha_arr slot, both stores are decremented, the label is set and the server is updated.
    /// active_option is called last for every id.
    /// </summary>
    public void send_defaei_option(int option_id) {
        // Two experience points are added before the id is checked, so even an id with no matching
        // branch adds them.
        tajrobe_result_game+=2;
        
        // Turning off the search sound object and playing clip 4 also happen for every id.
        sound_search_matching.SetActive(false);

        if (ejaze_soundPlay) {
                            clip_number = 4;
                            ejaze_soundPlay = false;
                            StartCoroutine("sound_play");
        }
        

        // The id is stored before the branches, and the title is hidden so the item label can take
        // its place.
        option_defaei_id_for_send = option_id;
        txt_defaei_title.gameObject.SetActive(false);
        // Id 18 uses key "narenjak_doodza1" and defaeiha_arr[0]. The other slots are 40 to 1, 42
        // to 2, 21 to 3, 30 to 4, 48 to 5, 37 to 6, 39 to 7 and 50 to 9. Each branch decrements
        // both itemOfOption_temp and options_value_masraf so the two stay in step before
        // update_options_on_server.
        if (option_id == 18) {
            OptionGen
                .itemOfOption_temp["narenjak_doodza1"] = OptionGen.itemOfOption_temp.Get<int>("narenjak_doodza1") - 1;

            OptionGen_in_total.options_value_masraf[sandoogh_in_total.defaeiha_arr[0] - 1]--;
            // The label is str_option_defaei_emal_mishavad followed by the item's display name.
            // That name comes from Option_Name_arr at the slot's 1-based id minus one.
            txt_defaei_option_name_send.text = str_option_defaei_emal_mishavad +
                                               OptionGen_in_total
                                                   .Option_Name_arr[
                                                       sandoogh_in_total.defaeiha_arr[0] - 1];
            // Only id 18 turns off ejzeScale on the button's motion_zaraban_ui.
            btn_narenjak_doodza.GetComponent<motion_zaraban_ui>().ejzeScale = false;
            OptionGen_in_total.update_options_on_server();
            
        }

        if (option_id == 21) {
            OptionGen
                .itemOfOption_temp["roghan_dar_masir"] = OptionGen.itemOfOption_temp.Get<int>("roghan_dar_masir") - 1;

            // Id 21 reads slot 3 of defaeiha_arr, so the slot order differs from the order of the
            // branches.
            OptionGen_in_total.options_value_masraf[sandoogh_in_total.defaeiha_arr[3] - 1]--;
            txt_defaei_option_name_send.text = str_option_defaei_emal_mishavad +
                                               OptionGen_in_total
                                                   .Option_Name_arr[
                                                       sandoogh_in_total.defaeiha_arr[3] - 1];
            OptionGen_in_total.update_options_on_server();
        }

        if (option_id == 30) {
            OptionGen
                .itemOfOption_temp["narenjak_enfejari1"] =
                OptionGen.itemOfOption_temp.Get<int>("narenjak_enfejari1") - 1;

            // Id 30 takes from slot 4 and stores its count under "narenjak_enfejari1".
            OptionGen_in_total.options_value_masraf[sandoogh_in_total.defaeiha_arr[4] - 1]--;


            txt_defaei_option_name_send.text = str_option_defaei_emal_mishavad +
                                               OptionGen_in_total
                                                   .Option_Name_arr[
                                                       sandoogh_in_total.defaeiha_arr[4] - 1];

            OptionGen_in_total.update_options_on_server();
        }

        if (option_id == 48) {
            OptionGen
                .itemOfOption_temp["jadoogar2"] = OptionGen.itemOfOption_temp.Get<int>("jadoogar2") - 1;

            // Id 48 takes from slot 5 and stores its count under "jadoogar2".
            OptionGen_in_total.options_value_masraf[sandoogh_in_total.defaeiha_arr[5] - 1]--;


            txt_defaei_option_name_send.text = str_option_defaei_emal_mishavad +
                                               OptionGen_in_total
                                                   .Option_Name_arr[
                                                       sandoogh_in_total.defaeiha_arr[5] - 1];

            OptionGen_in_total.update_options_on_server();
        }

        if (option_id == 37) {
            OptionGen
                .itemOfOption_temp["laser1"] = OptionGen.itemOfOption_temp.Get<int>("laser1") - 1;

            // Id 37 takes from slot 6 and stores its count under "laser1".
            OptionGen_in_total.options_value_masraf[sandoogh_in_total.defaeiha_arr[6] - 1]--;
            txt_defaei_option_name_send.text = str_option_defaei_emal_mishavad +
                                               OptionGen_in_total
                                                   .Option_Name_arr[
                                                       sandoogh_in_total.defaeiha_arr[6] - 1];

            OptionGen_in_total.update_options_on_server();
        }

        if (option_id == 39) {
            // Id 39 also clears option_giji_1_estefade before its count is reduced.
            option_giji_1_estefade = false;
            OptionGen
                .itemOfOption_temp["chizkhor_kardan_bazikon"] =
                OptionGen.itemOfOption_temp.Get<int>("chizkhor_kardan_bazikon") - 1;

            OptionGen_in_total.options_value_masraf[sandoogh_in_total.defaeiha_arr[7] - 1]--;

            txt_defaei_option_name_send.text = str_option_defaei_emal_mishavad +
                                               OptionGen_in_total
                                                   .Option_Name_arr[
                                                       sandoogh_in_total.defaeiha_arr[7] - 1];

            OptionGen_in_total.update_options_on_server();
        }

        if (option_id == 40) {
            OptionGen
                .itemOfOption_temp["parandeye_shytoon"] =
                OptionGen.itemOfOption_temp.Get<int>("parandeye_shytoon") - 1;

            // Id 40 takes from slot 1, even though it is checked after slots 0 and 7.
            OptionGen_in_total.options_value_masraf[sandoogh_in_total.defaeiha_arr[1] - 1]--;

            txt_defaei_option_name_send.text = str_option_defaei_emal_mishavad +
                                               OptionGen_in_total
                                                   .Option_Name_arr[
                                                       sandoogh_in_total.defaeiha_arr[1] - 1];

            OptionGen_in_total.update_options_on_server();
        }

        if (option_id == 42) {
            // Id 42 also clears option_bargh_1_estefade, in the same way as id 39's flag.
            option_bargh_1_estefade = false;
            OptionGen
                .itemOfOption_temp["ghate_barghe_varzeshga"] =
                OptionGen.itemOfOption_temp.Get<int>("ghate_barghe_varzeshga") - 1;

            OptionGen_in_total.options_value_masraf[sandoogh_in_total.defaeiha_arr[2] - 1]--;

            txt_defaei_option_name_send.text = str_option_defaei_emal_mishavad +
                                               OptionGen_in_total
                                                   .Option_Name_arr[
                                                       sandoogh_in_total.defaeiha_arr[2] - 1];

            OptionGen_in_total.update_options_on_server();
        }
        if (option_id == 50) {
            OptionGen
                .itemOfOption_temp["zarib_zed_separ2"] =
                OptionGen.itemOfOption_temp.Get<int>("zarib_zed_separ2") - 1;

            // Id 50 reads slot 9 of defaeiha_arr.
            OptionGen_in_total.options_value_masraf[sandoogh_in_total.defaeiha_arr[9] - 1]--;

            txt_defaei_option_name_send.text = str_option_defaei_emal_mishavad +
                                               OptionGen_in_total
                                                   .Option_Name_arr[
                                                       sandoogh_in_total.defaeiha_arr[9] - 1];

            // Only this branch switches the label object on. The other branches set its text and
            // rely on it already being active.
            txt_defaei_option_name_send.gameObject.SetActive(true);
            OptionGen_in_total.update_options_on_server();
        }

        // active_option runs for any id, matched or not, after the counts and the server update
        // above.
        active_option(option_id);
    }
}
