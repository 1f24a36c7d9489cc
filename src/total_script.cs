/*
 * Holds the scene's shared state as public fields set in the Inspector, such as game-mode flags,
 * counters, UI texts, panels and option buttons, and implements the player-selection carousel with
 * its world-cup step. Each click handler starts a coroutine by its string name, and that coroutine
 * waits 0.4 seconds before changing anything. The forward step reads OptionGen.myTeam to pick a
 * team's index range and advances mainPlayerUI within it. It then turns mainPlayerUI into a
 * team-relative position and looks that position up through sandoogh_in_total.bazikonha2_arr and
 * OptionGen_in_total.options_value_masraf to enable or gray the play button and show a
 * purchase-lock panel. The world-cup next and back coroutines mirror each other: they toggle
 * person_worldCup and swap which buttons and panels are visible.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Core.Enums;
using Backtory.Core.Public;
using UnityEngine.Audio;


public partial class total_script : MonoBehaviour
{

	#region Declarations
	public bool ejaze_taghire_parametrHA_hengame_bazi;
	public bool R_AkharHarkat = false;
	//gamePlay_Eg_stp
	public bool etmame_time_shoot;
	bool timer_shoot_on = false;
	bool Amoozesh_shoot_done = false; //ba har bar baz shodane sahne mojadadan Amoozesh Shoot namayesh dade shavad"//
	public bool timer_off_shavad;

	public bool ejazeShoruBazi;
	public bool ejaze_bazi_offline;
	public bool playWithEnemy;

	public bool halate_marhaleii;
	public bool halate_Online;
	public bool halate_CUP;
	public int level; //filhal baray halate normal ast"// 0=supreStar level 1=profession

	public int numberEftekhar;
	public int gusheDarvaze2;
	public int gusheDarvaze3;
	public int tedadDribleMarhale;
	public int shekarAlmasMarhale;
	public int shekarStarMarhale;
	public int SHootSariiMarhale;

	public string mamuriatStar_2;
	public string mamuriatStar_3;

	public bool ma_Star_2_daryaftShod;
	public bool ma_Star_3_daryaftShod;

	public Text txt_tedadGoalZadeMarhale;
	public Text txt_tedadDribleMarhale;

	public GameObject Star1_gamePlay;
	public GameObject Star2_gamePlay;
	public GameObject Star3_gamePlay;

	public int tedadStarDaryafSHode; //baray namayesh da emteiaz morede natije marhale"//

	public bool endRandMarhale; //agar yeki asli amal kerd nabayad harkati anjam dahad"//
	public bool khordanZaminMarhaleii;  //baryukhordan zamin dar halat AshoteminZamin"//
	public bool goalNashodanMarhaleii;//baray goalNashodan dar halat AshoteminZamin"//

	public bool halate_zarbeAzad;
	public bool positionBall_zarbeAzad;
	public bool sandughBordZ_active;    //agar sandugh borde zemanmaand dar marhale namayesh dade shod yek gozine gave kamtar shavad"//
	public bool sandughBordZ_etmamTime;//toop akhar maze toop mirad birun birun badaz etmam zaman sandogh inra shorue mikonad"//
	public bool selectKart_sandughRuzane;   //har dafe yek kart emtiazi ruzane entekhab konad hala natijeye on tamrin ra befahmad"//
	public bool halate_taminat_uzi;//marhalei ke ta x goal bayad bezanim"//
	public int tedadGoal_taminat_uzi; //baray goal zadan dar halate taminat uzi estefade mishavad"// halate AshoteminZamin
	public float faseleTaDarvaze_taminat_uzi;
	public bool lastRoundMarhale;
	public bool pauseGame;

	public int drible_chalesh;
	public int almas_chalesh;
	public int starINgameplay_chalesh;
	public int percent_Chalesh_progres_curr;
	public bool ejazeHarkat_RolBall;

	public bool nabudKardaneBOLUK;
	public bool showAnimCAMERAfristmarhale;
	public bool Cancel_AnimCAMfristmarhale;
	public GameObject BtnCancelACF;

	public GameObject panel_lernMove;
	public GameObject Panel_PeykanEshare_avalNasb;
	public GameObject morabbi_marhaleii;

	//-Amuzesh//
	public bool lernMove_anjamShod;
	public bool avans_OldUserForNewGP;
	/// <summary>
	/// Hidden together with panelAmuzesh by closeAmoozesh_shoot.
	/// </summary>
	public GameObject AmuzehShootPanel;
	public GameObject panelAmuzesh;

	//-Tamrin//
	public bool halate_tamrini;
	public bool halate_tamrini_rast;
	public bool halate_tamrini_chap;
	public bool halate_tamrini_paresh;
	public Image Im_tamrini_rast;
	public Image Im_tamrini_chap;
	public Image Im_tamrini_paresh;

	//-bazikon Choice//- For_UI + For_Eg //
	public int hadafDarvaze_almas;

	public bool almas_dametGarm;  //baray almasi ke dametgarm ast//

	public int team_enemy; //0=Brazil-real 1=Vincent-city 2=France-parisJermaian//50 distributeEnemy
	private int team_enemy_temp;
	public int team_enemy_ruzname;


	public bool reset_game;
	public int curent_timeTur_enferadi;
	public bool shanse2bareShoot;

	public bool reset_khushe; // nazar kharide doobare tahe bemanad "//
	public int khusheSub_game;

	public bool end_partabSeke;
	public GameObject partabSeke;
	public bool charkheshCameraTamamSHod_total;

	//-Result_Test//
	public int tedadGoal_karbar;
	public int tedadGoal_ES;
	public int randFisnish_karbar;
	public int randFisnish_ES;

	//-Bazi_Offline//

	public bool penalty_offline;
	public int tedadGoal_penalty_offline;
	public float faseleTaDarvazePenalty; // bejagh , nashod , Aut//

	//-Tizer-//
	public bool finish_tizer;

	// When Player Mosbat --- >         Enemy Manfi
	//------------------Online_Event-------------------//

	public bool matris;

	//StateHandler_eg+Main_s
	public int eventEnemy;
	public bool HalateUI;

	public GameObject mainExtra;  //Mainextra=Arms + *						// *= Marz(Tir-Kornar)_Cup(ghofl_jareme)
	public GameObject zamin;

	/// <summary>
	/// Global index of the player shown in the selection carousel. delay_next_bazikon increments it
	/// only while it is below the current team's upper bound, and for teams "0" and "1" it jumps
	/// over 5 and 12.
	/// </summary>
	public int mainPlayerUI;
	public int EnemyPeydaShod;
	/// <summary>
	/// Set true by delay_next_person_worldCup and false by delay_back_person_worldCup; these
	/// coroutines only write it and never read it.
	/// </summary>
	public bool person_worldCup;

	//**********Option_defae**************//

	public bool bordi;
	public bool bakhti;

	public bool mosaavi_kardi;
	/// <summary>
	/// Cleared on every forward step of the carousel in delay_next_bazikon, whether or not
	/// mainPlayerUI actually advances.
	/// </summary>
	public bool shadiEntekhabUI;
	private int random_show_show_dialog_goal_shodan;

	public int tedadGoalZade;

	public int entekhabMainPlayer;
	public bool total_chCamera_ghableAZharekate;
	public bool total_shodi_cr7;
	public bool total_shodi_gitar;
	public bool total_shodi_gun;
	public bool total_shodi_victory2;
	public bool total_shodi_victory3;
	public bool total_shodi_victory4;
	public bool total_shodi_victory5;
	public bool total_shodi_victory6;
	public bool total_shodi_tratcor;
	public bool total_shadi_f14;
	public bool enemy_shodi_gitar;
	public bool enemy_shodi_gun;
	public bool enemy_shodi_tratcor;
	public bool enemy_shadi_f14;
	//--------------------------------//
	public bool total_Ball_atashi;
	public bool total_Ball_donbaledar_ring;
	public bool total_Ball_enfejar_ghoal_shodan;
	//-------------------------------------//
	public bool total_nokePA_R_donbaledar_sade;
	public bool total_nokePA_L_donbaledar_sade;
	public bool total_m_dast_R_donbaledar_sade;
	public bool total_m_dast_L_donbaledar_sade;

	//--------------------------------//
	public bool total_Separ_sade_badan;
	public int total_tedad_separ_sade;

	//--------------------------------//

	public bool total_Separ_ghodrati_badan;
	public int total_tedad_separ_ghodrati;

	//--------------------------------//

	public bool total_dirble_zeidani_bezan;

	//--------------------------------//

	public bool total_shoot_sade_bezan;
	public bool total_shoot_bargardoon_bezan;
	public bool total_shoot_acrobat_bezan;

	public GameObject copy_All;
	public bool nabudKardaneCopyALL;
	public bool nabudKardaneEnemyHA;

	public bool ghoflGoaler_esm;
	public bool barkhordToopBAgoaler;
	public bool birunZadaneToop;
	//--------------------------------//
	public bool leyzer1;
	public bool leyzer2;
	public bool leyzer3;
	public bool leyzerEnemy;

	public int doodza_makan;
	public int enfejari_makan;
	public int roghan_makan;
	public bool goaler_gij;

	public int jadoogar1;
	public int jadoogar2;
	public int jadoogar3;
	public bool kalagh;
	public bool masti;
	public bool barghe_varzeshgah;
	public bool zaribZedSepar;

	private int halet_hava_send;
	private int halet_hava_recive;

	//==========get_from_server==========//
	public Text CurrentUserText;
	//------------------------------
	public InputField StarInput;
	public InputField CoinInput;
	public InputField noteTitleInput;
	public InputField notePriorityInput;
	public Toggle notePinnedToggle;

	public InputField categoryInput;
	public InputField skillInput;

	public InputField messageInput;

	public Text txt_ThisPlayerName;
	public Text txt_ThisPlayerGoal;
	public Text txt_ThisPlayerTajrobe;
	public Text txt_ThisPlayerName_marhalei;
	public Text txt_OtherPlayerName;
	public Text txt_OtherPlayerGoal;
	public Text txt_OtherPlayerTajrobe;

	public Sprite gray_light;
	public Sprite red_light;
	public Sprite green_light;

	/// <summary>
	/// Sibling component references that must be assigned in the Inspector. delay_next_bazikon
	/// dereferences sandoogh_in_total, OptionGen_in_total and btn_Handeler_in_total without null
	/// checks, so leaving any of them unset throws a NullReferenceException when the next button is
	/// used.
	/// </summary>
	public colider_tuye_darvaze colider_tuye_darvaze_Script;
	public OptionGen OptionGen_in_total;
	/// <summary>
	/// Supplies the img_btn_blue and img_btn_gray sprites that delay_next_bazikon swaps onto
	/// btn_raghib_shansi.
	/// </summary>
	public btn_Handeler btn_Handeler_in_total;
	public sandoogh sandoogh_in_total;
	public ui_sound ui_sound_in_total;
	public Engage_mgr Engage_mgr_in_total;
	public gamePlay_Eg_stp gamePlay_Eg_stp_in_total;
	public learnOption_Eg_stp learnOption_Eg_stp_in_total;
	public group_mgr group_mgr_in_total;
	public bool niaz_be_start_aval_zamin;
	//------------------------------
	public bool halet_Amoozesh_Eg;

	public Text txt_Ready_Start;
	public Text txt_Time_play;

	public GameObject Panel_Main_Scene;
	public GameObject Panel_Game;
	public GameObject panel_check_net;

	public bool SHoruShadiGoal;
	public bool EtmamShadiGoal;

	public bool khordan_zamin;
	public bool End_game;

	private bool bordi_or_bakhti;

	public int coiin_result_game;
	public int geem_result_game;

	public GameObject Panel_game_end;
	public GameObject Panel_dialog_goal_voidan;

	private bool this_EtmamShadiGoal;
	private bool other_EtmamShadiGoal;

	private string str_payam;
	private string str_khordan_zamin;
	private string str_EtmamShadiGoal;
	private string str_raand_finish;

	private int this_avator;
	private int other_avator;

	private string ThisPlayerName;
    public string OtherPlayerName;

	private string this_userId;
	private string other_userId;

	public Text txt_coutdown;
	public Text txt_coutdown_marhalei;
	public Text txt_raandCounter;

	int lig_counter_send;
	int lig_counter_recive;

	int tedad_raandhaye_game;
	int tedad_goalhaye_game;

	private bool this_raand_finish;
	private bool other_raand_finish;

	public bool this_khordan_zamin;
	private bool other_khordan_zamin;

	public bool this_goal_nashodan;
	public bool this_goal_nashodan2;
	private bool other_goal_nashodan;
	private int tedadGoalZade_show;
	private int maxGoal_beine_thispalayer_other;

	private int MyCup;

	public AudioClip[] clips;
	public AudioMixerGroup output;
	public int clip_number;

	public GameObject sound_search_matching;
	/// <summary>
	/// Shown whenever btn_raghib_shansi is disabled in delay_next_bazikon and hidden whenever it is
	/// enabled, so exactly one of the two states is visible after each forward step.
	/// </summary>
	public GameObject lock_button;
	public Button next_btn;
	/// <summary>
	/// next_btn and btn_next_person_worldCup trade visibility when the carousel reaches a team's
	/// last index. back_btn and btn_back_person_worldCup trade visibility when the world-cup step
	/// is entered and left.
	/// </summary>
	public Button btn_next_person_worldCup;
	public Button back_btn;
	public Button btn_back_person_worldCup;
	/// <summary>
	/// Team-relative position of the centered player, starting at 1. For team "0" it equals
	/// mainPlayerUI, and for teams "1" and "2" the previous team's upper bound is subtracted. Its
	/// value minus one is used both as the bazikonha2_arr index and as the lock-panel switch key.
	/// </summary>
	public int bazikon_center_in_arr;
	/// <summary>
	/// The six purchase-lock panels are all hidden at the start of each forward step. The switch on
	/// bazikon_center_in_arr minus one then re-shows at most one of them, for keys 1 to 6.
	/// </summary>
	public GameObject Panel_lock_kharid_bazikon1;
	public GameObject Panel_lock_kharid_bazikon2;
	public GameObject Panel_lock_kharid_bazikon3;
	public GameObject Panel_lock_kharid_bazikonGirl1;
	public GameObject Panel_lock_kharid_bazikonGirl2;
	public GameObject Panel_lock_kharid_bazikonOstoreh;
	/// <summary>
	/// Toggled as a pair with Panel_btnHaye_bazi: entering the world-cup step shows this panel and
	/// hides the play buttons, and leaving reverses both.
	/// </summary>
	public GameObject Panel_btn_gray;
	public GameObject Panel_btnHaye_bazi;
	/// <summary>
	/// Enabled with the blue sprite when the selected player's stored count is above zero;
	/// otherwise it is disabled with the gray sprite.
	/// </summary>
	public Button btn_raghib_shansi;

	//-----payam----//
	private long optionValue;
	private string card_name;

	public GameObject Panel_payam_for_send;
	public Text txt_payam_recive;
	public Text txt_payam_send;
	public Text txt_payam1;
	public Text txt_payam2;
	public Text txt_payam3;
	public Text txt_payam4;
	public Text txt_payam5;
	public Text txt_payam6;
	public Text txt_payam7;
	public Text txt_payam8;

	public Image bg_payam_recive;
	public Image bg_payam_send;
	private bool payam_is_select;
	private bool send_game_event;
	private int number_of_payam_select;

	public GameObject Panel_defaei_option;
	public Text txt_defaei_title;
	public Text txt_defaei_option_name_send;
	public string str_option_defaei_emal_mishavad;

	public Button btn_narenjak_doodza;
	public Button btn_roghan_dar_masir;
	public Button btn_narenjak_enfejari;
	public Button btn_jadoogar1;
	public Button btn_laser;
	public Button btn_chizkhor_kardan_bazikon;
	public Button btn_parandeye_shytoon;
	public Button btn_ghate_barghe_varzeshga;
	public Button btn_jadoogar2;
	public Button btn_zarib_zed_separ;

	private Vector3 Start_position_narenjak_doodza;
	private Vector3 Start_position_roghan_dar_masir;
	private Vector3 Start_position_narenjak_enfejari;
	private Vector3 Start_position_jadoogar1;
	private Vector3 Start_position_laser;
	private Vector3 Start_position_chizkhor_kardan_bazikon;
	private Vector3 Start_position_parandeye_shytoon;
	private Vector3 Start_position_ghate_barghe_varzeshga;
	private Vector3 Start_position_jadoogar2;
	private Vector3 Start_position_zarib_zed_separ;

	public string str_narenjak_doodza;
	public string str_roghan_dar_masir;
	public string str_narenjak_enfejari;
	public string str_jadoogar1;
	public string str_laser ;
	public string str_chizkhor_kardan_bazikon;
	public string str_parandeye_shytoon;
	public string str_ghate_barghe_varzeshga ;
	public string str_jadoogar2;
	public string str_zarib_zed_separ;

	public Image img_option_recive;
	public Image img_option_recive_online;
	public Text txt_option_recive;

	public string str_other_khordan_zamin;
	public string str_other_goal_nashodan;

	public Sprite img_other_goal_nashodan;
	public Image img_raand_finish_recive;
	public Text txt_raand_finish_recive;

	public GameObject panel_raand_finish_recive;
	public GameObject panel_option_recive;
	public GameObject panel_option_recive_online;

	private int option_defaei_id_for_send;
	private bool option_bargh_1_estefade;
	private bool option_giji_1_estefade;

	public GameObject Panel_defaei_option_ziri;
	public Text txt_defaei_show;

	public GameObject Panel_hamlei_option;
	public Text txt_hamlei_title;

	public Button btn_Separ_sade;
	public Button btn_Separ_ghodrati;
	public Button btn_darvazeban_gij;
	public Button btn_darvazeban_hang;

    private int option_hamlei_id_for_use;
	private bool option_hamlei_is_select;

	public Text txt_hamlei_show;

	public Sprite ghofl_img;

	public GameObject Panel_hamlei_option_marhaleii;
	public GameObject Panel_hamlei_option_dekori;

	public GameObject panel_Separ_sade_marhaleii;
	public GameObject panel_Separ_ghodrati_marhaleii;
	public GameObject panel_darvazeban_hang_marhaleii;
	
	public Button btn_Separ_sade_marhaleii;
	public Button btn_Separ_ghodrati_marhaleii;
	public Button btn_darvazeban_hang_marhaleii;

	public Image img_Separ_sade_marhaleii_ghofl;
	public Image img_Separ_ghodrati_marhaleii_ghofl;
	public Image img_darvazeban_hang_marhaleii_ghofl;

	public Image img_plus_Separ_sade_marhaleii;
	public Image img_plus_Separ_ghodrati_marhaleii;
	public Image img_plus_darvazeban_hang_marhaleii;

	public Text txt_tedad_Separ_sade_marhaleii;
	public Text txt_tedad_Separ_ghodrati_marhaleii;
	public Text txt_tedad_darvazeban_hang_marhaleii;

	private bool zaraban;

	public GameObject Panel_kharid_option_in_gamePlay_off;
	public Image img_option_unlock;

	public Text txt_option_name;
	public Text txt_coin_for_kharid;

	public bool vaghfe_kharid;

    public int number_card_temp;

	public GameObject Panel_shodiha;
	public Text txt_shodi_title;

	public Button btn_shodi_gun;
	public Button btn_shodi_gitar;
	public Button btn_shodi_tratcor;
	public Button btn_shodi_f14;

	private int option_shodi_id_for_use;

	public Text txt_shodi_show;

	public GameObject Panel_hamlei2_1;
	public GameObject Panel_hamlei2_2;
	public GameObject Panel_hamlei2_3;

	public Text txt_Panel_hamlei_title;

	public Button btn_Ball_sade;
	public Button btn_Ball_atashi;
	public Button btn_Ball_enfejar_ghoal_shodan;
	public Button btn_drible_sade;
	public Button btn_jump_poshtak;
	public Button btn_dirble_zeidani;
	public Button btn_shoot_sade;
	public Button btn_shoot_bargardoon;
	public Button btn_shoot_acrobat;

	private int option_hamlei2_id_for_use;

	private int time_baraye_test_internet;

	public GameObject panel_vs;
	public Text this_player_name_txt;
	public Text other_player_name_txt;
	public Text other_player_name_farsi_txt;

	public Image this_player_avator;
	public Image other_player_avator;

	public Image this_arm_team;
	public Image other_arm_team;

	public Text this_value_tajrobe;
	public Text other_value_tajrobe;

	public Text searching_txt;
	public string str_harif_found;

	public Image this_player_avator_inGame;
	public Image other_player_avator_inGame;

	public Image this_arm_team_inGame;
	public Image other_arm_team_inGame;

	public GameObject Panel_montazer_sync_ba_harif;
	public GameObject bg_player_left;
	public GameObject sound_ui_bg;

	public bool bazi_dar_hEsi; // agar dar hale hesi bashad bazi zamanmahe mishavad"//
	public bool hTamrini;

	public GameObject Panel_offline_result;
	public Text txt_thisGoal_offline;

	public int tajrobe_result_game;

	private int center_btn_click;
	private int left_btn_click;
	private int right_btn_click;

	public GameObject panel_anim_harakat_darvazeban;
	public Button btn_try_karbar_harakat_darvazeban;

	private Scene scene_in_update_func;

	private BacktoryMatchMaking mm;

	public GameObject sound_find_enemy;
	private BacktoryRealtimeGame realtimeGame;

	public Image img_for_reload_scnce;
	public GameObject Scrol_Marahel;


	public Text txt_rtl_msg_goal_shodan;


	int counter = 0;
	int avator_counter1 = 0;
	int avator_counter2 = 0;
	//--------------------------------------------Optimize_change_scen
	public GameObject Panel_help_morabi;
	public GameObject harif_avatar;
	public morabi morabi_in_total;

	bool harif_offline_shode;
	string vazite_harif_send_be_man = "";

	bool taghalob_kardam = false;
	bool other_player_left = false;

	int paused_counter = 0;

	public Image img_time_shoot_progress;
	public Image bg_progress;

	public Image img_time_shoot_progress_marhalei;
	public Image bg_progress_marhalei;

	public GameObject panel_user_taghalob;

	public motion_zaraban_ui zaraban_btn_separ;

	public GameObject Panel_levelUP_reward;
	public GameObject Panel_Unlock_lig_jadid;
	public GameObject Panel_tajrobe_laghab_UP;
	public Text txt_laghab_jadid;
	public Text txt_lig_UNlocked;

	public Text levelUP1;
	public Text levelUP2;
	public Text levelUP3;
//--------------------------------------------------------------------------
	public GameObject tizer;
	public GameObject Panel_tizer;

	#endregion

	/// <summary>
	/// Deactivates both tutorial panels in one call so that neither remains over the game view;
	/// calling it when they are already hidden has no further effect.
	/// </summary>
	public void closeAmoozesh_shoot()
	{
		panelAmuzesh.SetActive(false);
		AmuzehShootPanel.SetActive(false);
	}

	//-----------------------START_MOVE_BAZIKON-------------------//

	public void onClick_next_bazikon()
	{
		// StartCoroutine with a string looks up the IEnumerator by name on this MonoBehaviour, so
		// renaming delay_next_bazikon without updating this string only produces a runtime error
		// log. Each tap starts an independent coroutine.
		StartCoroutine("delay_next_bazikon");
	}

	/// <summary>
	/// Advances the carousel by one player after a 0.4-second wait. It raises palyer_change, hides
	/// all lock panels, shows back_btn, then increments mainPlayerUI within the range of the team
	/// named by OptionGen.myTeam. From the team-relative position it reads the stored count for
	/// that player to enable or gray btn_raghib_shansi. At the team's last index it swaps next_btn
	/// for the world-cup button. At the bound no increment happens, but the lock panels are still
	/// reset and one is re-shown.
	/// </summary>
	IEnumerator delay_next_bazikon()
	{
		// State changes only after this wait, so two taps within 0.4 seconds run two coroutines
		// and advance two players.
		yield return new WaitForSeconds(0.4f);
		palyer_change = true;
		// Gives the switch below a value when no team branch runs; for teams other than "0" it
		// then holds the global index rather than a team-relative one.
		bazikon_center_in_arr = mainPlayerUI;

			// Clear every lock panel first so that only the one chosen by the switch at the end
			// stays visible.
			Panel_lock_kharid_bazikon1.SetActive(false);
			Panel_lock_kharid_bazikon2.SetActive(false);
			Panel_lock_kharid_bazikon3.SetActive(false);
			Panel_lock_kharid_bazikonGirl1.SetActive(false);
			Panel_lock_kharid_bazikonGirl2.SetActive(false);
			Panel_lock_kharid_bazikonOstoreh.SetActive(false);

			shadiEntekhabUI = false;


			//for button back---------------------------
			back_btn.gameObject.SetActive(true);
			// The increment runs only while mainPlayerUI is below this team's bound, so once the
			// last index is reached further taps leave it unchanged.
			if (OptionGen.myTeam == "0" && mainPlayerUI < hadaksare_shomare_bazikon_team0)
			{
				mainPlayerUI++;
				
				// Stepping from 4 gives 5, which becomes 7, so indices 5 and 6 are never shown for
				// this team.
				if (mainPlayerUI == 5) {
					mainPlayerUI = 7;
				}
				
				// Likewise 11 steps to 12, which becomes 14, so 12 and 13 are never shown.
				if (mainPlayerUI == 12) {
					mainPlayerUI = 14;
				}

				bazikon_center_in_arr = mainPlayerUI;
				// Logging only. The printed count is read at the player id itself, while the check
				// below reads at the id minus one.
				print("sandoogh_in_total.bazikonha2_arr[bazikon_center_in_arr-1]::"+sandoogh_in_total.bazikonha2_arr[bazikon_center_in_arr-1]);
				print("OptionGen_in_total.options_value_masraf[sandoogh_in_total.bazikonha2_arr[bazikon_center_in_arr-1]]::"+OptionGen_in_total.options_value_masraf[sandoogh_in_total.bazikonha2_arr[bazikon_center_in_arr-1]]);
				// bazikonha2_arr maps position minus one to a player id, and options_value_masraf
				// is read at that id minus one; a count above zero unlocks play. Example: position
				// 3 reads bazikonha2_arr[2], and if that holds 9, the count at
				// options_value_masraf[8] decides.
				if(OptionGen_in_total.options_value_masraf[sandoogh_in_total.bazikonha2_arr[bazikon_center_in_arr-1]-1]>0)
				{
					print("OptionGen_in_total.options_value_masraf[sandoogh_in_total.bazikonha2_arr[bazikon_center_in_arr-1]]::"+OptionGen_in_total.options_value_masraf[sandoogh_in_total.bazikonha2_arr[bazikon_center_in_arr-1]]);
					
					btn_raghib_shansi.interactable=true;
					btn_raghib_shansi.GetComponent<Image>().sprite = btn_Handeler_in_total.img_btn_blue;
					lock_button.gameObject.SetActive(false);

				}
				else
				{
					lock_button.gameObject.SetActive(true);
					btn_raghib_shansi.interactable=false;
					btn_raghib_shansi.GetComponent<Image>().sprite = btn_Handeler_in_total.img_btn_gray;
				}
				
				
			}
			else if (OptionGen.myTeam == "1" && mainPlayerUI < hadaksare_shomare_bazikon_team1)
			{
				mainPlayerUI++;
				
				if (mainPlayerUI == 5) {
					mainPlayerUI = 7;
				}
				
				if (mainPlayerUI == 12) {
					mainPlayerUI = 14;
				}
				
				// Team "1" indices follow team "0", so subtracting team0's bound gives the
				// position inside this team. Example: a bound of 15 and mainPlayerUI 17 give
				// position 2, which reads bazikonha2_arr[1].
				bazikon_center_in_arr = mainPlayerUI - hadaksare_shomare_bazikon_team0;
				if(OptionGen_in_total.options_value_masraf[sandoogh_in_total.bazikonha2_arr[bazikon_center_in_arr-1]-1]>0)
				{
					print("OptionGen_in_total.options_value_masraf[sandoogh_in_total.bazikonha2_arr[bazikon_center_in_arr-1]]::"+OptionGen_in_total.options_value_masraf[sandoogh_in_total.bazikonha2_arr[bazikon_center_in_arr-1]]);
					btn_raghib_shansi.interactable=true;
					btn_raghib_shansi.GetComponent<Image>().sprite = btn_Handeler_in_total.img_btn_blue;
					lock_button.gameObject.SetActive(false);
				}
				else
				{
					lock_button.gameObject.SetActive(true);
					btn_raghib_shansi.interactable=false;
					btn_raghib_shansi.GetComponent<Image>().sprite = btn_Handeler_in_total.img_btn_gray;
				}
				
				
			}
			else if (OptionGen.myTeam == "2" && mainPlayerUI < hadaksare_shomare_bazikon_team2)
			{
				// Team "2" has no skipped indices, and its position is measured from team1's
				// bound, for example bound 20 and mainPlayerUI 22 give position 2.
				mainPlayerUI++;
				
				bazikon_center_in_arr = mainPlayerUI - hadaksare_shomare_bazikon_team1;
				
				if(OptionGen_in_total.options_value_masraf[sandoogh_in_total.bazikonha2_arr[bazikon_center_in_arr-1]-1]>0)
				{
					btn_raghib_shansi.interactable=true;
					btn_raghib_shansi.GetComponent<Image>().sprite = btn_Handeler_in_total.img_btn_blue;
					lock_button.gameObject.SetActive(false);
				}
				else
				{
					lock_button.gameObject.SetActive(true);
					btn_raghib_shansi.interactable=false;
					btn_raghib_shansi.GetComponent<Image>().sprite = btn_Handeler_in_total.img_btn_gray;
				}
				
				
			}
			
			
			// At the team's last index the normal next button is replaced by the world-cup button.
			// The equality test means an index that jumped past the bound does not trigger the
			// swap.
			if(OptionGen.myTeam=="0"&&mainPlayerUI==hadaksare_shomare_bazikon_team0)
			{
				
				next_btn.gameObject.SetActive(false);           //for next_btn__person_worldCup-----
				btn_next_person_worldCup.gameObject.SetActive(true);
				
			}
			else if(OptionGen.myTeam=="1"&&mainPlayerUI==hadaksare_shomare_bazikon_team1)
			{
				
				next_btn.gameObject.SetActive(false);
				btn_next_person_worldCup.gameObject.SetActive(true);
				
			}
			else if(OptionGen.myTeam=="2"&&mainPlayerUI==hadaksare_shomare_bazikon_team2)
			{
				next_btn.gameObject.SetActive(false);
				btn_next_person_worldCup.gameObject.SetActive(true);   
				
			}
			
			
			// Keys 1 through 6 each map to one purchase-lock panel, and any other key leaves all
			// six hidden. Example: position 4 gives key 3 and shows Panel_lock_kharid_bazikon3.
			switch (bazikon_center_in_arr-1)
			{  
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
	/// Like the other click handlers, this only schedules the coroutine by name, so the visible
	/// change follows after the 0.4-second delay.
	/// </summary>
	public void btn_next_person_worldCup_click()
	{
		StartCoroutine("delay_next_person_worldCup");	
	}
	
	/// <summary>
	/// Enters the world-cup step: it sets person_worldCup, covers the play buttons with the gray
	/// panel, hides the world-cup next button and replaces back_btn with the world-cup back button.
	/// delay_back_person_worldCup reverses each of these changes.
	/// </summary>
	IEnumerator delay_next_person_worldCup()
	{
		yield return new WaitForSeconds(0.4f);
		
		person_worldCup = true;
		
		Panel_btn_gray.SetActive(true);
		Panel_btnHaye_bazi.SetActive(false);
		btn_next_person_worldCup.gameObject.SetActive(false);
		
		back_btn.gameObject.SetActive(false);
		
		btn_back_person_worldCup.gameObject.SetActive(true);
		
	}	

	public void btn_back_person_worldCup_click()
	{
		StartCoroutine("delay_back_person_worldCup");	
	}

	/// <summary>
	/// Leaves the world-cup step by restoring the panels and buttons that
	/// delay_next_person_worldCup changed. btn_next_person_worldCup is shown again so that the step
	/// can be re-entered.
	/// </summary>
	IEnumerator delay_back_person_worldCup()
	{
		
		yield return new WaitForSeconds(0.4f);
		
		person_worldCup = false;
		
		Panel_btn_gray.SetActive(false);
		Panel_btnHaye_bazi.SetActive(true);
		
		btn_back_person_worldCup.gameObject.SetActive(false);
		back_btn.gameObject.SetActive(true);
		btn_next_person_worldCup.gameObject.SetActive(true);
		
	}        

	/// <summary>
	/// Schedules the coroutine named delay_back_bazikon; as with the other handlers, the string
	/// must match the method name exactly or Unity only logs an error.
	/// </summary>
	public void onClick_back_bazikon()
	{
		StartCoroutine("delay_back_bazikon");	
	}
}
