/*
 * Drives the main-menu screen of a Unity scene by switching UI panels on and off in response to
 * button presses and the Escape key. Most navigation methods follow the same pattern. They play a
 * click sound through the ejaze_soundPlay gate, often wait 0.3 seconds in a coroutine, then
 * deactivate sibling scroll panels and activate one. Team selection keeps exactly one team's glow
 * and enlarged scale active. Scene changes load build index 0 or 1. Quitting first tells
 * total_script to leave the game and disconnect. The large field block holds inspector-assigned
 * references that the rest of the partial class works with.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Backtory.Social;
using Random = UnityEngine.Random;
using UnityEngine.Android;
using UnityEngine.Audio;
using DG.Tweening;
using System;
using GameAnalyticsSDK;
public partial class btn_Handeler : MonoBehaviour
{
    public OptionGen optionGen_in_btnHandler;
    public total_script total_in_btnHandler;
    public Main_Penalty Main_Penalty_in_in_btnHandler;
    public group_mgr group_mgr_in_btnHan;
    public mamuriatHaa mamuriatHaa_in_btnHan;
    public Main_marhaleHA Main_marhaleHA_in_btnHan;
    public timer_heart timer_heart_in_btnHandler;
    public inboxList inboxList_in_btnHandler;
    public LoadingBarScript LoadingBarScript_in_btn_Handeler;
    /// <summary>
    /// Initializing GameAnalytics in Awake rather than Start means it runs before any Start method
    /// in the scene, so events sent from other components' Start already have an initialized SDK.
    /// </summary>
    void Awake()
    {
        GameAnalytics.Initialize();
    }

    void start()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }
    void Update()
    {
        // GetKey is true on every frame the key is held, not only on the press frame, so this
        // branch can run several frames in a row during one press. The outer guard also ignores
        // Escape entirely while total_script reports an online state.
        if (Input.GetKey(KeyCode.Escape))
        {
            if (Panel_Main_menu.activeSelf && !total_in_btnHandler.halate_Online)
            {
                if (main_form.activeSelf)
                {
                    // On the main form, Escape asks for confirmation through the exit panel rather
                    // than quitting, and Exit_app does the actual quit.
                    Panel_exit.SetActive(true);
                }

                else if (Scrol_Shop.activeSelf || Scrol_myOption_and_disOption.activeSelf || mamuriatHaa_in_btnHan.listMamuruat.activeSelf || Scrol_LeaderBoard_new.activeSelf || Scrol_Group.activeSelf || Scrol_inbox.activeSelf || Panel_dastani_total.activeSelf)
                {
                    // Any open sub-screen returns to the main form through the same delayed path
                    // the on-screen back buttons use. That path also honours niaz_be_reload.
                    mainform_Panel();
                }

                else if (!Panel_Main_menu.activeSelf && mamuriatHaa_in_btnHan.listMamuruat.activeSelf)
                {
                    mamuriatHaa_in_btnHan.listMamuruat.SetActive(false);
                }
                else if (Panel_dastani_total.activeSelf)
                {
                    Panel_dastani_total.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Build index 0 is loaded immediately, with no sound or delay, unlike the index-1 reload
    /// below.
    /// </summary>
    public void reload_scene_load()
    {
        SceneManager.LoadScene(0);
    }
    public void Reload_scene_main()
    {

        // The reload panel is shown first, and the 0.2 s wait in reloadScene lets it render before
        // the synchronous LoadScene call stalls the frame.
        Panel_relodScene.SetActive(true);
        StartCoroutine("reloadScene");
    }
    IEnumerator reloadScene()
    {
        yield return new WaitForSeconds(0.2f);
        SceneManager.LoadScene(1);
    }
    public void shop_Panel(int pos)
    {
        // InApp_mgr is activated at once, before the 0.3 s delayed panel swap in delay_shop_Panel.
        InApp_mgr.SetActive(true);
        StartCoroutine("delay_shop_Panel", pos);
    }
    IEnumerator delay_shop_Panel(int pos)
    {
        // The bottom panel appears immediately, while every other panel change here waits for the
        // 0.3 s delay.
        Panel_menu_paein.SetActive(true);

        // This sound gate is repeated across the handlers. The sound plays only while
        // ejaze_soundPlay is true, and the flag is cleared before sound_play starts. Further
        // presses stay silent until ejaze_soundPlay is set back to true. Team buttons use
        // clip_number 1, and navigation uses 2.
        if (ejaze_soundPlay)
        {
            clip_number = 2;
            ejaze_soundPlay = false;
            StartCoroutine("sound_play");
        }

        yield return new WaitForSeconds(0.3f);
        // Both "not enough currency" popups are closed so that they cannot remain on top of the
        // shop.
        Panel_almas_kafi_nist.SetActive(false);
        Panel_coin_kafi_nist.SetActive(false);

        Scrol_LeaderBoard_new.SetActive(false);
        Scrol_Group.SetActive(false);

        main_form.SetActive(false);
        Scrol_myOption_and_disOption.SetActive(false);
        // The shop and the coin/gem bar are the only panels this method turns on. The leaderboard,
        // group, options, main form and inbox are all turned off.
        Scrol_Shop.SetActive(true);
        Panel_coin_gem_onTop.SetActive(true);
        Scrol_inbox.SetActive(false);
    }
    /// <summary>
    /// Unlike the other navigation handlers, this one has no delay and only hides panels. It
    /// activates nothing, so whatever becomes visible must be turned on elsewhere.
    /// </summary>
    public void show_leaderBoard()
    {

        if (ejaze_soundPlay)
        {
            clip_number = 2;
            ejaze_soundPlay = false;
            StartCoroutine("sound_play");
        }

        Panel_almas_kafi_nist.SetActive(false);
        Panel_coin_kafi_nist.SetActive(false);

        main_form.SetActive(false);
        Scrol_Group.SetActive(false);
        Scrol_myOption_and_disOption.SetActive(false);
        Scrol_Shop.SetActive(false);
        Scrol_inbox.SetActive(false);
    }
    public void mainform_Panel()
    {
        // The group manager's display flag is reset immediately, before the 0.3 s wait, so it is
        // already false while the delayed swap is pending.
        group_mgr_in_btnHan.displayMyUser_done = false;

        StartCoroutine("delay_mainform_Panel");
    }
    IEnumerator delay_mainform_Panel()
    {
        if (ejaze_soundPlay)
        {
            clip_number = 2;
            ejaze_soundPlay = false;
            StartCoroutine("sound_play");
        }

        yield return new WaitForSeconds(0.3f);
        // niaz_be_reload is consumed once. It is cleared here, so the next return to the main form
        // does the normal panel swap.
        if (niaz_be_reload)
        {
            niaz_be_reload = false;
            StartCoroutine("reload_scene_game");
        }
        else
        {
            main_form.SetActive(true);

            Scrol_Group.SetActive(false);
            Scrol_Shop.SetActive(false);

            Scrol_myOption_and_disOption.SetActive(false);
            Scrol_LeaderBoard_new.SetActive(false);

            // The main menu, main form and coin/gem bar are switched on, and all scroll
            // sub-screens are switched off. This is the state the Escape handler treats as "on the
            // main form".
            Panel_Main_menu.SetActive(true);
            Panel_coin_gem_onTop.SetActive(true);
            Scrol_inbox.SetActive(false);
        }
    }

    public GameObject Panel_Main_menu,
    Panel_invite, Panel_invite_ok,
    Panel_Game,
    Scrol_LeaderBoard_new, Scrol_inbox,
    Panel_halate_marhaleii, Panel_dastani_total, Panel_Select_Team,
    Panel_Code_inviteGen_ShareFirends, Scrol_myOption_and_disOption, Scrol_Shop,
    shop_coin, btn_seke1, shop_gem, shop_bg,
    Panel_pishnahadHA_on, Panel_coin_gem_onTop,
    main_form, main_form_old, Panel_menu_paein,
    Scrol_sandoogh_is_open, Panel_game_end, panel_load_data_from_server,
    Panel_almas_kafi_nist, Panel_exit, Panel_wait_for_action, Panel_relodScene;
    public Image img_glow_esteghlal, img_glow_perspolis, img_glow_tractor, btn_esteghlal, btn_perspolis, btn_tractor;
    public Text ResultText;
    public Button btn_continue;
    /// <summary>
    /// The three team handlers mirror each other. The chosen team gets its glow image and scale1,
    /// and the other two get no glow and scale_default. Pressing perspolis after esteghlal
    /// therefore moves the glow and the enlarged scale from esteghlal to perspolis.
    /// </summary>
    public void btn_esteghlal_select()
    {
        if (ejaze_soundPlay)
        {
            clip_number = 1;
            ejaze_soundPlay = false;
            StartCoroutine("sound_play");
        }
        img_glow_esteghlal.gameObject.SetActive(true);
        img_glow_perspolis.gameObject.SetActive(false);
        img_glow_tractor.gameObject.SetActive(false);

        btn_esteghlal.transform.localScale = scale1;
        btn_perspolis.transform.localScale = scale_default;
        btn_tractor.transform.localScale = scale_default;
    }
    public void btn_perspolis_select()
    {
        if (ejaze_soundPlay)
        {
            clip_number = 1;
            ejaze_soundPlay = false;
            StartCoroutine("sound_play");
        }
        img_glow_esteghlal.gameObject.SetActive(false);
        img_glow_perspolis.gameObject.SetActive(true);
        img_glow_tractor.gameObject.SetActive(false);

        btn_esteghlal.transform.localScale = scale_default;
        btn_perspolis.transform.localScale = scale1;
        btn_tractor.transform.localScale = scale_default;
    }
    public void btn_tractor_select()
    {
        if (ejaze_soundPlay)
        {
            clip_number = 1;
            ejaze_soundPlay = false;
            StartCoroutine("sound_play");
        }
        img_glow_esteghlal.gameObject.SetActive(false);
        img_glow_perspolis.gameObject.SetActive(false);
        img_glow_tractor.gameObject.SetActive(true);

        btn_esteghlal.transform.localScale = scale_default;
        btn_perspolis.transform.localScale = scale_default;
        btn_tractor.transform.localScale = scale1;
    }
    public void reload_scene_game()
    {
        if (ejaze_soundPlay)
        {
            clip_number = 2;
            ejaze_soundPlay = false;
            StartCoroutine("sound_play");
        }

        // Unlike Reload_scene_main, this loads index 1 immediately with no reload panel or delay.
        SceneManager.LoadScene(1);
    }
    public void Exit_panel()
    {
        Panel_exit.SetActive(true);
    }
    /// <summary>
    /// The coin/gem bar is hidden here as well. Every other handler in these lines keeps it or
    /// turns it on.
    /// </summary>
    public void show_Panel_tornoment_reward()
    {
        if (ejaze_soundPlay)
        {
            clip_number = 2;
            ejaze_soundPlay = false;
            StartCoroutine("sound_play");
        }

        main_form.SetActive(false);
        Panel_coin_gem_onTop.SetActive(false);
        Scrol_Shop.SetActive(false);
        Scrol_myOption_and_disOption.SetActive(false);
        Scrol_inbox.SetActive(false);
    }
    public void show_Panel_hame_leaderBoardha()
    {
        StartCoroutine("delay_show_Panel_hame_leaderBoardha");
    }
    IEnumerator delay_show_Panel_hame_leaderBoardha()
    {
        if (ejaze_soundPlay)
        {
            clip_number = 2;
            ejaze_soundPlay = false;
            StartCoroutine("sound_play");
        }

        yield return new WaitForSeconds(0.3f);
        main_form.SetActive(false);
        // This older variant turns the new leaderboard off, while the _new variant below turns it
        // on and loads scores.
        Scrol_LeaderBoard_new.SetActive(false);

        Scrol_Shop.SetActive(false);

        Scrol_myOption_and_disOption.SetActive(false);
        Scrol_inbox.SetActive(false);
    }
    public void show_Panel_hame_leaderBoardha_new()
    {
        StartCoroutine("delay_show_Panel_hame_leaderBoardha_new");
    }
    IEnumerator delay_show_Panel_hame_leaderBoardha_new()
    {
        if (ejaze_soundPlay)
        {
            clip_number = 2;
            ejaze_soundPlay = false;
            StartCoroutine("sound_play");
        }

        yield return new WaitForSeconds(0.3f);
        main_form.SetActive(false);
        Scrol_LeaderBoard_new.SetActive(true);

        Scrol_Group.SetActive(false);
        Scrol_Shop.SetActive(false);

        Scrol_myOption_and_disOption.SetActive(false);
        Scrol_inbox.SetActive(false);

        // Scores are requested only after the leaderboard panel is active, so the group manager
        // fills a visible panel.
        group_mgr_in_btnHan.start_GetScores_UsersLeader();
    }
    public void show_leaderboard_haftegi()
    {
        if (ejaze_soundPlay)
        {
            clip_number = 2;
            ejaze_soundPlay = false;
            StartCoroutine("sound_play");
        }

        // The weekly and overall leaderboard menus act as a pair. Showing the weekly one hides the
        // overall one.
        Panel_menu_leaderBord_haftegi.SetActive(true);
        Panel_menu_leaderBord_koli.SetActive(false);
    }
    public void Exit_app()
    {
        if (ejaze_soundPlay)
        {
            clip_number = 2;
            ejaze_soundPlay = false;
            StartCoroutine("sound_play");
        }

        // Leaving the game comes before the realtime disconnect, and both run before Quit. On the
        // Unity editor, Application.Quit does nothing, so only the first two calls have an effect
        // there.
        total_in_btnHandler.leaveGame();
        total_in_btnHandler.realtimeDisconnect();
        Application.Quit();
    }
    public void btn_no_ya_calcel_panelExit()
    {
        if (ejaze_soundPlay)
        {
            clip_number = 2;
            ejaze_soundPlay = false;
            StartCoroutine("sound_play");
        }

        // Cancelling only hides the confirmation panel. No other panel state changes, so the main
        // form stays as it was.
        Panel_exit.SetActive(false);
    }
    /// <summary>
    /// This is the inspector-assigned clip array. The handlers here only write clip_number (1 or 2)
    /// before starting sound_play.
    /// </summary>
    public AudioClip[] clips;
    public AudioMixerGroup output;
    /// <summary>
    /// Public but hidden fields are still serialized by Unity. They are hidden only from the
    /// inspector, so their values are set from code.
    /// </summary>
    [HideInInspector]
    public int clip_number;
    [HideInInspector]
    public bool niaz_be_reload;

    public GameObject Panel_like_in_baazar, Panel_invite_forSend, Panel_Guest_sabte_nam, panel_info_GRP,
    panel_info_GRP_edit, Panel_leave_group_msg;
    [SerializeField]
    public Button btn_leave_action;
    public Sprite img_btn_gray, img_btn_temp, img_btn_blue;
    public GameObject animateCoins_uzi;
    public Text txt_Coins_uzi;
    public Button btn_tolid_heart_uzi;
    public morabi morabi_in_btnHandler;

    [HideInInspector]
    public int read_UsersLeader, read_GrpsLeader;
    public GameObject Panel_menu_leaderBord_haftegi, Panel_menu_leaderBord_koli;
    [HideInInspector]
    public int coin_jayze_davat_new, gem_jayze_davat_new;

    public sandoogh Sandoogh_in_btnHandler;
    public Image img_card_bazikon;
    public Text txt_option_name1;
    int number_card_bazikon;
    public Image img_card_shodi;
    public Text txt_option_name2;
    int number_card_shodi;
    public Image img_card_defaei;
    public Text txt_option_name3;
    int number_card_defaei;
    public Image img_card_hamlei_kamyab;
    public Text txt_option_name4;
    int number_card_hamlei_kamyab;
    public Image img_card_hamlei_afsanei;
    public Text txt_option_name5;
    int number_card_hamlei_afsanei;
    public Image img_card_avator_shoaar;
    public Text txt_option_name6;
    int number_card_avator_shoaar;

    public GameObject Panel_coin_kafi_nist;

    public Image bg_bazikon;
    public Text txt_coin_bazikon;
    public Image bg_shadi;
    public Text txt_coin_shadi;
    public Image bg_defaei;
    public Text txt_coin_defaei;
    public Image bg_hamlei_kamyab;
    public Text txt_coin_hamlei_kamyab;
    public Image bg_hamlei_afsanei;
    public Text txt_coin_hamlei_afsanei;
    public Image bg_avatar;
    public Text txt_coin_avatar;

    public Text txt_rtl_girl1;
    public Image img_girl1;
    public Text txt_rtl_girl2;
    public Image img_girl2;
    public Text txt_rtl_ostoreh1;
    public Image img_ostoreh1;
    public Button btn_ostoreh;
    public Button btn_exit_psnel_shop;
    public GameObject Panel_bg_for_vaste_bazi_marhalei, Panel_for_not_click_btnHa;
    /// <summary>
    /// This string is public and hidden from the inspector. None of the methods here reads or
    /// writes it.
    /// </summary>
    [HideInInspector]
    public string str_panel_faAl_ghabli;
    public GameObject InApp_mgr;
    public GameObject Panel_inc_Joon_off, anim_text_error_msg;
    public Text txt_tedad_heart_inc_Joon;

    public Text txt_almas_for_kharid_Separ_sade1, txt_almas_for_kharid_Separ_ghodrati1,
    txt_almas_for_kharid_darvazeban_gij, txt_almas_for_kharid_darvazeban_hang, txt_almas_for_kharid_Ball_atashi,
    txt_almas_for_kharid_dirble_zeidani, txt_almas_for_kharid_shoot_bargardoon,
    txt_almas_for_kharid_shoot_acrobat, txt_almas_for_kharid_narenjak_doodza1, txt_almas_for_kharid_roghan_dar_masir,
    txt_almas_for_kharid_narenjak_enfejari1, txt_almas_for_kharid_jadoogar1, txt_almas_for_kharid_laser1,
    txt_almas_for_kharid_chizkhor_kardan_bazikon, txt_almas_for_kharid_parandeye_shytoon, txt_almas_for_kharid_ghate_barghe_varzeshga,
    txt_almas_for_kharid_jadoogar2, txt_almas_for_kharid_zarib_zed_separ2, txt_almas_for_kharid_shodi_gun,
    txt_almas_for_kharid_shodi_gitar, txt_almas_for_kharid_shodi_tratcor, txt_almas_for_kharid_shodi_f14,
    txt_almas_for_kharid_shodi_cr7, txt_almas_for_kharid_shodi_adi1, txt_almas_for_kharid_shodi_adi2,
    txt_almas_for_kharid_shodi_adi3, txt_almas_for_kharid_shodi_adi4, txt_almas_for_kharid_shodi_adi5,
    txt_almas_for_kharid_shodi_adi6, txt_almas_for_kharid_avator1, txt_almas_for_kharid_avator2,
    txt_almas_for_kharid_avator3, txt_almas_for_kharid_avator4, txt_almas_for_kharid_avator5,
    txt_almas_for_kharid_avator6, txt_almas_for_kharid_avator7, txt_almas_for_kharid_avator8,
    txt_almas_for_kharid_avator9, txt_almas_for_kharid_avator10, txt_almas_for_kharid_avator11,
    txt_almas_for_kharid_bazikon1, txt_almas_for_kharid_bazikon2, txt_almas_for_kharid_bazikon3,
    txt_almas_for_kharid_bazikonGirl1;

    public GameObject shadi_rangarang;
    public GameObject panel_update_lotfan;

    public GameObject Scrol_new_option_hamlei;
    public Button btn_hamlei;
    public GameObject Scrol_new_option_defaei;
    public Button btn_defaei;
    public GameObject Scrol_new_option_shadi;
    public Button btn_shadi;
    public Button btn_bazikonha;
    public GameObject Scrol_new_option_avatarha;
    public Button btn_avatarha;

    public GameObject scrol_eftekharat_box;
    public Button btn_eftekharat;

    public GameObject scrol_amar_box;
    public Button btn_amar;

    public GameObject Scrol_chat;
    public Button btn_chat;
    public GameObject Scrol_myTeam;
    public Button btn_myTeam;
    public GameObject Scrol_ListOfgroups;
    public Button btn_ListOfgroups;
    public GameObject Scrol_CreateGroup;
    public Button btn_CreateGroup;
    public Button btn_CreateGroup_action;
    public GameObject Scrol_searchGroup;
    public Button btn_searchGroup;

    public GameObject img_header_ChatGRP, img_header_myTeam, img_header_listGRP, img_header_CreateGroup, img_header_searchGRP;

    public Button btn_Ask_lives;
    public GameObject Panel_freeLives;

    public GameObject Scrol_Group;
    public GameObject Panel_tozih_Active_Group_off, Panel_payanGHalbMakhzan, Panel_unlockGroup;
    [HideInInspector]
    public int read_chat, read_myTeam, read_GRP_pishnahadi, read_UsersOf_myGroup;

    public GameObject Scrol_Players;
    public Button btn_Players;
    public GameObject Scrol_Teams;
    public Button btn_Teams;
    public GameObject Scrol_Ferinds;
    public Button btn_Ferinds;

    /// <summary>
    /// There are three text rows of six labels each. Coin reward, cup reward and entry number are
    /// repeated for leagues 1 to 6.
    /// </summary>
    public Text txt_jayeze_coin_lig1, txt_jayeze_coin_lig2, txt_jayeze_coin_lig3, txt_jayeze_coin_lig4, txt_jayeze_coin_lig5, txt_jayeze_coin_lig6,
    txt_jayeze_cup_lig1, txt_jayeze_cup_lig2, txt_jayeze_cup_lig3, txt_jayeze_cup_lig4, txt_jayeze_cup_lig5, txt_jayeze_cup_lig6,
    txt_vorood_num_lig1, txt_vorood_num_lig2, txt_vorood_num_lig3, txt_vorood_num_lig4, txt_vorood_num_lig5, txt_vorood_num_lig6;

    public GameObject Scrol_lig;
    /// <summary>
    /// Only leagues 2 to 6 have a disable overlay and a button, so league 1 has neither.
    /// </summary>
    public GameObject Panel_lig2_disable, Panel_lig3_disable,
    Panel_lig4_disable, Panel_lig5_disable, Panel_lig6_disable;
    public Button lig2_btn, lig3_btn, lig4_btn, lig5_btn, lig6_btn;
    public Scrollbar myScrol;

    public GameObject Panel_tozih_zamanActiveOnline_off;

    public GameObject bg_coin, motion_harkat_coin;
    /// <summary>
    /// The coin image sets grow with the button number. btnN has N location images, so btn1 has one
    /// and btn6 has six, making 21 in total for buttons 1 to 6.
    /// </summary>
    public GameObject img_loc1_btn1_coin, img_loc1_btn2_coin, img_loc2_btn2_coin;
    public GameObject img_loc1_btn3_coin, img_loc2_btn3_coin, img_loc3_btn3_coin;
    public GameObject img_loc1_btn4_coin, img_loc2_btn4_coin, img_loc3_btn4_coin, img_loc4_btn4_coin;
    public GameObject img_loc1_btn5_coin, img_loc2_btn5_coin, img_loc3_btn5_coin, img_loc4_btn5_coin, img_loc5_btn5_coin;
    public GameObject img_loc1_btn6_coin, img_loc2_btn6_coin, img_loc3_btn6_coin, img_loc4_btn6_coin, img_loc5_btn6_coin, img_loc6_btn6_coin;

    /// <summary>
    /// The pack sets follow the same rule as the buttons, so packN has N images. The offer pack
    /// below always has six.
    /// </summary>
    public GameObject img_loc1_pack1_coin;
    public GameObject img_loc1_pack2_coin, img_loc2_pack2_coin;
    public GameObject img_loc1_pack3_coin, img_loc2_pack3_coin, img_loc3_pack3_coin;
    public GameObject img_loc1_pack4_coin, img_loc2_pack4_coin, img_loc3_pack4_coin, img_loc4_pack4_coin;
    public GameObject img_loc1_pack5_coin, img_loc2_pack5_coin, img_loc3_pack5_coin, img_loc4_pack5_coin, img_loc5_pack5_coin;
    public GameObject img_loc1_pack6_coin, img_loc2_pack6_coin, img_loc3_pack6_coin, img_loc4_pack6_coin, img_loc5_pack6_coin, img_loc6_pack6_coin;

    public GameObject img_loc1_packOffer_coin, img_loc2_packOffer_coin, img_loc3_packOffer_coin,
    img_loc4_packOffer_coin, img_loc5_packOffer_coin, img_loc6_packOffer_coin;

    /// <summary>
    /// The gem images repeat the button layout of the coin images, with N location images for gem
    /// button N, making 21 in total.
    /// </summary>
    public GameObject img_loc1_btn1_gem;
    public GameObject img_loc1_btn2_gem, img_loc2_btn2_gem;
    public GameObject img_loc1_btn3_gem, img_loc2_btn3_gem, img_loc3_btn3_gem;
    public GameObject img_loc1_btn4_gem, img_loc2_btn4_gem, img_loc3_btn4_gem, img_loc4_btn4_gem;
    public GameObject img_loc1_btn5_gem, img_loc2_btn5_gem, img_loc3_btn5_gem, img_loc4_btn5_gem, img_loc5_btn5_gem;
    public GameObject img_loc1_btn6_gem, img_loc2_btn6_gem, img_loc3_btn6_gem, img_loc4_btn6_gem, img_loc5_btn6_gem, img_loc6_btn6_gem;
    public GameObject motion_harkat_coin_kahesh, bg_almas, motion_harkat_almas, panel_free_rewards;

    /// <summary>
    /// These are references to end-of-game panels and buttons. None of the methods here uses them.
    /// </summary>
    public GameObject Panel_ruznameAkharBazi, ruzname_3dAkharBazi, Btn_share, Btn_tekrar_scene;
}
