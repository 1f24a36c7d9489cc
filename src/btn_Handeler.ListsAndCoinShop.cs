/*
 * Drives menu navigation and reward feedback for the main menu. delay_show_Scrol_Group checks
 * connectivity and the stored "Guest2" and "code_GRP" values, then opens the group chat, the group
 * list or the guest sign-up panel. The leaderboard tab methods swap sprites and scroll views, and
 * league entry places a scrollbar by comparing gemNumber with six entry thresholds. On build index
 * 1, animation_coin_almas_heart reads reward counts left in PlayerPrefs, plays matching effects
 * and counts the coin and gem labels up, then zeroes each key and sets "niaz_be_updateUser" to
 * "yes". The next call to delay_show_Scrol_Group reads that flag and calls startupdateUser. Shop
 * purchase methods call tolidCoin on one to six image objects and count the coin label up over a
 * fixed number of steps.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;
using System;
using System.Collections.Generic;

public partial class btn_Handeler : MonoBehaviour
{
    /// <summary>
    /// Coroutine behind the group button. It hides main_form, the leaderboard, the shop, the
    /// options and the inbox, and shows Scrol_Group. The panel switch waits 0.3 s after the
    /// optional click sound, so none of these views change in the same frame as the press.
    /// </summary>
    private IEnumerator delay_show_Scrol_Group()
    {
        // Copied before the connectivity check, so the group manager holds the stored code even
        // when the offline panel is shown. GetString returns an empty string when the key is
        // missing.
        group_mgr_in_btnHan.code_GRP = PlayerPrefs.GetString("code_GRP");
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            optionGen_in_btnHandler.panel_check_net.SetActive(true);
        }
        else
        {
            // A missing "Guest2" key and the value "ha" both lead to Panel_Guest_sabte_nam. Only
            // any other stored value opens the group screen.
            if (PlayerPrefs.HasKey("Guest2"))
            {
                if (PlayerPrefs.GetString("Guest2") != "ha")
                {
                    // "niaz_be_updateUser" is set to "yes" by animation_coin_almas_heart after it
                    // shows a reward. Seeing "yes" here starts the user update on the group
                    // manager, and this method leaves the flag as it is.
                    if (PlayerPrefs.GetString("niaz_be_updateUser") == "yes") group_mgr_in_btnHan.startupdateUser();
                    // Sound gate used throughout this class: clip_number picks the clip and
                    // ejaze_soundPlay is cleared before sound_play starts. Repeated presses
                    // therefore start no new sound until something sets the flag back to true.
                    if (ejaze_soundPlay)
                    {
                        clip_number = 2;
                        ejaze_soundPlay = false; StartCoroutine("sound_play");
                    }
                    yield return new WaitForSeconds(0.3f);
                    Scrol_Group.SetActive(true);
                    main_form.SetActive(false);
                    Scrol_LeaderBoard_new.SetActive(false);
                    Scrol_Shop.SetActive(false);
                    Scrol_myOption_and_disOption.SetActive(false);
                    Scrol_inbox.SetActive(false);
                    // Three group states are possible. With no "code_GRP" key, a new user is
                    // created and suggested groups are searched. With "....", the group list is
                    // shown. With any other value, that group's chat and details are loaded.
                    if (PlayerPrefs.HasKey("code_GRP"))
                    {
                        if (PlayerPrefs.GetString("code_GRP") != "....")
                        {
                            group_mgr_in_btnHan.start_chatOfGroup();
                            group_mgr_in_btnHan.startdisplayMyGroup();
                            show_chat();
                            img_header_listGRP.SetActive(false);
                            img_header_ChatGRP.SetActive(true);
                        }
                        else
                        {
                            // The list header is shown and the create-group and chat headers are
                            // hidden, so exactly one header is visible in this state.
                            show_ListOfgroups();
                            img_header_CreateGroup.SetActive(false);
                            img_header_listGRP.SetActive(true);
                            img_header_ChatGRP.SetActive(false);
                        }
                    }
                    else
                    {
                        // Both requests are started before the list is shown, so the list view
                        // opens while the suggested groups may still be loading.
                        group_mgr_in_btnHan.startCreateNewUser();
                        group_mgr_in_btnHan.startSearchGroup_pishnahadi();
                        show_ListOfgroups();
                        img_header_listGRP.SetActive(true);
                        img_header_ChatGRP.SetActive(false);
                    }
                    // Checked once, after the screen is already shown. If displayMyUser_done is
                    // still false, the user display is requested 4 s later and is never retried
                    // here.
                    if (!group_mgr_in_btnHan.displayMyUser_done)
                    {
                        yield return new WaitForSeconds(4f);
                        group_mgr_in_btnHan.startdisplayMyUser();
                    }
                }
                else Panel_Guest_sabte_nam.SetActive(true);
            }
            else Panel_Guest_sabte_nam.SetActive(true);
        }
    }
    /// <summary>
    /// Leaderboard tab: btn_halat[1] is the sprite of the selected tab and btn_halat[0] the sprite
    /// of the others. Each tab method activates only its own scroll view. Players and Teams each
    /// request fresh scores, while show_Ferinds requests nothing.
    /// </summary>
    public void show_Players()
    {
        if (ejaze_soundPlay)
        {
            clip_number = 2;
            ejaze_soundPlay = false; StartCoroutine("sound_play");
        }
        btn_Players.GetComponent<Image>().sprite = (Sprite)btn_halat[1];
        btn_Teams.GetComponent<Image>().sprite = (Sprite)btn_halat[0];
        btn_Ferinds.GetComponent<Image>().sprite = (Sprite)btn_halat[0];
        Scrol_Players.SetActive(true);
        Scrol_Teams.SetActive(false);
        Scrol_Ferinds.SetActive(false);
        // The player scores are fetched again on every tap, not only on the first one.
        group_mgr_in_btnHan.start_GetScores_UsersLeader();
    }
    public void show_Teams()
    {
        if (ejaze_soundPlay)
        {
            clip_number = 2;
            ejaze_soundPlay = false; StartCoroutine("sound_play");
        }
        btn_Players.GetComponent<Image>().sprite = (Sprite)btn_halat[0];
        btn_Teams.GetComponent<Image>().sprite = (Sprite)btn_halat[1];
        btn_Ferinds.GetComponent<Image>().sprite = (Sprite)btn_halat[0];
        Scrol_Players.SetActive(false);
        Scrol_Teams.SetActive(true);
        Scrol_Ferinds.SetActive(false);
        group_mgr_in_btnHan.start_GetScores_GrpsLeader();
    }
    public void show_Ferinds()
    {
        if (ejaze_soundPlay)
        {
            clip_number = 2;
            ejaze_soundPlay = false; StartCoroutine("sound_play");
        }
        btn_Players.GetComponent<Image>().sprite = (Sprite)btn_halat[0];
        btn_Teams.GetComponent<Image>().sprite = (Sprite)btn_halat[0];
        btn_Ferinds.GetComponent<Image>().sprite = (Sprite)btn_halat[1];
        Scrol_Players.SetActive(false);
        Scrol_Teams.SetActive(false);
        Scrol_Ferinds.SetActive(true);
    }
    /// <summary>
    /// Spends the tournament entry. It writes tornoment_number into the temporary option table
    /// under "Ball_sade" and pushes the options to the server. It then records the same number in
    /// Ball_sade_estefade_tornoment_number, after the push call returns.
    /// </summary>
    public void login_be_chalesh()
    {
        if (ejaze_soundPlay)
        {
            clip_number = 2;
            ejaze_soundPlay = false; StartCoroutine("sound_play");
        }
        OptionGen.itemOfOption_temp["Ball_sade"] = optionGen_in_btnHandler.tornoment_number;
        optionGen_in_btnHandler.update_options_on_server();
        optionGen_in_btnHandler.Ball_sade_estefade_tornoment_number = optionGen_in_btnHandler.tornoment_number;
    }
    /// <summary>
    /// Fills the six league cards from the per-league fields: two reward labels and one entry-cost
    /// label for each league. The values are written as plain integer text, with no formatting.
    /// </summary>
    public void set_lig_coins_cups_vorood()
    {
        txt_jayeze_coin_lig1.text = jayeze_geem_lig1.ToString();
        txt_jayeze_coin_lig2.text = jayeze_geem_lig2.ToString();
        txt_jayeze_coin_lig3.text = jayeze_geem_lig3.ToString();
        txt_jayeze_coin_lig4.text = jayeze_geem_lig4.ToString();
        txt_jayeze_coin_lig5.text = jayeze_geem_lig5.ToString();
        txt_jayeze_coin_lig6.text = jayeze_geem_lig6.ToString();
        txt_jayeze_cup_lig1.text = jayeze_coiin_lig1.ToString();
        txt_jayeze_cup_lig2.text = jayeze_coiin_lig2.ToString();
        txt_jayeze_cup_lig3.text = jayeze_coiin_lig3.ToString();
        txt_jayeze_cup_lig4.text = jayeze_coiin_lig4.ToString();
        txt_jayeze_cup_lig5.text = jayeze_coiin_lig5.ToString();
        txt_jayeze_cup_lig6.text = jayeze_coiin_lig6.ToString();
        txt_vorood_num_lig1.text = vorood_num_geem_lig1.ToString();
        txt_vorood_num_lig2.text = vorood_num_geem_lig2.ToString();
        txt_vorood_num_lig3.text = vorood_num_geem_lig3.ToString();
        txt_vorood_num_lig4.text = vorood_num_geem_lig4.ToString();
        txt_vorood_num_lig5.text = vorood_num_geem_lig5.ToString();
        txt_vorood_num_lig6.text = vorood_num_geem_lig6.ToString();
    }
    /// <summary>
    /// In halate_marhaleii mode, the stored username is written into the stage screen and the
    /// option panel opens, skipping the league screen. Otherwise the league screen opens through
    /// the delayed coroutine.
    /// </summary>
    public void btn_raghib_shansi_be_scrol_lig()
    {
        if (total_in_btnHandler.halate_marhaleii) 
        {
            total_in_btnHandler.txt_ThisPlayerName_marhalei.text = PlayerPrefs.GetString("username");
            mamuriatHaa_in_btnHan.showOptionPanel();
        }
        else StartCoroutine("delay_btn_raghib_shansi_be_scrol_lig");
    }
    /// <summary>
    /// Opens the league scroll and places myScrol at the band of the highest league whose entry
    /// threshold the gem count exceeds.
    /// </summary>
    private IEnumerator delay_btn_raghib_shansi_be_scrol_lig()
    {
        if (ejaze_soundPlay)
        {
            clip_number = 2;
            ejaze_soundPlay = false; StartCoroutine("sound_play");
        }
        // Strict comparisons from the top league down. For example, with thresholds lig2..lig6 of
        // 10, 20, 30, 40 and 50 and gemNumber 35, lig6 and lig5 fail and lig4 passes, giving 0.6.
        // A count equal to a threshold does not pass it. Counts at or below lig2's threshold keep
        // the default of 0.2, the same value as the lig2 branch.
        float lig_value_show = 0.2f;
        if((optionGen_in_btnHandler.gemNumber > vorood_num_geem_lig6)) lig_value_show = 0.99f;
        else if ((optionGen_in_btnHandler.gemNumber > vorood_num_geem_lig5)) lig_value_show = 0.8f;
        else if ((optionGen_in_btnHandler.gemNumber > vorood_num_geem_lig4)) lig_value_show = 0.6f;
        else if ((optionGen_in_btnHandler.gemNumber > vorood_num_geem_lig3)) lig_value_show = 0.4f;
        else if ((optionGen_in_btnHandler.gemNumber > vorood_num_geem_lig2)) lig_value_show = 0.2f;
        print("lig_value_show%%%%%%%%   " + lig_value_show);
        print("optionGen_in_btnHandler.coinNumber %%%%%%%%   " + optionGen_in_btnHandler.coinNumber);
        print("Panel_lig4_disable.activeSelf %%%%%%%%   " + Panel_lig4_disable.activeSelf);
        // Set before the 0.5 s wait, so the scrollbar already holds the target even if the offline
        // branch is taken.
        myScrol.value = lig_value_show;
        yield return new WaitForSeconds(0.5f);
        // Connectivity is checked only after the wait. When offline, the league screen stays
        // hidden and only the check-net panel appears.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            optionGen_in_btnHandler.panel_check_net.SetActive(true);
        }
        else
        {
            main_form_old.SetActive(false);
            Panel_coin_gem_onTop.SetActive(true);
            Scrol_lig.SetActive(true);
            // The online users list is requested as the league screen becomes visible.
            group_mgr_in_btnHan.start_Get_displayUsersForOnline();
            // The loop has no yield, so it finishes within one frame and myScrol keeps the last
            // step value. That value is the last 0.05 increment not above lig_value_show, and with
            // float rounding it can fall just under the target.
            for (float i = 0f; i <= lig_value_show; i=i+0.05f)
            {
                myScrol.value = i;
            }
        }
    }
    public void btn_online()
    {
        string level_temp = total_in_btnHandler.level.ToString();
    }
    /// <summary>
    /// Shows the reload overlay for the current scene before loading: a panel on build index 1, an
    /// image on build index 3, and none on any other index. Build index 3 is then loaded in every
    /// case.
    /// </summary>
    public void LoadScene_online()
    {
        Scene currentScene = SceneManager.GetActiveScene();
        int sceneIndex = currentScene.buildIndex;
        if (sceneIndex == 1)
        {
            Main_marhaleHA_in_btnHan.Panel_relodScene.SetActive(true);
        }
        else if (sceneIndex == 3)
        {
            total_in_btnHandler.img_for_reload_scnce.gameObject.SetActive(true);
        }
        StartCoroutine("loadScene_online");
    }
    /// <summary>
    /// The 0.2 s wait gives the overlay time on screen before LoadScene replaces the current scene.
    /// </summary>
    IEnumerator loadScene_online()
    {
        yield return new WaitForSeconds(0.2f);
        SceneManager.LoadScene (3);
    }
    /// <summary>
    /// Reward animations only start on build index 1. On other scenes the PlayerPrefs counts stay
    /// as they are for a later visit.
    /// </summary>
    public void run_animation_coin_almas_heart()
    {
        Scene currentScene = SceneManager.GetActiveScene();
        int sceneIndex = currentScene.buildIndex;
        if (sceneIndex == 1)
        {
            StartCoroutine("animation_coin_almas_heart");
        }
    }

    /// <summary>
    /// Each reward key is read, animated and then set to 0, so a reward plays once. Reading the
    /// amount before zeroing matters, because zeroing first would pass 0 to the counters.
    /// </summary>
    IEnumerator animation_coin_almas_heart()
    {
        print("animation_coin_almas_heart*****");
        yield return new WaitForSeconds(1f);
        // Coin amount to effect: 2 to 15 uses animateCoin[0], 16 to 25 uses [1] and 26 to 50 uses
        // [2]. Exactly 100, 250, 500 and 1000 use [3] to [6]. Other non-zero amounts, such as 1 or
        // 60, show no effect but still run the label count and reset the key.
        if (PlayerPrefs.GetInt("animateCoins") != 0)
        {
            if (PlayerPrefs.GetInt("animateCoins") > 1 && PlayerPrefs.GetInt("animateCoins") <= 15)
            {
                animateCoin[0].SetActive(true);
            }
            else if (PlayerPrefs.GetInt("animateCoins") > 15 && PlayerPrefs.GetInt("animateCoins") <= 25)
            {
                animateCoin[1].SetActive(true);
            }
            else if (PlayerPrefs.GetInt("animateCoins") > 25 && PlayerPrefs.GetInt("animateCoins") <= 50)
            {
                animateCoin[2].SetActive(true);
            }
            else if (PlayerPrefs.GetInt("animateCoins") == 100)
            {
                animateCoin[3].SetActive(true);
            }
            else if (PlayerPrefs.GetInt("animateCoins") == 250)
            {
                animateCoin[4].SetActive(true);
            }
            else if (PlayerPrefs.GetInt("animateCoins") == 500)
            {
                animateCoin[5].SetActive(true);
            }
            else if (PlayerPrefs.GetInt("animateCoins") == 1000)
            {
                animateCoin[6].SetActive(true);
            }
            // The label is rewound by the reward before counting up. For example, with coinNumber
            // 500 and a reward of 100, it shows 400 and animateCoinsText_new counts it back to
            // 500.
            optionGen_in_btnHandler.txt_coin.text = (OptionGen.itemOfOption_temp.Get<int>("coinNumber") - PlayerPrefs.GetInt("animateCoins")).ToString();
            StartCoroutine(animateCoinsText_new(OptionGen.itemOfOption_temp.Get<int>("coinNumber") - PlayerPrefs.GetInt("animateCoins"), PlayerPrefs.GetInt("animateCoins")));
            PlayerPrefs.SetInt("animateCoins", 0);
            PlayerPrefs.SetString("niaz_be_updateUser", "yes");
        }

        // Gem amounts 3, 4, 5 and 7 map to animateGem[0] to [3]. Any other non-zero amount counts
        // the label without an effect.
        if (PlayerPrefs.GetInt("animateGems") != 0)
        {
            if (PlayerPrefs.GetInt("animateGems") == 3)
            {
                animateGem[0].SetActive(true);
            }
            else if (PlayerPrefs.GetInt("animateGems") == 4)
            {
                animateGem[1].SetActive(true);
            }
            else if (PlayerPrefs.GetInt("animateGems") == 5)
            {
                animateGem[2].SetActive(true);
            }
            else if (PlayerPrefs.GetInt("animateGems") == 7)
            {
                animateGem[3].SetActive(true);
            }
            // Same rewind-and-count scheme as coins, applied to the gem label with gemNumber.
            optionGen_in_btnHandler.txt_gem.text = (OptionGen.itemOfOption_temp.Get<int>("gemNumber") - PlayerPrefs.GetInt("animateGems")).ToString();
            StartCoroutine(animateGemsText_new(OptionGen.itemOfOption_temp.Get<int>("gemNumber") - PlayerPrefs.GetInt("animateGems"), PlayerPrefs.GetInt("animateGems")));
            PlayerPrefs.SetInt("animateGems", 0);
            PlayerPrefs.SetString("niaz_be_updateUser", "yes");
        }
        // The inbox notification appears for any non-zero heart count. For counts 1 to 5,
        // animateHeart[n-1] is shown and "tedad_heart_in_inbox1" rises by one n times, 0.5 s
        // apart, updating the label each time. Other counts add nothing but still reset the key.
        if (PlayerPrefs.GetInt("animateHearts") != 0)
        {
            inboxList_in_btnHandler.img_notify_inbox.gameObject.SetActive(true);
            if (PlayerPrefs.GetInt("animateHearts") == 1)
            {
                animateHeart[0].SetActive(true);
                // These waits hold up the whole coroutine. With 5 hearts, the coin_uzi section and
                // the final cleanup start 2.5 s later than with none.
                yield return new WaitForSeconds(0.5f);
                PlayerPrefs.SetInt("tedad_heart_in_inbox1", PlayerPrefs.GetInt("tedad_heart_in_inbox1") + 1);
                inboxList_in_btnHandler.txt_tedad_heart_in_inbox.text = PlayerPrefs.GetInt("tedad_heart_in_inbox1").ToString();
            }
            else if (PlayerPrefs.GetInt("animateHearts") == 2)
            {
                animateHeart[1].SetActive(true);
                yield return new WaitForSeconds(0.5f);
                PlayerPrefs.SetInt("tedad_heart_in_inbox1", PlayerPrefs.GetInt("tedad_heart_in_inbox1") + 1);
                inboxList_in_btnHandler.txt_tedad_heart_in_inbox.text = PlayerPrefs.GetInt("tedad_heart_in_inbox1").ToString();
                yield return new WaitForSeconds(0.5f);
                PlayerPrefs.SetInt("tedad_heart_in_inbox1", PlayerPrefs.GetInt("tedad_heart_in_inbox1") + 1);
                inboxList_in_btnHandler.txt_tedad_heart_in_inbox.text = PlayerPrefs.GetInt("tedad_heart_in_inbox1").ToString();
            }
            else if (PlayerPrefs.GetInt("animateHearts") == 3)
            {
                animateHeart[2].SetActive(true);
                yield return new WaitForSeconds(0.5f);
                PlayerPrefs.SetInt("tedad_heart_in_inbox1", PlayerPrefs.GetInt("tedad_heart_in_inbox1") + 1);
                inboxList_in_btnHandler.txt_tedad_heart_in_inbox.text = PlayerPrefs.GetInt("tedad_heart_in_inbox1").ToString();
                yield return new WaitForSeconds(0.5f);
                PlayerPrefs.SetInt("tedad_heart_in_inbox1", PlayerPrefs.GetInt("tedad_heart_in_inbox1") + 1);
                inboxList_in_btnHandler.txt_tedad_heart_in_inbox.text = PlayerPrefs.GetInt("tedad_heart_in_inbox1").ToString();
                yield return new WaitForSeconds(0.5f);
                PlayerPrefs.SetInt("tedad_heart_in_inbox1", PlayerPrefs.GetInt("tedad_heart_in_inbox1") + 1);
                inboxList_in_btnHandler.txt_tedad_heart_in_inbox.text = PlayerPrefs.GetInt("tedad_heart_in_inbox1").ToString();
            }
            else if (PlayerPrefs.GetInt("animateHearts") == 4)
            {
                animateHeart[3].SetActive(true);
                yield return new WaitForSeconds(0.5f);
                PlayerPrefs.SetInt("tedad_heart_in_inbox1", PlayerPrefs.GetInt("tedad_heart_in_inbox1") + 1);
                inboxList_in_btnHandler.txt_tedad_heart_in_inbox.text = PlayerPrefs.GetInt("tedad_heart_in_inbox1").ToString();
                yield return new WaitForSeconds(0.5f);
                PlayerPrefs.SetInt("tedad_heart_in_inbox1", PlayerPrefs.GetInt("tedad_heart_in_inbox1") + 1);
                inboxList_in_btnHandler.txt_tedad_heart_in_inbox.text = PlayerPrefs.GetInt("tedad_heart_in_inbox1").ToString();
                yield return new WaitForSeconds(0.5f);
                PlayerPrefs.SetInt("tedad_heart_in_inbox1", PlayerPrefs.GetInt("tedad_heart_in_inbox1") + 1);
                inboxList_in_btnHandler.txt_tedad_heart_in_inbox.text = PlayerPrefs.GetInt("tedad_heart_in_inbox1").ToString();
                yield return new WaitForSeconds(0.5f);
                PlayerPrefs.SetInt("tedad_heart_in_inbox1", PlayerPrefs.GetInt("tedad_heart_in_inbox1") + 1);
                inboxList_in_btnHandler.txt_tedad_heart_in_inbox.text = PlayerPrefs.GetInt("tedad_heart_in_inbox1").ToString();
            }
            else if (PlayerPrefs.GetInt("animateHearts") == 5)
            {
                animateHeart[4].SetActive(true);
                yield return new WaitForSeconds(0.5f);
                PlayerPrefs.SetInt("tedad_heart_in_inbox1", PlayerPrefs.GetInt("tedad_heart_in_inbox1") + 1);
                inboxList_in_btnHandler.txt_tedad_heart_in_inbox.text = PlayerPrefs.GetInt("tedad_heart_in_inbox1").ToString();
                yield return new WaitForSeconds(0.5f);
                PlayerPrefs.SetInt("tedad_heart_in_inbox1", PlayerPrefs.GetInt("tedad_heart_in_inbox1") + 1);
                inboxList_in_btnHandler.txt_tedad_heart_in_inbox.text = PlayerPrefs.GetInt("tedad_heart_in_inbox1").ToString();
                yield return new WaitForSeconds(0.5f);
                PlayerPrefs.SetInt("tedad_heart_in_inbox1", PlayerPrefs.GetInt("tedad_heart_in_inbox1") + 1);
                inboxList_in_btnHandler.txt_tedad_heart_in_inbox.text = PlayerPrefs.GetInt("tedad_heart_in_inbox1").ToString();
                yield return new WaitForSeconds(0.5f);
                PlayerPrefs.SetInt("tedad_heart_in_inbox1", PlayerPrefs.GetInt("tedad_heart_in_inbox1") + 1);
                inboxList_in_btnHandler.txt_tedad_heart_in_inbox.text = PlayerPrefs.GetInt("tedad_heart_in_inbox1").ToString();
                yield return new WaitForSeconds(0.5f);
                PlayerPrefs.SetInt("tedad_heart_in_inbox1", PlayerPrefs.GetInt("tedad_heart_in_inbox1") + 1);
                inboxList_in_btnHandler.txt_tedad_heart_in_inbox.text = PlayerPrefs.GetInt("tedad_heart_in_inbox1").ToString();
            }

            PlayerPrefs.SetInt("animateHearts", 0);
            PlayerPrefs.SetString("niaz_be_updateUser", "yes");
        }
        // A separate coin reward with its own single effect object. Its amount is shown in
        // txt_Coins_uzi, and the coin label is rewound and counted exactly as for "animateCoins".
        if (PlayerPrefs.GetInt("animateCoin_uzi") != 0)
        {
            print("animateCoin_uzi    " + PlayerPrefs.GetInt("animateCoin_uzi"));
            txt_Coins_uzi.text = PlayerPrefs.GetInt("animateCoin_uzi").ToString();
            animateCoins_uzi.SetActive(true);
            optionGen_in_btnHandler.txt_coin.text = (OptionGen.itemOfOption_temp.Get<int>("coinNumber") - PlayerPrefs.GetInt("animateCoin_uzi")).ToString();
            StartCoroutine(animateCoinsText_new(OptionGen.itemOfOption_temp.Get<int>("coinNumber") - PlayerPrefs.GetInt("animateCoin_uzi"), PlayerPrefs.GetInt("animateCoin_uzi")));
            PlayerPrefs.SetInt("animateCoin_uzi", 0);
            PlayerPrefs.SetString("niaz_be_updateUser", "yes");
        }
        
        // After 2 s every effect object is turned off, whether or not it was turned on in this
        // run.
        yield return new WaitForSeconds(2f);
        animateCoin[0].SetActive(false);
        animateCoin[1].SetActive(false);
        animateCoin[2].SetActive(false);
        animateCoin[3].SetActive(false);
        animateGem[0].SetActive(false);
        animateGem[1].SetActive(false);
        animateGem[2].SetActive(false);
        animateGem[3].SetActive(false);
        animateHeart[0].SetActive(false);
        animateHeart[1].SetActive(false);
        animateHeart[2].SetActive(false);
        animateHeart[3].SetActive(false);
        animateHeart[4].SetActive(false);
        animateCoins_uzi.SetActive(false);
        animateCoin[4].SetActive(false);
        animateCoin[5].SetActive(false);
        animateCoin[6].SetActive(false);
        print("animation_coin_almas_heart_end*****");
    }

    /// <summary>
    /// Counts txt_coin from coin to coin + value in 20 steps after a 1.5 s scaled-time wait. For
    /// example, with value 50, part is 2.5 and the truncated steps show +2, +5, +7, +10 and so on,
    /// reaching +50 on the last step.
    /// </summary>
    public IEnumerator animateCoinsText_new(long coin, long value)
    {
        float part = value / 20f;
        yield return new WaitForSeconds(1.5f);
        for (int i = 0; i < 20; i++)
        {
            int part1 = (int)((i + 1) * part);
            optionGen_in_btnHandler.txt_coin.text = (coin + part1).ToString();
            // Realtime waits ignore Time.timeScale, so the count keeps running while the game is
            // paused. The waits before and after the loop do use scaled time.
            yield return new WaitForSecondsRealtime(0.03f);
        }
        // This wait only delays when the coroutine finishes; the label has already reached its
        // final value.
        yield return new WaitForSeconds(1f);
    }
   
    /// <summary>
    /// Stores value under "animateCoins" so the next run of animation_coin_almas_heart on build
    /// index 1 plays it. The coin argument is not read. Convert.ToInt32 throws OverflowException
    /// when value is outside int range.
    /// </summary>
    public IEnumerator animateCoinsText(long coin, long value)
    {
        PlayerPrefs.SetInt("animateCoins", Convert.ToInt32(value));
        yield return new WaitForSeconds(1f);
    }

    /// <summary>
    /// The start value is the stored coinNumber minus the purchased amount, so the label begins
    /// tedad_coin below the stored total and ends at it.
    /// </summary>
    public void kharid_shop_coin_btn1(int tedad_coin)
    {
        StartCoroutine(animateCoinsText_new2_shop_btn1(OptionGen.itemOfOption_temp.Get<int>("coinNumber") - tedad_coin, tedad_coin));
    }
    /// <summary>
    /// Calls tolidCoin on one image, then after 1 s counts up in 65 steps of 0.1 s real time, about
    /// 6.5 s in all. For example, 1000 coins gives a part of about 15.38: the first step shows +15
    /// and the last shows +1000.
    /// </summary>
    public IEnumerator animateCoinsText_new2_shop_btn1(long coin, long value)
    {
        img_loc1_btn1_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
        float part = value / 65f;
        yield return new WaitForSeconds(1f);
        for (int i = 0; i < 65; i++)
        {
            int part1 = (int)((i + 1) * part);
            optionGen_in_btnHandler.txt_coin.text = (coin + part1).ToString();
            yield return new WaitForSecondsRealtime(0.1f);
        }
    }
    /// <summary>
    /// Same scheme as button 1, with two images and 70 steps.
    /// </summary>
    public void kharid_shop_coin_btn2(int tedad_coin)
    {
        StartCoroutine(animateCoinsText_new2_shop_btn2(OptionGen.itemOfOption_temp.Get<int>("coinNumber") - tedad_coin, tedad_coin));
    }
    public IEnumerator animateCoinsText_new2_shop_btn2(long coin, long value)
    {
        img_loc1_btn2_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
        img_loc2_btn2_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
        float part = value / 70f;
        yield return new WaitForSeconds(1f);
        for (int i = 0; i < 70; i++)
        {
            int part1 = (int)((i + 1) * part);
            optionGen_in_btnHandler.txt_coin.text = (coin + part1).ToString();
            yield return new WaitForSecondsRealtime(0.1f);
        }
    }
    /// <summary>
    /// Same scheme, with three images and 105 steps, about 10.5 s.
    /// </summary>
    public void kharid_shop_coin_btn3(int tedad_coin)
    {
        StartCoroutine(animateCoinsText_new2_shop_btn3(OptionGen.itemOfOption_temp.Get<int>("coinNumber") - tedad_coin, tedad_coin));
    }
    public IEnumerator animateCoinsText_new2_shop_btn3(long coin, long value)
    {
        img_loc1_btn3_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
        img_loc2_btn3_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
        img_loc3_btn3_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
        float part = value / 105f;
        yield return new WaitForSeconds(1f);
        for (int i = 0; i < 105; i++)
        {
            int part1 = (int)((i + 1) * part);
            optionGen_in_btnHandler.txt_coin.text = (coin + part1).ToString();
            yield return new WaitForSecondsRealtime(0.1f);
        }
    }
    /// <summary>
    /// Same scheme, with four images and 135 steps.
    /// </summary>
    public void kharid_shop_coin_btn4(int tedad_coin)
    {
        StartCoroutine(animateCoinsText_new2_shop_btn4(OptionGen.itemOfOption_temp.Get<int>("coinNumber") - tedad_coin, tedad_coin));
    }
    public IEnumerator animateCoinsText_new2_shop_btn4(long coin, long value)
    {
        img_loc1_btn4_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
        img_loc2_btn4_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
        img_loc3_btn4_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
        img_loc4_btn4_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
        float part = value / 135f;
        yield return new WaitForSeconds(1f);
        for (int i = 0; i < 135; i++)
        {
            int part1 = (int)((i + 1) * part);
            optionGen_in_btnHandler.txt_coin.text = (coin + part1).ToString();
            yield return new WaitForSecondsRealtime(0.1f);
        }
    }
    /// <summary>
    /// Same scheme, with five images and 155 steps.
    /// </summary>
    public void kharid_shop_coin_btn5(int tedad_coin)
    {
        StartCoroutine(animateCoinsText_new2_shop_btn5(OptionGen.itemOfOption_temp.Get<int>("coinNumber") - tedad_coin, tedad_coin));
    }
    public IEnumerator animateCoinsText_new2_shop_btn5(long coin, long value)
    {
        img_loc1_btn5_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
        img_loc2_btn5_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
        img_loc3_btn5_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
        img_loc4_btn5_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
        img_loc5_btn5_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
        float part = value / 155f;
        yield return new WaitForSeconds(1f);
        for (int i = 0; i < 155; i++)
        {
            int part1 = (int)((i + 1) * part);
            optionGen_in_btnHandler.txt_coin.text = (coin + part1).ToString();
            yield return new WaitForSecondsRealtime(0.1f);
        }
    }
    /// <summary>
    /// Same scheme, with six images and 190 steps, about 19 s. Because these waits are realtime, a
    /// pause does not stop the count.
    /// </summary>
    public void kharid_shop_coin_btn6(int tedad_coin)
    {
        StartCoroutine(animateCoinsText_new2_shop_btn6(OptionGen.itemOfOption_temp.Get<int>("coinNumber") - tedad_coin, tedad_coin));
    }
    public IEnumerator animateCoinsText_new2_shop_btn6(long coin, long value)
    {
        img_loc1_btn6_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
        img_loc2_btn6_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
        img_loc3_btn6_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
        img_loc4_btn6_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
        img_loc5_btn6_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
        img_loc6_btn6_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
        float part = value / 190f;
        yield return new WaitForSeconds(1f);
        for (int i = 0; i < 190; i++)
        {
            int part1 = (int)((i + 1) * part);
            optionGen_in_btnHandler.txt_coin.text = (coin + part1).ToString();
            yield return new WaitForSecondsRealtime(0.1f);
        }
    }
    /// <summary>
    /// Pack 1 uses one image and 65 steps, the same as button 1.
    /// </summary>
    public void kharid_shop_coin_pack1(int tedad_coin)
    {
        StartCoroutine(animateCoinsText_new2_shop_pack1(OptionGen.itemOfOption_temp.Get<int>("coinNumber") - tedad_coin, tedad_coin));
    }
    public IEnumerator animateCoinsText_new2_shop_pack1(long coin, long value)
    {
        img_loc1_pack1_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
        float part = value / 65f;
        yield return new WaitForSeconds(1f);
        for (int i = 0; i < 65; i++)
        {
            int part1 = (int)((i + 1) * part);
            optionGen_in_btnHandler.txt_coin.text = (coin + part1).ToString();
            yield return new WaitForSecondsRealtime(0.1f);
        }
    }
    /// <summary>
    /// Pack 2 uses two images and 70 steps, the same as button 2.
    /// </summary>
    public void kharid_shop_coin_pack2(int tedad_coin)
    {
        StartCoroutine(animateCoinsText_new2_shop_pack2(OptionGen.itemOfOption_temp.Get<int>("coinNumber") - tedad_coin, tedad_coin));
    }
    public IEnumerator animateCoinsText_new2_shop_pack2(long coin, long value)
    {
        img_loc1_pack2_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
        img_loc2_pack2_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
        float part = value / 70f;
        yield return new WaitForSeconds(1f);
        for (int i = 0; i < 70; i++)
        {
            int part1 = (int)((i + 1) * part);
            optionGen_in_btnHandler.txt_coin.text = (coin + part1).ToString();
            yield return new WaitForSecondsRealtime(0.1f);
        }
    }
    /// <summary>
    /// Uses the same start value as the other purchases: stored coinNumber minus tedad_coin.
    /// </summary>
    public void kharid_shop_coin_pack3(int tedad_coin)
    {
        StartCoroutine(animateCoinsText_new2_shop_pack3(OptionGen.itemOfOption_temp.Get<int>("coinNumber") - tedad_coin, tedad_coin));
    }
 
}
