/*
 * Sets up a new guest profile, handles startup and menu button clicks, and runs in-game purchases
 * for the handler class. The profile setup writes a fixed set of PlayerPrefs defaults, records the
 * chosen team in OptionGen.myTeam, logs an analytics step and starts the "marhalei_scene" load.
 * The purchase methods check a gem or coin price against the live balance in
 * OptionGen.itemOfOption_temp, then update that balance, the on-screen text, server state and
 * sometimes the reload flag niaz_be_reload. That flag is read later by show_main_form, so a
 * purchase changes the next main-menu visit. Almost every handler plays a click sound through the
 * same guarded pattern on ejaze_soundPlay and clip_number.
 */
using GameAnalyticsSDK;
using UnityEngine;
using UnityEngine.UI;

public partial class btn_Handeler : MonoBehaviour
{
    /// <summary>
    /// Builds a new local profile for the given team index and then leaves the team screen. Every
    /// value is written to PlayerPrefs, and most are stored as strings even when numeric, so
    /// readers must use GetString and parse them. The few keys written with SetInt must be read
    /// with GetInt, because a PlayerPrefs key written with one type is not found by the getter for
    /// another type. The whole set is written on each call, so calling it again overwrites an
    /// existing profile's counters, balances and item values with these defaults.
    /// </summary>
    public void saveTeam_and_defaultValueoptions_on_server(int team)
    {
        // The team index is kept as a string because kharid_bazikon_vizhe2 compares
        // OptionGen.myTeam against "0", "1" and "2". For example, team 1 becomes "1", which later
        // selects "BazikonP".
        OptionGen.myTeam = team.ToString();
        // Random.Range with int arguments excludes the upper bound, so the suffix is 10000 to
        // 999999 and the name always has five or six digits, for example "Guest48213". Nothing
        // here checks whether another player already has the name.
        string username = "Guest" + Random.Range(10000, 1000000);

        // The same generated name goes under two keys, so code reading either key sees the same
        // guest name.
        PlayerPrefs.SetString("username", username);
        PlayerPrefs.SetString("currUser25", username);
        
        // deviceUniqueIdentifier ties the stored profile to this device.
        PlayerPrefs.SetString("code_user", SystemInfo.deviceUniqueIdentifier);
        PlayerPrefs.SetString("Guest", "ha");
        PlayerPrefs.SetString("Guest2", "ha");
        PlayerPrefs.SetString("Guest3", "ha");
        PlayerPrefs.SetString("code_GRP", "....");
        PlayerPrefs.SetString("myAvator_current", (-1).ToString());
        // Numeric values are turned into strings with ToString before storage, matching the string
        // form used for nearly every key in this method.
        PlayerPrefs.SetString("arena_id", 2.ToString());


        // Reuses the string set just above instead of converting team again, so PlayerPrefs and
        // OptionGen.myTeam always hold the same text.
        PlayerPrefs.SetString("myTeam", OptionGen.myTeam);


        // The four numbered sandoogh slots and the two free slots all start from the same pair of
        // literal values, a start time of 100 and, for the numbered slots, a type of -1.
        PlayerPrefs.SetString("sandoogh1_startTime", 100.ToString());
        PlayerPrefs.SetString("sandoogh1_type", (-1).ToString());

        PlayerPrefs.SetString("sandoogh2_startTime", 100.ToString());
        PlayerPrefs.SetString("sandoogh2_type", (-1).ToString());

        PlayerPrefs.SetString("sandoogh3_startTime", 100.ToString());
        PlayerPrefs.SetString("sandoogh3_type", (-1).ToString());

        PlayerPrefs.SetString("sandoogh4_startTime", 100.ToString());
        PlayerPrefs.SetString("sandoogh4_type", (-1).ToString());

        PlayerPrefs.SetString("sandooghFree1_startTime", 100.ToString());
        PlayerPrefs.SetString("sandooghFree2_startTime", 100.ToString());


        // Lifetime counters start at zero as strings; any code that adds to them has to parse and
        // re-store them.
        PlayerPrefs.SetString("sumOf_Equal", 0.ToString());
        PlayerPrefs.SetString("sumOf_Goal", 0.ToString());
        PlayerPrefs.SetString("sumOf_Lost", 0.ToString());
        PlayerPrefs.SetString("sumOf_TedadeBazi", 0.ToString());
        PlayerPrefs.SetString("sumOf_Win", 0.ToString());

        // Item entries are seeded with fixed six-digit numbers that differ by group, and these
        // literals are the only source of the starting values. Several groups mix endings in 000
        // and 999, so copying a line into another group without checking its literal changes that
        // item's starting state.
        PlayerPrefs.SetString("bazikonDefault", 101999.ToString());
        PlayerPrefs.SetString("Ball_sade", 101999.ToString());
        PlayerPrefs.SetString("shodi_adi1", 101999.ToString());
        PlayerPrefs.SetString("shodi_adi2", 101999.ToString());
        PlayerPrefs.SetString("shodi_adi3", 101999.ToString());
        PlayerPrefs.SetString("shodi_adi4", 101999.ToString());
        PlayerPrefs.SetString("shodi_adi5", 101999.ToString());
        PlayerPrefs.SetString("shodi_adi6", 101999.ToString());
        PlayerPrefs.SetString("drible_sade", 101999.ToString());
        PlayerPrefs.SetString("shoot_sade", 101999.ToString());
        PlayerPrefs.SetString("shoaar1", 101000.ToString());
        PlayerPrefs.SetString("avator1", 101000.ToString());

        PlayerPrefs.SetString("bazikon1", 102000.ToString());
        PlayerPrefs.SetString("jump_poshtak", 102999.ToString());
        PlayerPrefs.SetString("shodi_cr7", 102000.ToString());
        PlayerPrefs.SetString("shoot_bargardoon", 102000.ToString());
        PlayerPrefs.SetString("Separ_sade1", 102000.ToString());
        PlayerPrefs.SetString("narenjak_doodza1", 102000.ToString());
        PlayerPrefs.SetString("Ball_atashi", 102999.ToString());
        PlayerPrefs.SetString("Ball_enfejar_ghoal_shodan", 102999.ToString());
        PlayerPrefs.SetString("roghan_dar_masir", 102000.ToString());
        PlayerPrefs.SetString("shoaar2", 102000.ToString());
        PlayerPrefs.SetString("avator2", 102000.ToString());
        PlayerPrefs.SetString("avator3", 102000.ToString());


        PlayerPrefs.SetString("bazikon2", 103000.ToString());
        PlayerPrefs.SetString("dirble_zeidani", 103999.ToString());
        PlayerPrefs.SetString("Separ_ghodrati1", 103000.ToString());
        PlayerPrefs.SetString("shodi_gun", 103000.ToString());
        PlayerPrefs.SetString("shoot_acrobat", 103000.ToString());
        PlayerPrefs.SetString("narenjak_enfejari1", 103000.ToString());
        PlayerPrefs.SetString("darvazeban_gij", 103000.ToString());
        PlayerPrefs.SetString("shoaar3", 103000.ToString());
        PlayerPrefs.SetString("avator4", 103000.ToString());
        PlayerPrefs.SetString("avator5", 103000.ToString());


        PlayerPrefs.SetString("bazikon3", 104000.ToString());
        PlayerPrefs.SetString("jadoogar1", 104000.ToString());
        PlayerPrefs.SetString("laser1", 104000.ToString());
        PlayerPrefs.SetString("shodi_gitar", 104001.ToString());
        PlayerPrefs.SetString("chizkhor_kardan_bazikon", 104000.ToString());
        PlayerPrefs.SetString("parandeye_shytoon", 104000.ToString());
        PlayerPrefs.SetString("shoaar4", 104000.ToString());
        PlayerPrefs.SetString("ghate_barghe_varzeshga", 104000.ToString());
        PlayerPrefs.SetString("avator6", 104000.ToString());
        PlayerPrefs.SetString("avator7", 104000.ToString());
        PlayerPrefs.SetString("avator8", 104000.ToString());


        PlayerPrefs.SetString("shodi_tratcor", 105000.ToString());
        PlayerPrefs.SetString("shodi_f14", 105000.ToString());
        PlayerPrefs.SetString("jadoogar2", 105000.ToString());
        PlayerPrefs.SetString("darvazeban_hang", 105000.ToString());
        PlayerPrefs.SetString("zarib_zed_separ2", 105000.ToString());
        PlayerPrefs.SetString("zaribe_coin", 105000.ToString());
        PlayerPrefs.SetString("zaribe_cup", 105000.ToString());
        PlayerPrefs.SetString("shoaar5", 105000.ToString());
        PlayerPrefs.SetString("avator9", 105000.ToString());
        PlayerPrefs.SetString("avator10", 105000.ToString());
        PlayerPrefs.SetString("avator11", 105000.ToString());


        // These keys are seeded with four-digit values instead of the six-digit pattern above.
        // kharid_bazikon_vizhe and kharid_bazikon_vizhe2 later add 100 or 999 to the girl and
        // Ostoreh entries in the live option data.
        PlayerPrefs.SetString("bazikon4", 7000.ToString());

        PlayerPrefs.SetString("bazikonGirl1", 6000.ToString());
        PlayerPrefs.SetString("bazikonGirl2", 6000.ToString());

        // bazikonOstoreh1 is written for every team except index 2. For team 2 this method never
        // writes the key, so any value from an earlier profile stays, and a fresh install has
        // none.
        if (team != 2)
        {
            PlayerPrefs.SetString("bazikonOstoreh1", 7000.ToString());
        }


        PlayerPrefs.SetString("tajrobeLevel", 1.ToString());
        // These counters are the only keys here written with SetInt, so they must be read back
        // with GetInt.
        PlayerPrefs.SetInt("akharinMarhale", 0);
        PlayerPrefs.SetInt("SandughSetare_Number", 0);
        PlayerPrefs.SetInt("numberEftekhar", 0);
        PlayerPrefs.SetInt("number_fasl_dastan", 0);
        PlayerPrefs.SetInt("goalzadeKarbar", 0);

        // The starting coin balance is the invite reward field plus a base of 150; for example, a
        // reward of 0 stores "150" and a reward of 200 stores "350". The gem balance below adds a
        // base of 5 to gem_jayze_davat_new in the same way.
        PlayerPrefs.SetString("coinNumber", (coin_jayze_davat_new + 150).ToString());
        PlayerPrefs.SetString("currentValueTajrobe", 1.ToString());
        PlayerPrefs.SetString("cupNmber", 0.ToString());
        PlayerPrefs.SetString("cupNmber_hafte", 0.ToString());
        PlayerPrefs.SetString("gemNumber", (gem_jayze_davat_new + 5).ToString());

        // Hides the team picker that select_team_bazi_offline opened before the scene load begins.
        Panel_Select_Team.SetActive(false);

        // GameAnalytics treats the colon-separated name as a hierarchy of design event ids, so
        // renaming any part splits this step from earlier data.
        GameAnalytics.NewDesignEvent("tutorial:step2_selectTeam");

        // The loading bar object runs the coroutine, so the load keeps going on that object rather
        // than on this handler.
        LoadingBarScript_in_btn_Handeler.StartCoroutine(
            LoadingBarScript_in_btn_Handeler.LoadNewScene("marhalei_scene"));

        // This flag is written after the load coroutine has been started but within the same call,
        // so it is stored before the method returns.
        PlayerPrefs.SetString("tamrini_done", "true");
    }

    /// <summary>
    /// Only plays click sound 1. The ejaze_soundPlay flag is cleared before the coroutine starts,
    /// so further clicks do nothing until the flag is set true again.
    /// </summary>
    public void on_btnClick_sabtename_startup_pnel()
    {
        if (ejaze_soundPlay == true)
        {
            clip_number = 1;
            ejaze_soundPlay = false;
            // StartCoroutine with a string finds the IEnumerator method by name on this
            // MonoBehaviour, so renaming sound_play breaks every such call without a compile
            // error. clip_number must be set before this call for the coroutine to see the chosen
            // clip.
            StartCoroutine("sound_play");
        }
    }


    /// <summary>
    /// Same behaviour as the sign-up button handler above: it plays clip 1 if sound is allowed and
    /// does nothing else.
    /// </summary>
    public void on_btnClick_Login_startup_pnel()
    {
        if (ejaze_soundPlay == true)
        {
            clip_number = 1;
            ejaze_soundPlay = false;
            StartCoroutine("sound_play");
        }
    }

    /// <summary>
    /// Swaps the main menu for the game panel; no sound and no other state change.
    /// </summary>
    public void on_btnClick_game_pnel()
    {
        Panel_Main_menu.SetActive(false);
        Panel_Game.SetActive(true);
    }


    /// <summary>
    /// Returns to the main menu, but if a purchase set niaz_be_reload it reloads the game scene
    /// instead of showing panels. The flag is cleared first, so only the first visit after a
    /// purchase triggers the reload.
    /// </summary>
    public void show_main_form()
    {
        if (niaz_be_reload)
        {
            niaz_be_reload = false;
            // The panels in the else branch are not touched on this path; the reload coroutine is
            // started by name, so that method must exist on this class.
            StartCoroutine("reload_scene_game");
        }
        else
        {
            Panel_invite.SetActive(false);
            Panel_coin_gem_onTop.SetActive(true);
            main_form.SetActive(true);
            Panel_Select_Team.SetActive(false);
        }

        // Sound 2 plays on both the reload path and the panel path, because this check sits
        // outside the if/else.
        if (ejaze_soundPlay == true)
        {
            clip_number = 2;
            ejaze_soundPlay = false;
            StartCoroutine("sound_play");
        }
    }

    /// <summary>
    /// Enters offline play. It marks offline mode on the shared handler, hides the coach help, the
    /// network check, the main menu and the server loading panel, and opens the team picker.
    /// saveTeam_and_defaultValueoptions_on_server hides that picker again once a team is chosen.
    /// </summary>
    public void select_team_bazi_offline()
    {
        total_in_btnHandler.ejaze_bazi_offline = true;
        morabi_in_btnHandler.Panel_help_morabi.SetActive(false);
        Panel_Select_Team.SetActive(true);
        total_in_btnHandler.panel_check_net.SetActive(false);
        Panel_Main_menu.SetActive(false);
        panel_load_data_from_server.SetActive(false);
        
        
        if (ejaze_soundPlay == true)
        {
            clip_number = 1;
            ejaze_soundPlay = false;
            StartCoroutine("sound_play");
        }
    }


    /// <summary>
    /// Exchanges gems for coins using three fixed packs: 80 gems for 1000 coins, 500 for 10000, and
    /// 4500 for 100000. Any other argument matches no branch and the method does nothing. For
    /// example, with 600 gems, calling it with 500 leaves 100 gems and adds 10000 coins. Balances
    /// are read and written through OptionGen.itemOfOption_temp, and each successful branch calls
    /// update_options_on_server.
    /// </summary>
    public void kharid_coin(int gem)
    {
        if (gem == 80)
        {
            // The check uses >=, so an exact balance of 80 gems is enough and leaves 0.
            if (OptionGen.itemOfOption_temp.Get<int>("gemNumber") >= gem)
            {
                OptionGen.itemOfOption_temp["gemNumber"] =
                    OptionGen.itemOfOption_temp.Get<int>("gemNumber") - gem;
                // The coin animation gets the balance from before the 1000 is added, plus the
                // increment, so it has to be started before the coin entry is updated below.
                StartCoroutine(animateCoinsText(OptionGen.itemOfOption_temp.Get<int>("coinNumber"), 1000));
                OptionGen.itemOfOption_temp["coinNumber"] = OptionGen.itemOfOption_temp.Get<int>("coinNumber") +
                                                            1000;
                // After the server update only the gem text is refreshed in this branch; the coin
                // count on screen is left to animateCoinsText.
                optionGen_in_btnHandler.update_options_on_server();
                optionGen_in_btnHandler.txt_gem.text =
                    OptionGen.itemOfOption_temp.Get<int>("gemNumber").ToString();
                if (ejaze_soundPlay == true)
                {
                    clip_number = 0;
                    ejaze_soundPlay = false;
                    StartCoroutine("sound_play");
                }
            }
            else
            {
                // On a shortfall the not-enough-gems panel opens and the coach help for buying
                // coins and gems is triggered; no balance changes.
                Panel_almas_kafi_nist.SetActive(true);
                total_in_btnHandler.help_kharid_seke_va_almas_morabi();
            }
        }
        else if (gem == 500)
        {
            if (OptionGen.itemOfOption_temp.Get<int>("gemNumber") >= 500)
            {
                // The animation starts from the old coin value, before the add and the gem
                // deduction below.
                StartCoroutine(animateCoinsText(OptionGen.itemOfOption_temp.Get<int>("coinNumber"), 10000));

                OptionGen.itemOfOption_temp["coinNumber"] = OptionGen.itemOfOption_temp.Get<int>("coinNumber") +
                                                            10000;
                OptionGen.itemOfOption_temp["gemNumber"] =
                    OptionGen.itemOfOption_temp.Get<int>("gemNumber") - 500;

                // Both coin and gem texts are set straight from the updated option data after the
                // server update.
                optionGen_in_btnHandler.update_options_on_server();
                optionGen_in_btnHandler.txt_coin.text =
                    OptionGen.itemOfOption_temp.Get<int>("coinNumber").ToString();
                optionGen_in_btnHandler.txt_gem.text =
                    OptionGen.itemOfOption_temp.Get<int>("gemNumber").ToString();

                if (ejaze_soundPlay == true)
                {
                    clip_number = 0;
                    ejaze_soundPlay = false;
                    StartCoroutine("sound_play");
                }
            }
            else
            {
                Panel_almas_kafi_nist.SetActive(true);
                total_in_btnHandler.help_kharid_seke_va_almas_morabi();
            }
        }
        else if (gem == 4500)
        {
            if (OptionGen.itemOfOption_temp.Get<int>("gemNumber") >= 4500)
            {
                // Same order as the 500 pack: animate from the old value, then add 100000 coins
                // and remove 4500 gems.
                StartCoroutine(animateCoinsText(OptionGen.itemOfOption_temp.Get<int>("coinNumber"), 100000));
                OptionGen.itemOfOption_temp["coinNumber"] = OptionGen.itemOfOption_temp.Get<int>("coinNumber") +
                                                            100000;
                OptionGen.itemOfOption_temp["gemNumber"] =
                    OptionGen.itemOfOption_temp.Get<int>("gemNumber") - 4500;

                optionGen_in_btnHandler.update_options_on_server();
                optionGen_in_btnHandler.txt_coin.text =
                    OptionGen.itemOfOption_temp.Get<int>("coinNumber").ToString();
                optionGen_in_btnHandler.txt_gem.text =
                    OptionGen.itemOfOption_temp.Get<int>("gemNumber").ToString();

                if (ejaze_soundPlay == true)
                {
                    clip_number = 0;
                    ejaze_soundPlay = false;
                    StartCoroutine("sound_play");
                }
            }
            else
            {
                // Same shortfall handling as the other packs, with the full 4500-gem price
                // compared.
                Panel_almas_kafi_nist.SetActive(true);
                total_in_btnHandler.help_kharid_seke_va_almas_morabi();
            }
        }
    }


    /// <summary>
    /// Buys one of three special players with gems: 370 adds 100 to bazikonGirl1, 750 adds 100 to
    /// bazikonGirl2, and 1100 adds 100 to bazikonOstoreh1. Other arguments do nothing. A successful
    /// purchase sets niaz_be_reload, so the next show_main_form reloads the game scene instead of
    /// only showing the menu.
    /// </summary>
    public void kharid_bazikon_vizhe(int gem)
    {
        if (gem == 370)
        {
            if (OptionGen.itemOfOption_temp.Get<int>("gemNumber") >= 370)
            {
                // The item entry grows by 100 on each purchase, and nothing here stops a repeat;
                // buying twice adds 200.
                OptionGen.itemOfOption_temp["bazikonGirl1"] =
                    (OptionGen.itemOfOption_temp.Get<int>("bazikonGirl1") + 100);
                OptionGen.itemOfOption_temp["gemNumber"] = (OptionGen.itemOfOption_temp.Get<int>("gemNumber") - 370);
                // The server update follows both dictionary changes, so it sends the new item
                // value and the lowered gem count together.
                optionGen_in_btnHandler.update_options_on_server();
                optionGen_in_btnHandler.txt_gem.text =
                    OptionGen.itemOfOption_temp.Get<int>("gemNumber").ToString();
                // Set only on success; the shortfall branch leaves the reload flag as it was.
                niaz_be_reload = true;
                if (ejaze_soundPlay == true)
                {
                    clip_number = 0;
                    ejaze_soundPlay = false;
                    StartCoroutine("sound_play");
                }
            }
            else
            {
                Panel_almas_kafi_nist.SetActive(true);
                total_in_btnHandler.help_kharid_seke_va_almas_morabi();
            }
        }
        else if (gem == 750)
        {
            // Same flow as the 370 branch, applied to bazikonGirl2 at 750 gems.
            if (OptionGen.itemOfOption_temp.Get<int>("gemNumber") >= 750)
            {
                OptionGen.itemOfOption_temp["bazikonGirl2"] =
                    (OptionGen.itemOfOption_temp.Get<int>("bazikonGirl2") + 100);
                OptionGen.itemOfOption_temp["gemNumber"] = (OptionGen.itemOfOption_temp.Get<int>("gemNumber") - 750);
                optionGen_in_btnHandler.update_options_on_server();
                optionGen_in_btnHandler.txt_gem.text =
                    OptionGen.itemOfOption_temp.Get<int>("gemNumber").ToString();
                niaz_be_reload = true;
                if (ejaze_soundPlay == true)
                {
                    clip_number = 0;
                    ejaze_soundPlay = false;
                    StartCoroutine("sound_play");
                }
            }
            else
            {
                Panel_almas_kafi_nist.SetActive(true);
                total_in_btnHandler.help_kharid_seke_va_almas_morabi();
            }
        }
        else if (gem == 1100)
        {
            // Same flow applied to bazikonOstoreh1. saveTeam_and_defaultValueoptions_on_server
            // does not write this key for team 2.
            if (OptionGen.itemOfOption_temp.Get<int>("gemNumber") >= 1100)
            {
                OptionGen.itemOfOption_temp["bazikonOstoreh1"] =
                    (OptionGen.itemOfOption_temp.Get<int>("bazikonOstoreh1") + 100);
                OptionGen.itemOfOption_temp["gemNumber"] =
                    (OptionGen.itemOfOption_temp.Get<int>("gemNumber") - 1100);
                optionGen_in_btnHandler.update_options_on_server();
                optionGen_in_btnHandler.txt_gem.text =
                    OptionGen.itemOfOption_temp.Get<int>("gemNumber").ToString();
                niaz_be_reload = true;
                if (ejaze_soundPlay == true)
                {
                    clip_number = 0;
                    ejaze_soundPlay = false;
                    StartCoroutine("sound_play");
                }
            }
            else
            {
                Panel_almas_kafi_nist.SetActive(true);
                total_in_btnHandler.help_kharid_seke_va_almas_morabi();
            }
        }
    }


    /// <summary>
    /// Buys a player with coins. Six fixed prices map to keys: 1500 to bazikon1, 2500 to bazikon2,
    /// 3900 to bazikon3, 5200 to bazikonGirl1, 7300 to bazikonGirl2 and 23000 to bazikonOstoreh1.
    /// Each success adds 999 to that entry, deducts the coins, unlocks the rival button, saves
    /// through the coroutine update_options_on_server_and_Read, posts the purchase with the team
    /// name, and marks the user for update in PlayerPrefs. Any other price does nothing.
    /// </summary>
    public void kharid_bazikon_vizhe2(int coin_for_kharid)
    {
        // The active scene is read once up front and used only to choose the shortfall panel in
        // each branch.
        UnityEngine.SceneManagement.Scene currScene = UnityEngine.SceneManagement.SceneManager.GetActiveScene();

        // Maps the stored team string to the name posted with the purchase: "0" gives "BazikonE",
        // "1" "BazikonP", "2" "BazikonT", and any other value keeps "default". It is worked out
        // even when the price matches no branch and the value goes unused.
        string teamNNAme = "default";
        if (OptionGen.myTeam == "0")
        {
            teamNNAme = "BazikonE";
        }
        else if (OptionGen.myTeam == "1")
        {
            teamNNAme = "BazikonP";
        }
        else if (OptionGen.myTeam == "2")
        {
            teamNNAme = "BazikonT";
        }


        if (coin_for_kharid == 1500)
        {
            // Compares against the argument, which here equals 1500, so an exact balance of 1500
            // coins succeeds and leaves 0.
            if (OptionGen.itemOfOption_temp.Get<int>("coinNumber") >= coin_for_kharid)
            {
                // Adds 999, not the 100 used by the gem purchases, so the two purchase paths move
                // an entry by different amounts.
                OptionGen.itemOfOption_temp["bazikon1"] =
                    (OptionGen.itemOfOption_temp.Get<int>("bazikon1") + 999);
                OptionGen.itemOfOption_temp["coinNumber"] =
                    (OptionGen.itemOfOption_temp.Get<int>("coinNumber") - coin_for_kharid);

                // Only the coin text is refreshed, since gems do not change on this path.
                optionGen_in_btnHandler.txt_coin.text =
                    OptionGen.itemOfOption_temp.Get<int>("coinNumber").ToString();

                // Re-enables the rival button and gives it the blue sprite; img_btn_blue must be
                // assigned for the button to look active.
                total_in_btnHandler.btn_raghib_shansi.interactable = true;
                total_in_btnHandler.btn_raghib_shansi.GetComponent<Image>().sprite = img_btn_blue;

                total_in_btnHandler.lock_button.gameObject.SetActive(false);

                // Saving runs as a named coroutine rather than the direct update_options_on_server
                // call used by the gem purchases.
                StartCoroutine("update_options_on_server_and_Read");

                // The item key passed must match the key updated above, so a new price branch
                // needs both kept in step.
                group_mgr_in_btnHan.start_Post_KharidEverything(teamNNAme, "bazikon1");

                //sound
                if (ejaze_soundPlay == true)
                {
                    clip_number = 0;
                    ejaze_soundPlay = false;
                    StartCoroutine("sound_play");
                }

                // Stored as the string "yes" in PlayerPrefs, so it survives a restart.
                PlayerPrefs.SetString("niaz_be_updateUser", "yes");
            }
            else
            {
                // Build index 2 sends the player to the floating coin shop and records which panel
                // to return to in str_panel_faAl_ghabli; every other scene only opens the
                // not-enough-coins panel.
                if (currScene.buildIndex == 2)
                {
                    str_panel_faAl_ghabli = "kharid_option_ba_seke2";
                    show_panel_shop_coin_shenavar();
                }
                else
                {
                    Panel_coin_kafi_nist.SetActive(true);
                }
            }
        }
        else if (coin_for_kharid == 2500)
        {
            // Same flow as the 1500 branch for bazikon2; only the price and the key differ.
            if (OptionGen.itemOfOption_temp.Get<int>("coinNumber") >= coin_for_kharid)
            {
                OptionGen.itemOfOption_temp["bazikon2"] =
                    (OptionGen.itemOfOption_temp.Get<int>("bazikon2") + 999);
                OptionGen.itemOfOption_temp["coinNumber"] =
                    (OptionGen.itemOfOption_temp.Get<int>("coinNumber") - coin_for_kharid);

                optionGen_in_btnHandler.txt_coin.text =
                    OptionGen.itemOfOption_temp.Get<int>("coinNumber").ToString();

                total_in_btnHandler.btn_raghib_shansi.interactable = true;
                total_in_btnHandler.btn_raghib_shansi.GetComponent<Image>().sprite = img_btn_blue;

                total_in_btnHandler.lock_button.gameObject.SetActive(false);

                StartCoroutine("update_options_on_server_and_Read");

                group_mgr_in_btnHan.start_Post_KharidEverything(teamNNAme, "bazikon2");

                //sound
                if (ejaze_soundPlay == true)
                {
                    clip_number = 0;
                    ejaze_soundPlay = false;
                    StartCoroutine("sound_play");
                }

                PlayerPrefs.SetString("niaz_be_updateUser", "yes");
            }
            else
            {
                if (currScene.buildIndex == 2)
                {
                    str_panel_faAl_ghabli = "kharid_option_ba_seke2";
                    show_panel_shop_coin_shenavar();
                }
                else
                {
                    Panel_coin_kafi_nist.SetActive(true);
                }
            }
        }
        else if (coin_for_kharid == 3900)
        {
            // Same flow for bazikon3 at 3900 coins.
            if (OptionGen.itemOfOption_temp.Get<int>("coinNumber") >= coin_for_kharid)
            {
                OptionGen.itemOfOption_temp["bazikon3"] =
                    (OptionGen.itemOfOption_temp.Get<int>("bazikon3") + 999);
                OptionGen.itemOfOption_temp["coinNumber"] =
                    (OptionGen.itemOfOption_temp.Get<int>("coinNumber") - coin_for_kharid);

                optionGen_in_btnHandler.txt_coin.text =
                    OptionGen.itemOfOption_temp.Get<int>("coinNumber").ToString();

                total_in_btnHandler.btn_raghib_shansi.interactable = true;
                total_in_btnHandler.btn_raghib_shansi.GetComponent<Image>().sprite = img_btn_blue;

                total_in_btnHandler.lock_button.gameObject.SetActive(false);

                StartCoroutine("update_options_on_server_and_Read");

                group_mgr_in_btnHan.start_Post_KharidEverything(teamNNAme, "bazikon3");

                //sound
                if (ejaze_soundPlay == true)
                {
                    clip_number = 0;
                    ejaze_soundPlay = false;
                    StartCoroutine("sound_play");
                }

                PlayerPrefs.SetString("niaz_be_updateUser", "yes");
            }
            else
            {
                if (currScene.buildIndex == 2)
                {
                    str_panel_faAl_ghabli = "kharid_option_ba_seke2";
                    show_panel_shop_coin_shenavar();
                }
                else
                {
                    Panel_coin_kafi_nist.SetActive(true);
                }
            }
        }
        else if (coin_for_kharid == 5200)
        {
            // Same flow, with bazikonGirl1 receiving 999 and the team name posted with that key.
            if (OptionGen.itemOfOption_temp.Get<int>("coinNumber") >= coin_for_kharid)
            {
                OptionGen.itemOfOption_temp["bazikonGirl1"] =
                    (OptionGen.itemOfOption_temp.Get<int>("bazikonGirl1") + 999);
                OptionGen.itemOfOption_temp["coinNumber"] =
                    (OptionGen.itemOfOption_temp.Get<int>("coinNumber") - coin_for_kharid);

                optionGen_in_btnHandler.txt_coin.text =
                    OptionGen.itemOfOption_temp.Get<int>("coinNumber").ToString();

                total_in_btnHandler.btn_raghib_shansi.interactable = true;
                total_in_btnHandler.btn_raghib_shansi.GetComponent<Image>().sprite = img_btn_blue;

                total_in_btnHandler.lock_button.gameObject.SetActive(false);

                StartCoroutine("update_options_on_server_and_Read");

                group_mgr_in_btnHan.start_Post_KharidEverything(teamNNAme, "bazikonGirl1");

                //sound
                if (ejaze_soundPlay == true)
                {
                    clip_number = 0;
                    ejaze_soundPlay = false;
                    StartCoroutine("sound_play");
                }

                PlayerPrefs.SetString("niaz_be_updateUser", "yes");
            }
            else
            {
                if (currScene.buildIndex == 2)
                {
                    str_panel_faAl_ghabli = "kharid_option_ba_seke2";
                    show_panel_shop_coin_shenavar();
                }
                else
                {
                    Panel_coin_kafi_nist.SetActive(true);
                }
            }
        }
        else if (coin_for_kharid == 7300)
        {
            // Same flow for bazikonGirl2 at 7300 coins.
            if (OptionGen.itemOfOption_temp.Get<int>("coinNumber") >= coin_for_kharid)
            {
                OptionGen.itemOfOption_temp["bazikonGirl2"] =
                    (OptionGen.itemOfOption_temp.Get<int>("bazikonGirl2") + 999);
                OptionGen.itemOfOption_temp["coinNumber"] =
                    (OptionGen.itemOfOption_temp.Get<int>("coinNumber") - coin_for_kharid);

                optionGen_in_btnHandler.txt_coin.text =
                    OptionGen.itemOfOption_temp.Get<int>("coinNumber").ToString();

                total_in_btnHandler.btn_raghib_shansi.interactable = true;
                total_in_btnHandler.btn_raghib_shansi.GetComponent<Image>().sprite = img_btn_blue;

                total_in_btnHandler.lock_button.gameObject.SetActive(false);

                StartCoroutine("update_options_on_server_and_Read");

                group_mgr_in_btnHan.start_Post_KharidEverything(teamNNAme, "bazikonGirl2");

                //sound
                if (ejaze_soundPlay == true)
                {
                    clip_number = 0;
                    ejaze_soundPlay = false;
                    StartCoroutine("sound_play");
                }

                PlayerPrefs.SetString("niaz_be_updateUser", "yes");
            }
            else
            {
                if (currScene.buildIndex == 2)
                {
                    str_panel_faAl_ghabli = "kharid_option_ba_seke2";
                    show_panel_shop_coin_shenavar();
                }
                else
                {
                    Panel_coin_kafi_nist.SetActive(true);
                }
            }
        }
        else if (coin_for_kharid == 23000)
        {
            // The highest price, 23000 coins, maps to bazikonOstoreh1; the rest matches the other
            // branches.
            if (OptionGen.itemOfOption_temp.Get<int>("coinNumber") >= coin_for_kharid)
            {
                OptionGen.itemOfOption_temp["bazikonOstoreh1"] =
                    (OptionGen.itemOfOption_temp.Get<int>("bazikonOstoreh1") + 999);
                OptionGen.itemOfOption_temp["coinNumber"] =
                    (OptionGen.itemOfOption_temp.Get<int>("coinNumber") - coin_for_kharid);

                optionGen_in_btnHandler.txt_coin.text =
                    OptionGen.itemOfOption_temp.Get<int>("coinNumber").ToString();

                total_in_btnHandler.btn_raghib_shansi.interactable = true;
                total_in_btnHandler.btn_raghib_shansi.GetComponent<Image>().sprite = img_btn_blue;

                total_in_btnHandler.lock_button.gameObject.SetActive(false);

                StartCoroutine("update_options_on_server_and_Read");

                group_mgr_in_btnHan.start_Post_KharidEverything(teamNNAme, "bazikonOstoreh1");

                //sound
                if (ejaze_soundPlay == true)
                {
                    clip_number = 0;
                    ejaze_soundPlay = false;
                    StartCoroutine("sound_play");
                }

                PlayerPrefs.SetString("niaz_be_updateUser", "yes");
            }
            else
            {
                if (currScene.buildIndex == 2)
                {
                    str_panel_faAl_ghabli = "kharid_option_ba_seke2";
                    show_panel_shop_coin_shenavar();
                }
                else
                {
                    Panel_coin_kafi_nist.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// Buys extra time in the penalty mode for any gem amount passed, with no fixed price list. For
    /// example, with 50 gems and an argument of 20, the level gets its extra time and the balance
    /// drops to 30.
    /// </summary>
    public void kharid_zaman_ezafe_penalty(int gem)
    {
        if (OptionGen.itemOfOption_temp.Get<int>("gemNumber") >= gem)
        {
            // The extra time is granted before the gem deduction and server update, inside the
            // same successful branch.
            Main_Penalty_in_in_btnHandler.extraTime_level();
            OptionGen.itemOfOption_temp["gemNumber"] = (OptionGen.itemOfOption_temp.Get<int>("gemNumber") - gem);
            optionGen_in_btnHandler.update_options_on_server();
            optionGen_in_btnHandler.txt_gem.text =
                OptionGen.itemOfOption_temp.Get<int>("gemNumber").ToString();
            if (ejaze_soundPlay == true)
            {
                clip_number = 0;
                ejaze_soundPlay = false;
                StartCoroutine("sound_play");
            }
        }
        else
        {
            // On a shortfall only the coach help is triggered; unlike the other gem purchases, no
            // not-enough-gems panel is opened here.
            total_in_btnHandler.help_kharid_seke_va_almas_morabi();

        }
    }
}
