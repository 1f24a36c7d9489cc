/*
 * Handles spending and granting of the coin balance stored under "coinNumber" in
 * OptionGen.itemOfOption_temp, and claiming of inbox hearts kept in PlayerPrefs. Each purchase
 * method compares the balance with a price. When there is enough, it deducts the price, refreshes
 * the coin label, starts a server sync, plays a sound when allowed and sets the
 * "niaz_be_updateUser" flag. Several purchase methods, on a shortfall, hide their own panel, store
 * its name in str_panel_faAl_ghabli and open the coin shop; onClick_btn_exit_panel_shop reads that
 * name to reopen the same panel. The last two methods fill shop price labels by scaling base
 * prices with darsad_takhfif_1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public partial class btn_Handeler : MonoBehaviour
{
    /// <summary>
    /// Buys three more uses of the option on the card chosen during play. The price comes from the
    /// first switch. With enough coins, the method credits the option, charges the price, updates
    /// counters and clears the purchase pause. Otherwise it closes the purchase panel and opens the
    /// coin shop, tagged so that closing the shop brings the purchase panel back.
    /// </summary>
    public void kharid_option_ba_seke2_in_gamePlay()
    {
        // Every branch of the switch below assigns a new value, so this starting value never
        // reaches the coin check.
        int darsad_takhfif = 50;
        // Card numbers start at 1, so one is subtracted to index Option_latin_Name_arr. The name
        // read here is also the key of that option's stored count in itemOfOption_temp.
        string option_name_latin = optionGen_in_btnHandler.Option_latin_Name_arr[total_in_btnHandler.number_card_temp - 1];
        switch (option_name_latin)
        {
            case "Separ_sade1":
                // The price is the base cost times darsad_takhfif_1, truncated by the int cast.
                // For example, 150 × 0.75 = 112.5, which gives 112.
                darsad_takhfif = (int)(coin_for_kharid_Separ_sade1 * optionGen_in_btnHandler.darsad_takhfif_1);
                break;
            case "Separ_ghodrati1":
                darsad_takhfif = (int)(coin_for_kharid_Separ_ghodrati1 * optionGen_in_btnHandler.darsad_takhfif_1);
                break;
            case "darvazeban_hang":
                darsad_takhfif = (int)(coin_for_kharid_darvazeban_hang * optionGen_in_btnHandler.darsad_takhfif_1);
                break;
            default:
                // Any option name other than the three above costs a flat 80 coins, with no
                // scaling applied.
                darsad_takhfif = 80;
                break;
        }
        // This is the number of uses added per purchase. It goes into both the stored option value
        // and options_value_masraf, so the two stay in step.
        int add_number = 3;
        // An equal balance is enough; it leaves the player with exactly 0.
        if (OptionGen.itemOfOption_temp.Get<int>("coinNumber")  >= darsad_takhfif)
        {
            option_name_latin = optionGen_in_btnHandler.Option_latin_Name_arr[total_in_btnHandler.number_card_temp - 1];
            long number = OptionGen.itemOfOption_temp.Get<int>(option_name_latin);
            // The stored value rises by add_number plus add_number × 1,000,000, which is 3,000,003
            // per purchase. For example, a stored 5 becomes 3,000,008. The value is read as int
            // and written back as long.
            number = number + add_number + (add_number * 1000000);
            OptionGen.itemOfOption_temp[option_name_latin] = number;

            // The coins are charged after the option is credited, and the label is refreshed from
            // the stored balance rather than from a local value.
            OptionGen.itemOfOption_temp["coinNumber"]  = OptionGen.itemOfOption_temp.Get<int>("coinNumber") - darsad_takhfif;
            optionGen_in_btnHandler.txt_coin.text = OptionGen.itemOfOption_temp.Get<int>("coinNumber").ToString();

            // The coroutine is started by name, so a coroutine method with that name must exist on
            // this component. It runs over later frames, and this method carries on without
            // waiting for it.
            StartCoroutine("update_options_on_server_and_Read_bedoon_rangarang");

            total_in_btnHandler.Panel_kharid_option_in_gamePlay_off.SetActive(false);
            // The in-match counter for this card gets the same three uses that were just added to
            // the stored value.
            optionGen_in_btnHandler.options_value_masraf[total_in_btnHandler.number_card_temp - 1] = optionGen_in_btnHandler.options_value_masraf[total_in_btnHandler.number_card_temp - 1] + add_number;

            // The option just bought is applied at once to the current card in either branch.
            if (option_name_latin != "darvazeban_hang")
                total_in_btnHandler.use_hamlei_option(total_in_btnHandler.number_card_temp);
            else
                total_in_btnHandler.use_hamlei_option(total_in_btnHandler.number_card_temp);

            // stop_timeMarhale is cleared only in the halate_zarbeAzad state. vaghfe_kharid is
            // cleared after every successful purchase.
            if (total_in_btnHandler.halate_zarbeAzad)
            {
                total_in_btnHandler.stop_timeMarhale = false;
            }
            total_in_btnHandler.vaghfe_kharid = false;

            // Hides the plus marker for the three options that have one; any other name leaves the
            // markers as they are.
            switch (option_name_latin)
            {
                case "Separ_sade1":
                    total_in_btnHandler.img_plus_Separ_sade_marhaleii.gameObject.SetActive(false);
                    break;
                case "Separ_ghodrati1":
                    total_in_btnHandler.img_plus_Separ_ghodrati_marhaleii.gameObject.SetActive(false);
                    break;
                case "darvazeban_hang":
                    total_in_btnHandler.img_plus_darvazeban_hang_marhaleii.gameObject.SetActive(false);
                    break;
            }
            // ejaze_soundPlay gates the clip. Clearing it before starting "sound_play" stops
            // further calls from starting another playback until the flag is true again.
            if (ejaze_soundPlay)
            {
                clip_number = 0;
                ejaze_soundPlay = false;
                StartCoroutine("sound_play");
            }
            // Every successful coin change in this file writes this same PlayerPrefs value.
            PlayerPrefs.SetString("niaz_be_updateUser", "yes");
        }
        else
        {
            // The panel is hidden and its name recorded before the shop opens. The recorded name
            // must match the string that onClick_btn_exit_panel_shop tests.
            total_in_btnHandler.Panel_kharid_option_in_gamePlay_off.SetActive(false);
            str_panel_faAl_ghabli = "kharid_option_ba_seke2_in_gamePlay";
            show_panel_shop_coin_shenavar();
            return;
        }
    }
    /// <summary>
    /// Waits two seconds of scaled time, then applies the option for number_card_temp as it is when
    /// the wait ends, not when the coroutine started.
    /// </summary>
    IEnumerator delay_use_hamlei_option()
    {
        yield return new WaitForSeconds(2f);
        total_in_btnHandler.use_hamlei_option(total_in_btnHandler.number_card_temp);
    }


    /// <summary>
    /// Charges coin_for_CreateGRP. There is no else branch, so with too few coins nothing changes
    /// and no shop opens.
    /// </summary>
    public void pardakht_createGRP()
    {
        if (OptionGen.itemOfOption_temp.Get<int>("coinNumber")  >= coin_for_CreateGRP)
        {
            OptionGen.itemOfOption_temp["coinNumber"]  = OptionGen.itemOfOption_temp.Get<int>("coinNumber") - (coin_for_CreateGRP);
            optionGen_in_btnHandler.txt_coin.text = OptionGen.itemOfOption_temp.Get<int>("coinNumber").ToString();
            // Unlike the gameplay purchase, this method syncs through
            // optionGen_in_btnHandler.update_options_on_server directly.
            optionGen_in_btnHandler.update_options_on_server();
            if (ejaze_soundPlay)
            {
                clip_number = 0;
                ejaze_soundPlay = false;
                StartCoroutine("sound_play");
            }
            PlayerPrefs.SetString("niaz_be_updateUser", "yes");
        }
    }
    /// <summary>
    /// Charges the entry fee vorodi_chalesh_uzi. As with group creation, a shortfall does nothing.
    /// </summary>
    public void pardakht_vorodi_chalesh_uzi()
    {
        if (OptionGen.itemOfOption_temp.Get<int>("coinNumber")  >= (vorodi_chalesh_uzi))
        {
            OptionGen.itemOfOption_temp["coinNumber"]  = OptionGen.itemOfOption_temp.Get<int>("coinNumber") - (vorodi_chalesh_uzi);
            // The coin label is refreshed only when the active scene has build index 1. In other
            // scenes the stored balance still drops, but the label is not touched here.
            if (SceneManager.GetActiveScene().buildIndex == 1)
                optionGen_in_btnHandler.txt_coin.text = OptionGen.itemOfOption_temp.Get<int>("coinNumber").ToString();
            optionGen_in_btnHandler.update_options_on_server();
            if (ejaze_soundPlay)
            {
                clip_number = 0;
                ejaze_soundPlay = false;
                StartCoroutine("sound_play");
            }
            PlayerPrefs.SetString("niaz_be_updateUser", "yes");
        }
    }


    /// <summary>
    /// The re-roll price depends on which offer panel is showing. With enough coins, the method
    /// pays and then calls raand_alan. On a shortfall, it hides the offers and opens the shop.
    /// </summary>
    public void pardakht_coin_tekrar_rand()
    {
        int coint_for_tekrar_rnd = 100;
        // The first active panel among pishnahad[0], [1] and [2] sets the price to 100, 200 or
        // 300. If none is active, the price stays at 100. activeInHierarchy also requires every
        // parent to be active.
        if (Main_marhaleHA_in_btnHan.pishnahad[0].activeInHierarchy == true)
            coint_for_tekrar_rnd = 100;
        else if (Main_marhaleHA_in_btnHan.pishnahad[1].activeInHierarchy == true)
            coint_for_tekrar_rnd = 200;
        else if (Main_marhaleHA_in_btnHan.pishnahad[2].activeInHierarchy == true)
            coint_for_tekrar_rnd = 300;


        if (OptionGen.itemOfOption_temp.Get<int>("coinNumber")  >= (coint_for_tekrar_rnd))
        {
            OptionGen.itemOfOption_temp["coinNumber"]  = OptionGen.itemOfOption_temp.Get<int>("coinNumber") - (coint_for_tekrar_rnd);
            optionGen_in_btnHandler.txt_coin.text = OptionGen.itemOfOption_temp.Get<int>("coinNumber").ToString();
            optionGen_in_btnHandler.update_options_on_server();
            // raand_alan runs only after the coins are deducted and the sync has been started.
            Main_marhaleHA_in_btnHan.raand_alan();
            if (ejaze_soundPlay)
            {
                clip_number = 0;
                ejaze_soundPlay = false;
                StartCoroutine("sound_play");
            }
            PlayerPrefs.SetString("niaz_be_updateUser", "yes");
        }
        else
        {
            // Hides btn_seke1 when the balance plus the price exceeds 500. For example, a balance
            // of 250 with a price of 300 gives 550, so the button is hidden; 150 with a price of
            // 200 gives 350, so it stays. Closing the shop turns the button back on.
            if (OptionGen.itemOfOption_temp.Get<int>("coinNumber")  + coint_for_tekrar_rnd > 500)
                btn_seke1.gameObject.SetActive(false);

            str_panel_faAl_ghabli = "Panel_pishnahadHA_on";
            Panel_pishnahadHA_on.SetActive(false);
            show_panel_shop_coin_shenavar();
            return;
        }
    }

    /// <summary>
    /// Refills hearts from the increase-lives panel for a fixed 100 coins. timer_stop is called
    /// only after the coins are charged. The panel closes on both success and shortfall, and on a
    /// shortfall it is tagged so the shop's exit reopens it.
    /// </summary>
    public void pardakht_refill_heart_panel_inc_joon()
    {
        int coint_for_refill_heart_inc_joon = 100;

        if (OptionGen.itemOfOption_temp.Get<int>("coinNumber")  >= coint_for_refill_heart_inc_joon)
        {
            OptionGen.itemOfOption_temp["coinNumber"]  = OptionGen.itemOfOption_temp.Get<int>("coinNumber") - coint_for_refill_heart_inc_joon;
            optionGen_in_btnHandler.txt_coin.text = OptionGen.itemOfOption_temp.Get<int>("coinNumber").ToString();
            timer_heart_in_btnHandler.timer_stop();
            Panel_inc_Joon_off.SetActive(false);

            optionGen_in_btnHandler.update_options_on_server();
            if (ejaze_soundPlay)
            {
                clip_number = 0;
                ejaze_soundPlay = false;
                StartCoroutine("sound_play");
            }
            PlayerPrefs.SetString("niaz_be_updateUser", "yes");
        }
        else
        {
            Panel_inc_Joon_off.SetActive(false);
            str_panel_faAl_ghabli = "Panel_inc_Joon_off";
            show_panel_shop_coin_shenavar();
            return;
        }
    }

    /// <summary>
    /// Refills hearts through the start-button flow for 100 coins. On success,
    /// rafe_Kambudjoon_btnStart follows the charge. On a shortfall, kambudJoonStartBtn is hidden
    /// and tagged for restoring.
    /// </summary>
    public void pardakht_coin_for_refill_heart()
    {
        int coint_for_refill_heart_btnStart = 100;

        if (OptionGen.itemOfOption_temp.Get<int>("coinNumber")  >= coint_for_refill_heart_btnStart)
        {
            OptionGen.itemOfOption_temp["coinNumber"]  = OptionGen.itemOfOption_temp.Get<int>("coinNumber") - coint_for_refill_heart_btnStart;
            optionGen_in_btnHandler.txt_coin.text = OptionGen.itemOfOption_temp.Get<int>("coinNumber").ToString();
            timer_heart_in_btnHandler.timer_stop();
            Main_marhaleHA_in_btnHan.rafe_Kambudjoon_btnStart();

            optionGen_in_btnHandler.update_options_on_server();
            if (ejaze_soundPlay)
            {
                clip_number = 0;
                ejaze_soundPlay = false;
                StartCoroutine("sound_play");
            }
            PlayerPrefs.SetString("niaz_be_updateUser", "yes");
        }
        else
        {
            Main_marhaleHA_in_btnHan.kambudJoonStartBtn.SetActive(false);
            str_panel_faAl_ghabli = "kambudJoonStartBtn";
            show_panel_shop_coin_shenavar();
            return;
        }
    }


    /// <summary>
    /// Inbox slots heart1 to heart10 are scanned in order; "---" marks a used slot and a slot never
    /// set holds nothing. Only the first filled slot is claimed per call, adding one heart and
    /// lowering the inbox count by one.
    /// </summary>
    public void use_ghalb_inbox()
    {
        // Only slots 1 to 10 are checked. If none is filled, nothing changes except the closing
        // call after the loop.
        for (int i = 1; i <= 10; i++)
        {
            // GetString returns "" for a missing key, which passes the first test, so HasKey is
            // what skips slots that were never written.
            if (PlayerPrefs.GetString("heart" + i.ToString()) != "---" && PlayerPrefs.HasKey("heart" + i.ToString()))
            {
                PlayerPrefs.SetString("heart" + i.ToString(), "---");
                print("heart+1");

                // The inbox count is lowered by one and its label is refreshed from the stored
                // value.
                PlayerPrefs.SetInt("tedad_heart_in_inbox1", PlayerPrefs.GetInt("tedad_heart_in_inbox1") - 1);
                inboxList_in_btnHandler.txt_tedad_heart_in_inbox.text = PlayerPrefs.GetInt("tedad_heart_in_inbox1").ToString();

                // The heart count is raised by one and shown, and then
                // timer_Change_get_heart_inbox runs.
                PlayerPrefs.SetInt("heartPlayerMarhaleii", PlayerPrefs.GetInt("heartPlayerMarhaleii") + 1);
                optionGen_in_btnHandler.txt_heart.text = PlayerPrefs.GetInt("heartPlayerMarhaleii").ToString();
                timer_heart_in_btnHandler.timer_Change_get_heart_inbox();

                break;
            }
        }
        // This call runs whether or not a slot was claimed.
        Main_marhaleHA_in_btnHan.rafe_Kambudjoon_btnStart();
    }

    /// <summary>
    /// Same 100-coin refill, used from the kambubJoon panel. On success,
    /// mamuriatHaa_in_btnHan.rafe_Kambud follows the charge. On a shortfall, kambubJoon is hidden
    /// and tagged for restoring.
    /// </summary>
    public void pardakht_coin_for_refill_heart_in_kambubJoon_game()
    {
        int coint_for_refill_heart_btnStart = 100;

        if (OptionGen.itemOfOption_temp.Get<int>("coinNumber")  >= coint_for_refill_heart_btnStart)
        {
            OptionGen.itemOfOption_temp["coinNumber"]  = OptionGen.itemOfOption_temp.Get<int>("coinNumber") - coint_for_refill_heart_btnStart;
            optionGen_in_btnHandler.txt_coin.text = OptionGen.itemOfOption_temp.Get<int>("coinNumber").ToString();
            timer_heart_in_btnHandler.timer_stop();
            mamuriatHaa_in_btnHan.rafe_Kambud();

            optionGen_in_btnHandler.update_options_on_server();
            if (ejaze_soundPlay)
            {
                clip_number = 0;
                ejaze_soundPlay = false;
                StartCoroutine("sound_play");
            }
            PlayerPrefs.SetString("niaz_be_updateUser", "yes");
        }
        else
        {
            mamuriatHaa_in_btnHan.kambubJoon.SetActive(false);
            str_panel_faAl_ghabli = "kambubJoon";
            show_panel_shop_coin_shenavar();
            return;
        }
    }
    /// <summary>
    /// Uses the same slot scan and PlayerPrefs updates as use_ghalb_inbox, but does not refresh the
    /// inbox count label, and it finishes with mamuriatHaa_in_btnHan.rafe_Kambud.
    /// </summary>
    public void use_ghalb_inbox_in_kambubJoon_game()
    {
        for (int i = 1; i <= 10; i++)
        {
            if (PlayerPrefs.GetString("heart" + i.ToString()) != "---" && PlayerPrefs.HasKey("heart" + i.ToString()))
            {
                PlayerPrefs.SetString("heart" + i.ToString(), "---");
                print("heart+1");

                PlayerPrefs.SetInt("tedad_heart_in_inbox1", PlayerPrefs.GetInt("tedad_heart_in_inbox1") - 1);

                PlayerPrefs.SetInt("heartPlayerMarhaleii", PlayerPrefs.GetInt("heartPlayerMarhaleii") + 1);

                optionGen_in_btnHandler.txt_heart.text = PlayerPrefs.GetInt("heartPlayerMarhaleii").ToString();

                timer_heart_in_btnHandler.timer_Change_get_heart_inbox();

                break;
            }
        }
        // This call runs even when no slot was claimed.
        mamuriatHaa_in_btnHan.rafe_Kambud();
    }

    /// <summary>
    /// Opens the coin shop over the current screen. It turns on the background and blocker panels
    /// and shows the shop scroll with overrideSorting, so that Canvas uses its own sort order
    /// instead of its parent's. The coin and gem bar follows half a second later through
    /// delay_for_scrol.
    /// </summary>
    public void show_panel_shop_coin_shenavar()
    {
        InApp_mgr.SetActive(true);
        btn_exit_psnel_shop.gameObject.SetActive(true);
        Panel_bg_for_vaste_bazi_marhalei.SetActive(true);
        Panel_for_not_click_btnHa.SetActive(true);
        shop_bg.SetActive(false);
        Scrol_Shop.SetActive(true);
        Panel_Main_menu.SetActive(true);
        Scrol_Shop.GetComponent<Canvas>().overrideSorting = true;
        StartCoroutine(delay_for_scrol());
    }
    /// <summary>
    /// Raises the coin and gem bar above other canvases 0.5 s after the shop opens. The second wait
    /// has nothing after it.
    /// </summary>
    IEnumerator delay_for_scrol()
    {
        yield return new WaitForSeconds(0.5f);
        Panel_coin_gem_onTop.SetActive(true);
        Panel_coin_gem_onTop.GetComponent<Canvas>().overrideSorting = true;
        yield return new WaitForSeconds(0.5f);
    }

    /// <summary>
    /// Reverses what show_panel_shop_coin_shenavar set up, then reopens the panel named by
    /// str_panel_faAl_ghabli. Panel_Main_menu is switched off first, and some branches switch it
    /// back on.
    /// </summary>
    public void onClick_btn_exit_panel_shop()
    {
        Panel_coin_gem_onTop.GetComponent<Canvas>().overrideSorting = false;
        Panel_bg_for_vaste_bazi_marhalei.SetActive(false);
        Panel_for_not_click_btnHa.SetActive(false);
        btn_exit_psnel_shop.gameObject.SetActive(false);
        Scrol_Shop.GetComponent<ScrollRect>().vertical = true;
        shop_bg.SetActive(true);
        Scrol_Shop.GetComponent<Canvas>().overrideSorting = false;
        Scrol_Shop.SetActive(false);
        Panel_Main_menu.SetActive(false);

        // Restores the button that pardakht_coin_tekrar_rand may have hidden; it is turned on
        // every time the shop closes.
        btn_seke1.gameObject.SetActive(true);

        // Each branch matches a name stored by a purchase method. A name with no branch leaves
        // only the shop closed and the main menu off.
        if (str_panel_faAl_ghabli == "Panel_pishnahadHA_on")
        {
            Panel_coin_gem_onTop.SetActive(false);

            Panel_pishnahadHA_on.SetActive(true);
            Panel_Main_menu.SetActive(false);
            return;
        }
        else if (str_panel_faAl_ghabli == "kambudJoonStartBtn")
        {
            Main_marhaleHA_in_btnHan.kambudJoonStartBtn.SetActive(true);
            Panel_Main_menu.SetActive(false);
            return;
        }
        else if (str_panel_faAl_ghabli == "kambubJoon")
        {
            Panel_coin_gem_onTop.SetActive(false);
            mamuriatHaa_in_btnHan.kambubJoon.SetActive(true);
            Panel_Main_menu.SetActive(false);
            return;
        }
        else if (str_panel_faAl_ghabli == "Panel_inc_Joon_off")
        {
            Panel_inc_Joon_off.SetActive(true);
            Panel_Main_menu.SetActive(false);
            return;
        }
        else if (str_panel_faAl_ghabli == "kharid_option_ba_seke2")
        {
            // Coming back from this name keeps the main menu visible and reopens nothing else.
            Panel_Main_menu.SetActive(true);
            return;
        }
        else if (str_panel_faAl_ghabli == "startCreateGroups_new")
        {
            // Besides keeping the menu visible, this re-enables the create-group button and
            // restores its sprite from img_btn_temp.
            Panel_Main_menu.SetActive(true);
            btn_CreateGroup_action.interactable = true;
            btn_CreateGroup_action.GetComponent<Image>().sprite = img_btn_temp;
            return;
        }
        else if (str_panel_faAl_ghabli == "kharid_option_ba_seke2_in_gamePlay")
        {
            // The gameplay purchase returns to the option purchase panel, with the coin bar hidden
            // again.
            Panel_coin_gem_onTop.SetActive(false);
            total_in_btnHandler.Panel_kharid_option_in_gamePlay_off.SetActive(true);
            return;
        }
    }

    /// <summary>
    /// Opens the heart purchase panel only while the stored hearts are below num_heart_total. At or
    /// above that cap, it shows the error object instead. The error object is switched off first,
    /// so every call starts with it hidden.
    /// </summary>
    public void inc_heart()
    {
        anim_text_error_msg.SetActive(false);
        if (PlayerPrefs.GetInt("heartPlayerMarhaleii") >= timer_heart_in_btnHandler.num_heart_total)
        {
            anim_text_error_msg.SetActive(true);

            return;
        }

        txt_tedad_heart_inc_Joon.text = PlayerPrefs.GetInt("heartPlayerMarhaleii").ToString();

        Panel_inc_Joon_off.SetActive(true);
    }

    /// <summary>
    /// Grants coin_for_help only when PlayerPrefs "timer_on" is exactly "false"; a missing key
    /// reads as "", so nothing is granted. The animation receives the old balance and the amount
    /// before the stored balance changes.
    /// </summary>
    public void etaye_coin_for_help(int coin_for_help)
    {
        if(PlayerPrefs.GetString("timer_on")=="false")
        {
            StartCoroutine(animateCoinsText(OptionGen.itemOfOption_temp.Get<int>("coinNumber"), coin_for_help));
            OptionGen.itemOfOption_temp["coinNumber"]  = OptionGen.itemOfOption_temp.Get<int>("coinNumber") + coin_for_help;
            optionGen_in_btnHandler.update_options_on_server();

            if (ejaze_soundPlay)
            {
                clip_number = 0;
                ejaze_soundPlay = false;
                StartCoroutine("sound_play");
            }

            PlayerPrefs.SetString("niaz_be_updateUser", "yes");
        }

    }


    /// <summary>
    /// Credits coin_for_drible in the same way as etaye_coin_for_help, but without the "timer_on"
    /// check.
    /// </summary>
    public void etaye_coin_for_drible(int coin_for_drible)
    {
        StartCoroutine(animateCoinsText(OptionGen.itemOfOption_temp.Get<int>("coinNumber"), coin_for_drible));
        OptionGen.itemOfOption_temp["coinNumber"]  = OptionGen.itemOfOption_temp.Get<int>("coinNumber") + coin_for_drible;
        optionGen_in_btnHandler.update_options_on_server();

        if (ejaze_soundPlay)
        {
            clip_number = 0;
            ejaze_soundPlay = false;
            StartCoroutine("sound_play");
        }
        PlayerPrefs.SetString("niaz_be_updateUser", "yes");

    }


    /// <summary>
    /// Shows coin-based prices, each computed as (int)(base × darsad_takhfif_1), in the same
    /// txt_almas_for_kharid labels that set_almas_for_kharid_options fills. Whichever of the two
    /// methods ran last decides the numbers on screen. This method sets fewer labels, so the ones
    /// it skips keep their earlier text.
    /// </summary>
    public void set_coin_for_kharid2_options_new()
    {

        txt_almas_for_kharid_Separ_sade1.text = ((int)(coin_for_kharid_Separ_sade1 * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_Separ_ghodrati1.text = ((int)(coin_for_kharid_Separ_ghodrati1 * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_darvazeban_hang.text = ((int)(coin_for_kharid_darvazeban_hang * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_narenjak_doodza1.text = ((int)(coin_for_kharid_narenjak_doodza1 * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_roghan_dar_masir.text = ((int)(coin_for_kharid_roghan_dar_masir * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_narenjak_enfejari1.text = ((int)(coin_for_kharid_narenjak_enfejari1 * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_laser1.text = ((int)(coin_for_kharid_laser1 * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_chizkhor_kardan_bazikon.text = ((int)(coin_for_kharid_chizkhor_kardan_bazikon * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_parandeye_shytoon.text = ((int)(coin_for_kharid_parandeye_shytoon * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_ghate_barghe_varzeshga.text = ((int)(coin_for_kharid_ghate_barghe_varzeshga * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_jadoogar2.text = ((int)(coin_for_kharid_jadoogar2 * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_zarib_zed_separ2.text = ((int)(coin_for_kharid_zarib_zed_separ2 * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_shodi_gun.text = ((int)(coin_for_kharid_shodi_gun * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_shodi_gitar.text = ((int)(coin_for_kharid_shodi_gitar * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_shodi_tratcor.text = ((int)(coin_for_kharid_shodi_tratcor * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_shodi_f14.text = ((int)(coin_for_kharid_shodi_f14 * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_shodi_cr7.text = ((int)(coin_for_kharid_shodi_cr7 * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();


    }
    /// <summary>
    /// Shows almas-based prices for every option, celebration and avatar label, each truncated the
    /// same way. For example, a base of 45 with a factor of 0.5 gives 22.5, which is shown as 22.
    /// </summary>
    public void set_almas_for_kharid_options()
    {

        txt_almas_for_kharid_Separ_sade1.text = ((int)(almas_for_kharid_Separ_sade1 * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_Separ_ghodrati1.text = ((int)(almas_for_kharid_Separ_ghodrati1 * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_darvazeban_gij.text = ((int)(almas_for_kharid_darvazeban_gij * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_darvazeban_hang.text = ((int)(almas_for_kharid_darvazeban_hang * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_Ball_atashi.text = ((int)(almas_for_kharid_Ball_atashi * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_dirble_zeidani.text = ((int)(almas_for_kharid_dirble_zeidani * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_shoot_bargardoon.text = ((int)(almas_for_kharid_shoot_bargardoon * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_shoot_acrobat.text = ((int)(almas_for_kharid_shoot_acrobat * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_narenjak_doodza1.text = ((int)(almas_for_kharid_narenjak_doodza1 * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_roghan_dar_masir.text = ((int)(almas_for_kharid_roghan_dar_masir * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_narenjak_enfejari1.text = ((int)(almas_for_kharid_narenjak_enfejari1 * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_jadoogar1.text = ((int)(almas_for_kharid_jadoogar1 * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_laser1.text = ((int)(almas_for_kharid_laser1 * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_chizkhor_kardan_bazikon.text = ((int)(almas_for_kharid_chizkhor_kardan_bazikon * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_parandeye_shytoon.text = ((int)(almas_for_kharid_parandeye_shytoon * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_ghate_barghe_varzeshga.text = ((int)(almas_for_kharid_ghate_barghe_varzeshga * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_jadoogar2.text = ((int)(almas_for_kharid_jadoogar2 * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_zarib_zed_separ2.text = ((int)(almas_for_kharid_zarib_zed_separ2 * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_shodi_gun.text = ((int)(almas_for_kharid_shodi_gun * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_shodi_gitar.text = ((int)(almas_for_kharid_shodi_gitar * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_shodi_tratcor.text = ((int)(almas_for_kharid_shodi_tratcor * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_shodi_f14.text = ((int)(almas_for_kharid_shodi_f14 * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_shodi_cr7.text = ((int)(almas_for_kharid_shodi_cr7 * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_shodi_adi1.text = ((int)(almas_for_kharid_shodi_adi1 * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_shodi_adi2.text = ((int)(almas_for_kharid_shodi_adi2 * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_shodi_adi3.text = ((int)(almas_for_kharid_shodi_adi3 * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_shodi_adi4.text = ((int)(almas_for_kharid_shodi_adi4 * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_shodi_adi5.text = ((int)(almas_for_kharid_shodi_adi5 * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_shodi_adi6.text = ((int)(almas_for_kharid_shodi_adi6 * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_avator1.text = ((int)(almas_for_kharid_avator1 * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_avator2.text = ((int)(almas_for_kharid_avator2 * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_avator3.text = ((int)(almas_for_kharid_avator3 * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_avator4.text = ((int)(almas_for_kharid_avator4 * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_avator5.text = ((int)(almas_for_kharid_avator5 * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_avator6.text = ((int)(almas_for_kharid_avator6 * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_avator7.text = ((int)(almas_for_kharid_avator7 * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_avator8.text = ((int)(almas_for_kharid_avator8 * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_avator9.text = ((int)(almas_for_kharid_avator9 * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_avator10.text = ((int)(almas_for_kharid_avator10 * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();
        txt_almas_for_kharid_avator11.text = ((int)(almas_for_kharid_avator11 * optionGen_in_btnHandler.darsad_takhfif_1)).ToString();


    }



}
