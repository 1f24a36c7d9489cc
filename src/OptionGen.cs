/*
 * Loads the player's items, currencies and match totals from PlayerPrefs into the shared store
 * itemOfOption_temp, orders the items into 84 display slots and builds the item cards; item
 * upgrades and avatar choices edit that store, and update_options_on_server_offline copies it back
 * into PlayerPrefs. Each item is one long whose decimal digits are read by position: value % 1000
 * is the count, the thousands digit is an arena number, the ten-thousands digit is a flag, and the
 * hundred-thousands digit is the level shown on the card. Read_Option must run first, because it
 * creates the store and resets the slot arrays and counters. It then feeds every item through
 * sort_options and finally hands the slots to inset_title_row and instantiate_options. Labels,
 * lock panels and avatar images are only touched when the active scene has build index 1, and a
 * few other build indices pick different follow-up calls.
 */
using Backtory.Core.Public;
using GameAnalyticsSDK;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// A single MonoBehaviour whose public fields are wired in the scene. Most methods dereference
/// those UI references and collaborators without null checks, so each one used under a given scene
/// build index must be assigned in that scene.
/// </summary>
public class OptionGen : MonoBehaviour
{
    /// <summary>
    /// Number of display slots. It equals the 0x54 (84) length given to inputValue, option_id,
    /// options_value_masraf and goal_imgs, so a loop bounded by it stays inside all four arrays.
    /// </summary>
    private const int tedad_khanehaye_option_id_inputvalue_img_goal = 84;
    private Sprite temp_sprite;
    /// <summary>
    /// Card prefab cloned once for each real item by instantiate_options. Its txt_OptionValue,
    /// txt_OptionLevel, icon_img and btn_info_Option2 references are all written there, so the
    /// prefab must have them set.
    /// </summary>
    public OptionClass goalPrefab;
    /// <summary>
    /// The card most recently picked through btn_info_option2. ertegha_option reads its level text
    /// and upgrade price from here, so a card must be picked before an upgrade is attempted.
    /// </summary>
    public OptionClass option_baraye_ertegha;
    public string[] Option_Name_arr = new string[0x38];
    /// <summary>
    /// Indexed by option id minus 1 to give each card its latin_Name. ertegha_option uses that name
    /// as the key into itemOfOption_temp, so entry n-1 must hold the same key that Read_Option
    /// stores for option id n.
    /// </summary>
    public string[] Option_latin_Name_arr = new string[0x38];
    public string[] Option_type_karkad_arr = new string[3];
    public string[] Option_scope_Amalkad_arr = new string[3];
    public string[] Option_kamyabi_arr = new string[3];
    public string[] Option_discription_arr = new string[0x38];
    public string[] Option_whatHappenLevelUp_arr = new string[0x38];
    /// <summary>
    /// Collaborator that ertegha_option and delay_show_panel_option drive for sounds (clip_number,
    /// ejaze_soundPlay, sound_play), the coin shortage panel and scene reloads. Read_Option also
    /// calls its scene-specific setup methods.
    /// </summary>
    public btn_Handeler btn_handler_in_optionGen;
    public btnRelateBacktory btnRelateBacktory_in_optionGen;
    public Engage_mgr Engage_mgr_in_optionGen;
    public group_mgr group_mgr_in_optionGen;
    public Tur_mgr Tur_mgr_in_optionGen;
    public Color[] co;
    /// <summary>
    /// Shows the count of the card chosen in btn_info_option2, copied from that card's value label.
    /// </summary>
    public Text ResultText;
    public Text ResultText2;
    public Text MessageText;
    private float chartHieght;
    private float scale_cube1;
    /// <summary>
    /// Team code read from PlayerPrefs. "0", "1" and "2" choose the esteghlal, perspolis and
    /// tractor sprite arrays respectively. Any other value makes Read_Option skip every
    /// team-dependent item, so those keys never reach the store.
    /// </summary>
    public static string myTeam;
    public Image myTeam_img;
    public int myAvator_current;
    public Image myAvator_current_img;
    private string my_username_str;
    /// <summary>
    /// Arena number of the player, parsed from PlayerPrefs in Read_Option. sort_options and
    /// inset_title_row compare it with the thousands digit of each item value.
    /// </summary>
    public static int arena_id;
    /// <summary>
    /// Packed item value for each display slot. Read_Option fills every slot with 100, which
    /// instantiate_options skips as empty. inset_title_row writes -1, -2 or -3 into filler slots,
    /// and any negative slot becomes an empty cell.
    /// </summary>
    private long[] inputValue = new long[0x54];
    private int optionVl;
    /// <summary>
    /// Count (value % 1000) of each item, indexed by option id minus 1 rather than by slot, so
    /// other code can look up an item's count without knowing where it was sorted.
    /// </summary>
    public int[] options_value_masraf = new int[0x54];
    /// <summary>
    /// Option id (1-based) of the item in each slot, moved together with inputValue whenever
    /// entries shift. A 0 marks a slot with no item assigned.
    /// </summary>
    private int[] option_id = new int[0x54];
    /// <summary>
    /// Icon for each item, indexed by option id minus 1 like options_value_masraf.
    /// instantiate_options reads it through option_id so that the icon follows the item to whatever
    /// slot it was sorted into.
    /// </summary>
    public Sprite[] goal_imgs = new Sprite[0x54];
    /// <summary>
    /// Packed value of the default player item. Read_Option parses it from PlayerPrefs and sorts it
    /// as option id 1, choosing the sprite by myTeam.
    /// </summary>
    public long bazikonDefault;
    public long bazikon1;
    public long bazikon2;
    public long bazikon3;
    public long bazikon4;
    public long bazikonOstoreh1;
    public long bazikonOstoreh2;
    public long bazikonGirl1;
    public long bazikonGirl2;
    public Sprite[] team_imgs = new Sprite[3];
    public Sprite[] bazikon_perspolis_imgs = new Sprite[7];
    public Sprite[] bazikon_esteghlal_imgs = new Sprite[7];
    public Sprite[] bazikon_tractor_imgs = new Sprite[7];
    /// <summary>
    /// Item fields such as this one hold the whole packed long read from PlayerPrefs, not just the
    /// count. The count that labels show is always derived as value % 1000.
    /// </summary>
    private long Separ_sade;
    public Sprite separ_sade_imgs;
    private long Separ_ghodrati;
    public Sprite separ_ghodrati_imgs;
    public Sprite[] shodi_imgs = new Sprite[5];
    public Sprite[] narenjak_imgs = new Sprite[2];
    private long jimi_eskelet;
    private long jimi_runner;
    private long jimi_dozd;
    private long jimi_eshghe_bazi;
    private long laser;
    public Sprite laser_imgs;
    private long shodi_cr7;
    private long shodi_gun;
    private long shodi_gitar;
    private long shodi_tratcor;
    private long shodi_f14;
    private long narenjak_enfejari;
    private long narenjak_doodza;
    public Sprite[] jadoogar_imgs = new Sprite[3];
    private long jadoogar1;
    private long jadoogar2;
    private long jadoogar3;
    /// <summary>
    /// Fixed in Read_Option to 0x18eef instead of being read from PlayerPrefs. The PlayerPrefs key
    /// of the same name goes into Ball_sade_estefade_tornoment_number.
    /// </summary>
    private long Ball_sade;
    private long Ball_atashi;
    private long Ball_enfejar_ghoal_shodan;
    public Sprite[] Ball_imgs = new Sprite[4];
    private long Ball_donbaledar_ring;
    /// <summary>
    /// Raw value of the "Ball_sade" PlayerPrefs key. Read_Option stores it here and does not sort
    /// it or put it into itemOfOption_temp.
    /// </summary>
    public long Ball_sade_estefade_tornoment_number;
    private long shoot_sade;
    private long shoot_bargardoon;
    private long shoot_acrobat;
    public Sprite[] shoot_imgs = new Sprite[3];
    private long drible_sade;
    private long jump_poshtak;
    private long dirble_zeidani;
    public Sprite[] drible_imgs = new Sprite[3];
    private long zarib_zed_separ;
    private long zaribe_coin;
    private long zaribe_cup;
    public Sprite[] zarib_imgs = new Sprite[3];
    public long gemNumber;
    public long coinNumber;
    public long tajrobeLevel;
    public long currentValueTajrobe;
    public long cupNmber;
    public long cupNmber_hafte;
    public long sumOf_Equal;
    public long sumOf_Goal;
    public long sumOf_Lost;
    public long sumOf_TedadeBazi;
    public long sumOf_Win;
    public long sumOf_TedadeBazi_temp;
    public Text txt_gem;
    public Text txt_coin;
    public Text txt_tajrobeLevel;
    public Text txt_currentValueTajrobe;
    public Text txt_cup;
    public Text txt_heart;
    private long darvazeban1;
    public Sprite[] darvazeban_imgs = new Sprite[4];
    private long darvazeban_gij;
    private long darvazeban_hang;
    private long darvazebanOstoreh;
    private long bus_joloo_darvaze;
    private long chizkhor_kardan_bazikon;
    private long roghan_dar_masir;
    private long parandeye_shytoon;
    private long leader_tablzan;
    private long ferdosipoor_boxor;
    private long divar_dahane_darvaze;
    private long ghate_barghe_varzeshga;
    public Sprite[] motefareghe_imgs = new Sprite[8];
    private long avator1;
    public Sprite[] avator_perspolis_imgs = new Sprite[11];
    public Sprite[] avator_esteghlal_imgs = new Sprite[11];
    public Sprite[] avator_tractor_imgs = new Sprite[11];
    private long avator2;
    private long avator3;
    private long avator4;
    private long avator5;
    private long avator6;
    private long avator7;
    private long avator8;
    private long avator9;
    private long avator10;
    private long avator11;
    public Sprite[] shoaar_imgs = new Sprite[5];
    private long shoaar1;
    private long shoaar2;
    private long shoaar3;
    private long shoaar4;
    private long shoaar5;
    private long shodi_adi1;
    public Sprite[] shodi_adi_imgs = new Sprite[6];
    private long shodi_adi2;
    private long shodi_adi3;
    private long shodi_adi4;
    private long shodi_adi5;
    private long shodi_adi6;
    private List<OptionClass> bars = new List<OptionClass>();
    public float speed_scale_cube1 = 5f;
    /// <summary>
    /// End of the first sorted group: items whose count is above zero. sort_options inserts the
    /// next such item at this index.
    /// </summary>
    private int option_active_g_sefr;
    /// <summary>
    /// End of the second group: items with count 0 and flag digit 1. It is always at or above
    /// option_active_g_sefr, because each insert into an earlier group also increments it.
    /// </summary>
    private int option_active_e_sefr;
    /// <summary>
    /// End of the third group: items with count 0, flag digit 0 and an arena digit equal to
    /// arena_id.
    /// </summary>
    private int option_not_found;
    /// <summary>
    /// End of the fourth group, which takes every item not caught by the three earlier tests.
    /// </summary>
    private int option_not_active;
    /// <summary>
    /// Slot returned by the last sort_options call. Read_Option writes the item's value and id
    /// there right after each call.
    /// </summary>
    private int slot;
    private int z = 1;
    /// <summary>
    /// Size of the first header filler block added by inset_title_row. Zero means no block has been
    /// added yet, which limits it to one block per read. gap2 and gap3 do the same for the other
    /// two headers.
    /// </summary>
    private int gap1;
    private int gap2;
    private int gap3;
    /// <summary>
    /// Prefab for an empty cell. instantiate_options places one for each slot holding a negative
    /// value.
    /// </summary>
    public GameObject khali_option;
    private int txt_position = 1;
    private int txt_position2 = 1;
    private int txt_position3 = 1;
    /// <summary>
    /// Top index that sort_options shifts from. It starts at 3 and grows by one per insert, so
    /// entries from the last item up to this index stay at the 100 empty marker.
    /// </summary>
    private int optionCounter = 3;
    private string fourceUpdate_info;
    private string general_info;
    private string special_suggest;
    /// <summary>
    /// Lowest supported build number, read from PlayerPrefs. Read_Option compares it with this_vn
    /// to decide whether to show the update panel.
    /// </summary>
    public int vn_kamtarin;
    public long tornoment_number;
    public int num_lig_active;
    public int darsad_takhfif_1 = 100;
    private int taghirat_in_server;
    public int tedad_raand_bazi = 6;
    public int ejaze_hEsi = 1;
    /// <summary>
    /// Build number of this client (0x2d5 = 725). In Read_Option the update panel can open only
    /// when this value is below vn_kamtarin.
    /// </summary>
    public int this_vn = 0x2d5;
    /// <summary>
    /// Upgrade price in coins per current level, indexed by level minus 1 for levels 1 to 9. For
    /// example, a level 2 card costs 150.
    /// </summary>
    private readonly int[] levelUpCoin_arr = new int[] { 20, 150, 400, 0x3e8, 500, 0x3e8, 0x3e8, 0x7d0, 0x7d0 };
    private int level1UpCoin;
    private int level2UpCoin;
    private int level3UpCoin;
    private int level4UpCoin;
    private int level5UpCoin;
    private int level6UpCoin;
    private int level7UpCoin;
    private int level8UpCoin;
    private int level9UpCoin;
    /// <summary>
    /// Amount taken per upgrade, indexed by level minus 1. ertegha_option multiplies the entry by
    /// 1,000,000 before subtracting it from the item's packed value. For example, level 2 gives 4 ×
    /// 1,000,000.
    /// </summary>
    private readonly int[] levelUpTedadCard_arr = new int[] { 2, 4, 10, 20, 50, 100, 200, 500, 0x3e8 };
    private int level1UpTedadCard;
    private int level2UpTedadCard;
    private int level3UpTedadCard;
    private int level4UpTedadCard;
    private int level5UpTedadCard;
    private int level6UpTedadCard;
    private int level7UpTedadCard;
    private int level8UpTedadCard;
    private int level9UpTedadCard;
    /// <summary>
    /// Experience gained per upgrade, indexed by level minus 1. ertegha_option also uses it as the
    /// number of times to replay the upgrade sounds.
    /// </summary>
    private readonly int[] levelUpTajrobe_arr = new int[] { 3, 10, 0x19, 50, 0x19, 50, 50, 70, 70 };
    private int level1UpTajrobe;
    private int level2UpTajrobe;
    private int level3UpTajrobe;
    private int level4UpTajrobe;
    private int level5UpTajrobe;
    private int level6UpTajrobe;
    private int level7UpTajrobe;
    private int level8UpTajrobe;
    private int level9UpTajrobe;
    public bool IsSelected;
    public int Option_Active_Location;
    private string latin_Name;
    /// <summary>
    /// Static key-value store shared by every method here, and by any code that reads OptionGen
    /// directly. Read_Option replaces it with a new "PlayerOption" object, so methods that index it
    /// need a completed Read_Option first or they hit a null reference.
    /// </summary>
    public static BacktoryObject itemOfOption_temp;
    public string str_notfound;
    public string str_ulock_inUpArena;
    public string str_beZoodi;
    public sandoogh sandoogh_in_optionGen;
    public SponserBox_TimeDec timeDec_in_optionGen;
    public total_script total_in_optionGen;
    public static string timeServer;
    public static string timeServer_sec;
    private TimeSpan TimeSubtract;
    private int hourCurrent;
    private int minuteCurrent;
    private int secoundCurrent;
    private int hourStart;
    private int minuteStart;
    private int secoundStart;
    private int secoundMinet;
    private int minuteMinet;
    private int hourMinet;
    /// <summary>
    /// Static table of 57 rows with four ints each, kept as a class-level constant. It is not read
    /// by any of the methods shown in this class.
    /// </summary>
    public static int[,] options_peroperties = new int[,] { 
        { 1, 3, 0x7b, 1 }, { 1, 1, 3, 1 }, { 1, 1, 3, 1 }, { 1, 1, 3, 1 }, { 1, 1, 3, 1 }, { 1, 1, 3, 1 }, { 1, 1, 3, 1 }, { 1, 1, 3, 1 }, { 1, 1, 2, 1 }, { 1, 1, 3, 1 }, 
        { 1, 3, 0x7b, 1 }, { 1, 3, 0x7b, 1 }, { 2, 3, 0x7b, 2 }, { 2, 1, 2, 2 }, { 2, 1, 3, 2 }, { 2, 1, 3, 2 }, { 2, 1, 2, 2 }, { 2, 2, 0x17, 2 }, { 2, 1, 3, 2 }, { 2, 1, 3, 2 }, 
        { 2, 2, 2, 3 }, { 2, 3, 0x7b, 1 }, { 2, 3, 0x7b, 1 }, { 2, 3, 0x7b, 2 }, { 3, 3, 0x7b, 2 }, { 3, 1, 2, 2 }, { 3, 1, 2, 3 }, { 3, 1, 3, 2 }, { 3, 1, 3, 2 }, { 3, 2, 0x17, 3 }, 
        { 3, 1, 3, 3 }, { 3, 3, 0x7b, 2 }, { 3, 3, 0x7b, 2 }, { 3, 3, 0x7b, 2 }, { 4, 3, 0x7b, 3 }, { 4, 2, 3, 3 }, { 4, 2, 0x17, 3 }, { 4, 1, 3, 3 }, { 4, 2, 0x17, 3 }, { 4, 2, 0x17, 2 }, 
        { 4, 3, 0x7b, 3 }, { 4, 2, 0x17, 2 }, { 4, 3, 0x7b, 2 }, { 4, 3, 0x7b, 2 }, { 4, 3, 0x7b, 2 }, { 5, 1, 3, 3 }, { 5, 1, 3, 3 }, { 5, 2, 12, 3 }, { 5, 1, 3, 3 }, { 5, 2, 2, 3 }, 
        { 5, 1, 3, 3 }, { 5, 1, 3, 3 }, { 5, 3, 0x7b, 3 }, { 5, 3, 0x7b, 3 }, { 5, 3, 0x7b, 3 }, { 5, 3, 0x7b, 3 }, { 7, 6, 6, 6 }
    };
    /// <summary>
    /// Invite code. write_code_invite_game_properties generates it, and
    /// Read_Game_Properties_offline only prints it.
    /// </summary>
    public static string my_code_invite = "";
    private long Temp_playtime;
    public static string myCategory;
    public static string targetCategory;
    public GameObject Scrol_myOption_and_disOption;
    public GameObject panel_shop;
    public GameObject main_form_panel;
    public GameObject panel_check_net;
    public GameObject Panel_update_game;
    public GameObject panel_load_data_from_server;
    public GameObject panel_help_morabi;
    private bool option_display;
    /// <summary>
    /// Set to 1 by both property readers. It is public so other code can see that properties have
    /// been read.
    /// </summary>
    public int Read_game_state;
    public morabi morabi_in_OptionGen;
    /// <summary>
    /// Set to 2 whenever a save through update_options_on_server starts.
    /// </summary>
    public int vaziate_darkhaste_update_on_server;
    /// <summary>
    /// Read progress flag: Read_Option sets it to 1 on entry and to 2 once every item and stat has
    /// been loaded.
    /// </summary>
    public int vaziate_darkhaste_Read_Option;
    /// <summary>
    /// Text appended after the count on each item's second label, for example "45" plus this
    /// suffix.
    /// </summary>
    public string str_meghdar_moojod;
    /// <summary>
    /// Each item with a lock panel has a group like this one: a lock panel plus two labels.
    /// Read_Option toggles the panel by player level or by count, and writes the count into both
    /// labels, but only in scene build index 1.
    /// </summary>
    public GameObject Panel_gun_disable;
    public Text txt_ValueOf_shadi_gun;
    public Text txt_tedad_baraye_masraf_shadi_gun;
    public GameObject Panel_gitar_disable;
    public Text txt_ValueOf_shadi_gitar;
    public Text txt_tedad_baraye_masraf_shadi_gitar;
    public GameObject Panel_traktor_disable;
    public Text txt_ValueOf_shadi_traktor;
    public Text txt_tedad_baraye_masraf_shadi_traktor;
    public GameObject Panel_f14_disable;
    public Text txt_ValueOf_shadi_f14;
    public Text txt_tedad_baraye_masraf_shadi_f14;
    public GameObject Panel_cr7_disable;
    public Text txt_ValueOf_shadi_cr7;
    public Text txt_tedad_baraye_masraf_shadi_cr7;
    public GameObject Panel_adi1_disable;
    public Text txt_ValueOf_shadi_adi1;
    public Text txt_tedad_baraye_masraf_shadi_adi1;
    public GameObject Panel_adi2_disable;
    public Text txt_ValueOf_shadi_adi2;
    public Text txt_tedad_baraye_masraf_shadi_adi2;
    public GameObject Panel_adi3_disable;
    public Text txt_ValueOf_shadi_adi3;
    public Text txt_tedad_baraye_masraf_shadi_adi3;
    public GameObject Panel_adi4_disable;
    public Text txt_ValueOf_shadi_adi4;
    public Text txt_tedad_baraye_masraf_shadi_adi4;
    public GameObject Panel_adi5_disable;
    public Text txt_ValueOf_shadi_adi5;
    public Text txt_tedad_baraye_masraf_shadi_adi5;
    public GameObject Panel_adi6_disable;
    public Text txt_ValueOf_shadi_adi6;
    public Text txt_tedad_baraye_masraf_shadi_adi6;
    public GameObject Panel_doodza_disable;
    public Text txt_ValueOf_doodza;
    public Text txt_tedad_baraye_masraf_doodza;
    public GameObject Panel_roghan_disable;
    public Text txt_ValueOf_roghan;
    public Text txt_tedad_baraye_masraf_roghan;
    public GameObject Panel_enfejari_disable;
    public Text txt_ValueOf_enfejari;
    public Text txt_tedad_baraye_masraf_enfejari;
    public GameObject Panel_jadoogar1_disable;
    public Text txt_ValueOf_jadoogar1;
    public Text txt_tedad_baraye_masraf_jadoogar1;
    public GameObject Panel_laser_disable;
    public Text txt_ValueOf_laser;
    public Text txt_tedad_baraye_masraf_laser;
    public GameObject Panel_chizkhor_disable;
    public Text txt_ValueOf_chizkhor;
    public Text txt_tedad_baraye_masraf_chizkhor;
    public GameObject Panel_parande_disable;
    public Text txt_ValueOf_parande;
    public Text txt_tedad_baraye_masraf_parande;
    public GameObject Panel_bargh_disable;
    public Text txt_ValueOf_bargh;
    public Text txt_tedad_baraye_masraf_bargh;
    public GameObject Panel_jadoogar2_disable;
    public Text txt_ValueOf_jadoogar2;
    public Text txt_tedad_baraye_masraf_jadoogar2;
    public GameObject Panel_zed_separ_disable;
    public Text txt_ValueOf_zed_separ;
    public Text txt_tedad_baraye_masraf_zed_separ;
    public GameObject Panel_separ_disable;
    public Text txt_ValueOf_separ;
    public Text txt_tedad_baraye_masraf_separ;
    public GameObject Panel_ghodrati_disable;
    public Text txt_ValueOf_ghodrati;
    public Text txt_tedad_baraye_masraf_ghodrati;
    public GameObject Panel_gij_disable;
    public Text txt_ValueOf_gij;
    public Text txt_tedad_baraye_masraf_gij;
    public GameObject Panel_hang_disable;
    public Text txt_ValueOf_hang;
    public Text txt_tedad_baraye_masraf_hang;
    public GameObject Panel_atashi_disable;
    public Text txt_ValueOf_atashi;
    public Text txt_tedad_baraye_masraf_atashi;
    public GameObject Panel_zidani_disable;
    public Text txt_ValueOf_zidani;
    public Text txt_tedad_baraye_masraf_zidani;
    public GameObject Panel_bargardoon_disable;
    public Text txt_ValueOf_bargardoon;
    public Text txt_tedad_baraye_masraf_bargardoon;
    public GameObject Panel_acrobat_disable;
    public Text txt_ValueOf_acrobat;
    public Text txt_tedad_baraye_masraf_acrobat;
    /// <summary>
    /// Lock panel and image for each of the eleven avatar choices. Read_Option sets the team's
    /// sprite and shows the lock panel while that avatar's count is 0 or less.
    /// </summary>
    public GameObject Panel_avatar1_disable;
    public Image img_avatar1;
    public GameObject Panel_avatar2_disable;
    public Image img_avatar2;
    public GameObject Panel_avatar3_disable;
    public Image img_avatar3;
    public GameObject Panel_avatar4_disable;
    public Image img_avatar4;
    public GameObject Panel_avatar5_disable;
    public Image img_avatar5;
    public GameObject Panel_avatar6_disable;
    public Image img_avatar6;
    public GameObject Panel_avatar7_disable;
    public Image img_avatar7;
    public GameObject Panel_avatar8_disable;
    public Image img_avatar8;
    public GameObject Panel_avatar9_disable;
    public Image img_avatar9;
    public GameObject Panel_avatar10_disable;
    public Image img_avatar10;
    public GameObject Panel_avatar11_disable;
    public Image img_avatar11;
    public Image myAvator_curr_img_in_avatar_panel;
    /// <summary>
    /// Static flag that Read_Option raises after loading, for other scripts to read.
    /// </summary>
    public static bool ejaze_show_player = false;

    /// <summary>
    /// Records the tapped card so that a later ertegha_option upgrades it, keeps its store key in
    /// latin_Name, and shows its count. instantiate_options wires this method to each card's info
    /// button.
    /// </summary>
    public void btn_info_option2(OptionClass op)
    {
        this.option_baraye_ertegha = op;
        this.latin_Name = op.latin_Name;
        this.ResultText.text = op.txt_OptionValue.text;
    }

    /// <summary>
    /// Json.NET settings: unknown JSON members are ignored, null values are left out, default
    /// values are kept, and property names are camel-cased.
    /// </summary>
    private Newtonsoft.Json.JsonSerializerSettings JsonnetSetting() => 
        new Newtonsoft.Json.JsonSerializerSettings { 
            MissingMemberHandling = Newtonsoft.Json.MissingMemberHandling.Ignore, 
            NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, 
            DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include, 
            ContractResolver = new Newtonsoft.Json.Serialization.CamelCasePropertyNamesContractResolver()
        };

    /// <summary>
    /// Refreshes the two shield items and the hang goalkeeper item from PlayerPrefs and updates
    /// their labels, without resorting the slots.
    /// </summary>
    public void Read_option_kholase()
    {
        // The scene is read once so that every label write below can be limited to build index 1.
        Scene currentScene = SceneManager.GetActiveScene();
        // The key must hold a number. PlayerPrefs.GetString returns "" for a missing key, and
        // long.Parse("") throws a FormatException.
        this.Separ_sade = long.Parse(PlayerPrefs.GetString("Separ_sade1"));
        // Requires itemOfOption_temp, which Read_Option creates. Before that first read this line
        // throws a null reference exception.
        OptionGen.itemOfOption_temp["Separ_sade1"] = this.Separ_sade;
        // Only the last three digits form the count. For example, 1,212,045 % 1000 gives 45.
        long count = this.Separ_sade % 0x3e8L;
        if (currentScene.buildIndex == 1)
        {
            this.txt_ValueOf_separ.text = count.ToString();
            this.txt_tedad_baraye_masraf_separ.text = count.ToString() + this.str_meghdar_moojod;
        }
        this.Separ_ghodrati = long.Parse(PlayerPrefs.GetString("Separ_ghodrati1"));
        OptionGen.itemOfOption_temp["Separ_ghodrati1"] = this.Separ_ghodrati;
        count = this.Separ_ghodrati % 0x3e8L;
        if (currentScene.buildIndex == 1)
        {
            this.txt_ValueOf_ghodrati.text = count.ToString();
            this.txt_tedad_baraye_masraf_ghodrati.text = count.ToString() + this.str_meghdar_moojod;
        }
        // The hang goalkeeper value is refreshed for display only. Unlike the two shields, it is
        // not copied into the store here.
        this.darvazeban_hang = long.Parse(PlayerPrefs.GetString("darvazeban_hang"));
        count = this.darvazeban_hang % 0x3e8L;
        if (currentScene.buildIndex == 1)
        {
            this.txt_ValueOf_hang.text = count.ToString();
            this.txt_tedad_baraye_masraf_hang.text = count.ToString() + this.str_meghdar_moojod;
        }
    }

    /// <summary>
    /// Upgrades the card chosen in btn_info_option2 by one level when the shown coin total covers
    /// its price, then saves and reloads the scene. Otherwise it shows the coin shortage panel.
    /// </summary>
    public void ertegha_option()
    {
        // The card's level text must be 1 to 9 to index the table; the result is the experience
        // gain for this upgrade.
        int levelUpTajrobe = this.levelUpTajrobe_arr[int.Parse(this.option_baraye_ertegha.txt_OptionLevel.text) - 1];
        // The check uses the coin label, but the deduction below uses the store. The two agree
        // because every write to txt_coin copies the store value. The price string must be
        // numeric, which instantiate_options only guarantees for levels 1 to 9.
        if (int.Parse(this.txt_coin.text) >= int.Parse(this.option_baraye_ertegha.str_CoinForLevelUp))
        {
            // Marked early so that the reload at the end runs after a successful upgrade.
            this.btn_handler_in_optionGen.niaz_be_reload = true;
            // Worked example: with 200 coins in the store and a level 2 card priced at 150, the
            // store drops to 50.
            OptionGen.itemOfOption_temp["coinNumber"] = OptionGen.itemOfOption_temp.Get<int>("coinNumber") - int.Parse(this.option_baraye_ertegha.str_CoinForLevelUp);
            // Sounds play only while ejaze_soundPlay is true, and each block clears it. The later
            // blocks therefore play only if something sets it true again before they run.
            if (this.btn_handler_in_optionGen.ejaze_soundPlay)
            {
                this.btn_handler_in_optionGen.clip_number = 0;
                this.btn_handler_in_optionGen.ejaze_soundPlay = false;
                this.btn_handler_in_optionGen.StartCoroutine("sound_play");
            }
            this.txt_coin.text = OptionGen.itemOfOption_temp.Get<int>("coinNumber").ToString();
            // Adds the experience gain, for example 10 for a level 2 card.
            OptionGen.itemOfOption_temp["currentValueTajrobe"] = OptionGen.itemOfOption_temp.Get<int>("currentValueTajrobe") + levelUpTajrobe;
            if (this.btn_handler_in_optionGen.ejaze_soundPlay)
            {
                this.btn_handler_in_optionGen.clip_number = 3;
                this.btn_handler_in_optionGen.ejaze_soundPlay = false;
                for (int i = 1; i <= levelUpTajrobe; i++)
                {
                    this.btn_handler_in_optionGen.StartCoroutine("sound_play");
                }
            }
            // Takes the table amount times 1,000,000 off the packed value. For a level 2 card
            // holding 5,212,045, subtracting 4 × 1,000,000 leaves 1,212,045. The count (45) and
            // the lower digits are unchanged.
            OptionGen.itemOfOption_temp[this.latin_Name] = OptionGen.itemOfOption_temp.Get<int>(this.latin_Name) - (this.levelUpTedadCard_arr[int.Parse(this.option_baraye_ertegha.txt_OptionLevel.text) - 1] * 0xf4240);
            // Adding 100,000 raises the hundred-thousands (level) digit by one: 1,212,045 becomes
            // 1,312,045, whose level reads (1,312,045 / 100,000) % 10 = 3.
            OptionGen.itemOfOption_temp[this.latin_Name] = OptionGen.itemOfOption_temp.Get<int>(this.latin_Name) + 0x186a0;
            // The save to PlayerPrefs is requested by method name through StartCoroutine, after
            // the store has been updated.
            base.StartCoroutine("update_options_on_server");
            if (this.btn_handler_in_optionGen.ejaze_soundPlay)
            {
                this.btn_handler_in_optionGen.clip_number = 4;
                this.btn_handler_in_optionGen.ejaze_soundPlay = false;
                for (int i = 1; i <= levelUpTajrobe; i++)
                {
                    this.btn_handler_in_optionGen.StartCoroutine("sound_play");
                }
            }
        }
        else
        {
            // On a coin shortage nothing in the store changes; only the shortage panel is shown.
            this.btn_handler_in_optionGen.Panel_coin_kafi_nist.SetActive(true);
        }
        // The reload runs whenever niaz_be_reload is true at this point, and the success branch
        // above always sets it.
        if (this.btn_handler_in_optionGen.niaz_be_reload)
        {
            this.btn_handler_in_optionGen.niaz_be_reload = false;
            this.btn_handler_in_optionGen.reload_scene_game();
        }
    }

    /// <summary>
    /// Finds the display slot for one packed item value, keeping four groups in the slot arrays in
    /// this order: count above zero; count 0 with flag 1; count 0, flag 0 and arena equal to
    /// arena_id; everything else. The new item goes to the end of its group, entries after it move
    /// up one place, and every later group boundary plus optionCounter grows by one. Trace:
    /// inserting 5, then 10000, then 3 gives slots 0, 1 and then 1. The third item jumps ahead of
    /// the flag-1 item, which shifts to slot 2.
    /// </summary>
    private int sort_options(long optionValue)
    {
        // Splits the value by decimal digit position. For 112,045: countAndArena = 2,045, count =
        // 45, arena = 2 and flag = (112,045 / 10,000) % 10 = 1.
        long countAndArena = optionValue % 0x2710L;
        long count = countAndArena % 0x3e8L;
        long arena = (countAndArena / 0x3e8L) % 10L;
        long flag = (optionValue / 0x2710L) % 10L;
        // The tests run in order, so a positive count wins even when the flag is 1 or the arena
        // matches.
        if (count > 0L)
        {
            this.option_active_e_sefr++;
            this.option_not_found++;
            this.option_not_active++;
            // Moves every entry from the group boundary up to optionCounter one place higher,
            // clearing the slot at the boundary. option_id moves together with inputValue so that
            // ids stay paired with their values.
            for (int index = this.optionCounter; index > this.option_active_g_sefr; index--)
            {
                this.inputValue[index] = this.inputValue[index - 1];
                this.option_id[index] = this.option_id[index - 1];
            }
            // Every insert grows optionCounter by one, keeping the shifting top above the last
            // item.
            this.optionCounter++;
            // Returns the old boundary as the slot, then moves the boundary past it. The caller
            // writes the item there.
            return this.option_active_g_sefr++;
        }
        // Only count-0 items reach this test, so flag 1 alone decides membership in the second
        // group.
        if ((count == 0L) && (flag == 1L))
        {
            this.option_not_found++;
            this.option_not_active++;
            // The group 2 case increments only the boundaries at or after its own group, leaving
            // option_active_g_sefr unchanged.
            for (int index = this.optionCounter; index > this.option_active_e_sefr; index--)
            {
                this.inputValue[index] = this.inputValue[index - 1];
                this.option_id[index] = this.option_id[index - 1];
            }
            this.optionCounter++;
            return this.option_active_e_sefr++;
        }
        // The arena is compared exactly with arena_id. A count-0, flag-0 item from a higher or
        // lower arena falls through to the last group.
        if ((arena == arena_id) && (flag == 0L))
        {
            this.option_not_active++;
            for (int index = this.optionCounter; index > this.option_not_found; index--)
            {
                this.inputValue[index] = this.inputValue[index - 1];
                this.option_id[index] = this.option_id[index - 1];
            }
            this.optionCounter++;
            return this.option_not_found++;
        }
        // Default case: the item is appended at the end of the fourth group, after all items
        // sorted so far.
        for (int index = this.optionCounter; index > this.option_not_active; index--)
        {
            this.inputValue[index] = this.inputValue[index - 1];
            this.option_id[index] = this.option_id[index - 1];
        }
        this.optionCounter++;
        return this.option_not_active++;
    }

    /// <summary>
    /// Adds at most three blocks of filler slots to the sorted slots. Each block goes before the
    /// first item of one group: -1 before the first count-0, flag-1 item, -2 before the first
    /// count-0, flag-0 item in the player's arena, and -3 before the first count-0, flag-0 item
    /// from a higher arena. It also refreshes options_value_masraf for the entries it scans.
    /// Read_Option starts it with this.inputValue as the argument, so optionsValue and inputValue
    /// name the same array.
    /// </summary>
    public void inset_title_row(long[] optionsValue)
    {
        // The last slot is never examined. Scanning stops after the -3 block has been inserted.
        for (int i = 0; i < (optionsValue.Length - 1); i++)
        {
            // Uses the same digit split as sort_options. Filler entries give negative counts,
            // because C# % keeps the sign of the dividend (-2 % 1000 = -2). They therefore never
            // match the count == 0 tests.
            long countAndArena = optionsValue[i] % 0x2710L;
            long count = countAndArena % 0x3e8L;
            long arena = (countAndArena / 0x3e8L) % 10L;
            long flag = (optionsValue[i] / 0x2710L) % 10L;
            // A filler slot keeps a copy of the id that moved past it, so a negative count can be
            // written here for that id. The loop then reaches the moved item itself and writes its
            // real count over it.
            if (this.option_id[i] > 0)
            {
                this.options_value_masraf[this.option_id[i] - 1] = Convert.ToInt32(count);
            }
            // gap1 is zero until its block exists, so only the first matching item gets a -1 block
            // per read.
            if (((count == 0) && (flag == 1)) && (this.gap1 == 0))
            {
                // The block size makes the next item land on an index divisible by 3 with at least
                // three fillers in between. For example, i = 4 (4 % 3 = 1) gives 5 fillers at 4 to
                // 8 and moves the item to 9. With i = 6 the block is 3 and the item goes to 9.
                if ((i % 3) == 0)
                {
                    this.gap1 = 3;
                }
                else if ((i % 3) == 1)
                {
                    this.gap1 = 5;
                }
                else
                {
                    this.gap1 = 4;
                }
                // Each pass shifts everything from i + j upward by one place and drops the entry
                // in the last slot. Items occupy the low slots and the top holds 100s, so only 100
                // entries fall off while items and fillers fit in 84 slots.
                for (int j = 0; j < this.gap1; j++)
                {
                    int index = optionsValue.Length - 1;
                    while (index > (i + j))
                    {
                        this.inputValue[index] = optionsValue[index - 1];
                        this.option_id[index] = this.option_id[index - 1];
                        index--;
                    }
                    // The filler is written after the shift, so the item first pushed to i + j + 1
                    // keeps moving until it sits at i + gap.
                    this.inputValue[i + j] = -1L;
                }
            }
            // Matches count-0, flag-0 items whose arena digit equals arena_id. The value moved
            // past the -1 block has flag 1, so a single iteration never triggers both blocks.
            if ((((count == 0) && (arena == arena_id)) && (flag == 0)) && (this.gap2 == 0))
            {
                if ((i % 3) == 0)
                {
                    this.gap2 = 3;
                }
                else if ((i % 3) == 1)
                {
                    this.gap2 = 5;
                }
                else
                {
                    this.gap2 = 4;
                }
                for (int j = 0; j < this.gap2; j++)
                {
                    int index = optionsValue.Length - 1;
                    while (index > (i + j))
                    {
                        this.inputValue[index] = optionsValue[index - 1];
                        this.option_id[index] = this.option_id[index - 1];
                        index--;
                    }
                    // The -2 marker is drawn the same way as the other fillers:
                    // instantiate_options turns any negative slot into an empty cell.
                    this.inputValue[i + j] = -2L;
                }
            }
            // Matches count-0, flag-0 items from an arena above arena_id. The arena tests are
            // exclusive, so one value can trigger gap2 or gap3 but never both.
            if ((((count == 0) && (arena > arena_id)) && (flag == 0)) && (this.gap3 == 0))
            {
                if ((i % 3) == 0)
                {
                    this.gap3 = 3;
                }
                else if ((i % 3) == 1)
                {
                    this.gap3 = 5;
                }
                else
                {
                    this.gap3 = 4;
                }
                for (int j = 0; j < this.gap3; j++)
                {
                    int index = optionsValue.Length - 1;
                    while (index > (i + j))
                    {
                        this.inputValue[index] = optionsValue[index - 1];
                        this.option_id[index] = this.option_id[index - 1];
                        index--;
                    }
                    this.inputValue[i + j] = -3L;
                }
                // Scanning ends at the last header. Entries past this point keep the
                // options_value_masraf values that Read_Option already set.
                break;
            }
        }
    }

    /// <summary>
    /// Lays the sorted slots out on the items screen: an empty cell for each header slot and a card
    /// for each item, with its count, level, upgrade price and icon. Its info button hands the card
    /// to btn_info_option2. Unused slots (100) are skipped; the cards of an earlier read go first.
    /// </summary>
    private void instantiate_options()
    {
        Transform content = this.Scrol_myOption_and_disOption.GetComponent<ScrollRect>().content;
        // Clears cards left by an earlier read. Unity's Destroy takes effect at the end of the
        // frame, so the old children still exist while the new ones are added.
        foreach (Transform old in content)
        {
            UnityEngine.Object.Destroy(old.gameObject);
        }
        for (int index = 0; index < tedad_khanehaye_option_id_inputvalue_img_goal; index++)
        {
            // -1, -2 and -3 fillers all produce the same empty cell.
            if (this.inputValue[index] < 0L)
            {
                UnityEngine.Object.Instantiate(this.khali_option, content);
            }
            else if (this.inputValue[index] != 100L)
            {
                OptionClass card = UnityEngine.Object.Instantiate(this.goalPrefab, content);
                // Level is the hundred-thousands digit. For example, (1,312,045 / 100,000) % 10 =
                // 3.
                int level = (int)((this.inputValue[index] / 0x186a0L) % 10L);
                // option_id is 1-based, hence the minus 1. A slot reaching here must have an id of
                // 1 or more, or the index falls below zero.
                card.latin_Name = this.Option_latin_Name_arr[this.option_id[index] - 1];
                // The card shows only the count, for example 45 for 1,312,045.
                card.txt_OptionValue.text = (this.inputValue[index] % 0x3e8L).ToString();
                card.txt_OptionLevel.text = level.ToString();
                // Levels 1 to 9 have an upgrade price; others leave it empty.
                card.str_CoinForLevelUp = (level >= 1 && level <= this.levelUpCoin_arr.Length) ? this.levelUpCoin_arr[level - 1].ToString() : "";
                // goal_imgs is indexed by option id, so the icon follows the item to whatever slot
                // sorting gave it.
                card.icon_img.sprite = this.goal_imgs[this.option_id[index] - 1];
                // card is declared inside the loop, so each listener captures its own card
                // instance.
                card.btn_info_Option2.onClick.AddListener(() => this.btn_info_option2(card));
            }
        }
    }

    /// <summary>
    /// No body: quitting saves nothing through this class.
    /// </summary>
    private void OnApplicationQuit()
    {
    }

    /// <summary>
    /// Marks the read state and loads the fixed local property values.
    /// </summary>
    public void Read_Game_Properties()
    {
        this.Read_game_state = 1;
        this.Read_Game_Properties_offline();
    }

    /// <summary>
    /// Sets the local game properties. Only N_marhale_cup and vn_kamtarin come from PlayerPrefs;
    /// the rest are constants.
    /// </summary>
    public void Read_Game_Properties_offline()
    {
        // N_marhale_cup is copied only when the key exists, so a missing key leaves the existing
        // value on total_in_optionGen.
        if (PlayerPrefs.HasKey("N_marhale_cup"))
        {
            this.total_in_optionGen.N_marhale_cup = PlayerPrefs.GetInt("N_marhale_cup");
        }
        // GetInt returns 0 for a missing key, so vn_kamtarin is then 0 and the update check in
        // Read_Option cannot pass.
        this.vn_kamtarin = PlayerPrefs.GetInt("vn_kamtarin");
        this.Read_game_state = 1;
        this.tornoment_number = 1L;
        this.num_lig_active = 6;
        this.darsad_takhfif_1 = 100;
        this.fourceUpdate_info = "_";
        this.general_info = "_";
        this.special_suggest = "_";
        // Set to 0 just before the test below, so the "try later" text is not shown from this
        // method.
        this.taghirat_in_server = 0;
        if (this.taghirat_in_server == 1)
        {
            this.ResultText2.text = "plaease try later";
        }
        this.tedad_raand_bazi = 6;
        this.ejaze_hEsi = 1;
        // Only logs the invite code held in the static field.
        base.print("my_code_invite:  " + my_code_invite);
    }

    /// <summary>
    /// Creates a new invite code and keeps it in three places: the static field, PlayerPrefs and
    /// btnRelateBacktory's static field.
    /// </summary>
    public void write_code_invite_game_properties()
    {
        this.Read_game_state = 1;
        // Random.Range with int bounds excludes the upper bound, so the code is between 1 and
        // 999,999.
        my_code_invite = UnityEngine.Random.Range(1, 0xf4240).ToString();
        // Persisted so that Read_Option can copy it into the store under "code_invite".
        PlayerPrefs.SetString("my_code_invite", my_code_invite);
        btnRelateBacktory.code_invite_in_RelateBacktory = my_code_invite;
    }

    /// <summary>
    /// Only waits five seconds; the wait has no follow-up.
    /// </summary>
    public IEnumerator rest_notify_in_login()
    {
        yield return new WaitForSeconds(5f);
    }

    /// <summary>
    /// Full read of the player's data, in this order: version and login checks, reset of the slot
    /// arrays and sort counters, a new store, each item read from PlayerPrefs and sorted,
    /// currencies and totals, and then the grid build and scene-specific setup. Every long.Parse
    /// here needs a numeric PlayerPrefs string, so a missing key stops the read at that item with a
    /// FormatException.
    /// </summary>
    public void Read_Option()
    {
        // The build index chosen here decides every UI write below.
        Scene currentScene = SceneManager.GetActiveScene();
        // Player level used for the unlock thresholds below and for picking which time request is
        // sent.
        this.total_in_optionGen.level = PlayerPrefs.GetInt("akharinMarhale");
        this.vaziate_darkhaste_Read_Option = 1;
        // Example: with this_vn 725 and vn_kamtarin 800 the panel opens only if the next level
        // reaches N_marhale_cup. With vn_kamtarin 926, 725 + 200 < 926 opens it at once.
        if ((this.this_vn < this.vn_kamtarin) && (currentScene.buildIndex == 1))
        {
            base.print("this_vn:  " + this_vn);
            base.print("vn_kamtarin:  " + vn_kamtarin);
            if (((this.this_vn + 200) < this.vn_kamtarin) || ((PlayerPrefs.GetInt("akharinMarhale") + 1) >= PlayerPrefs.GetInt("N_marhale_cup")))
            {
                this.Panel_update_game.SetActive(true);
            }
        }
        // Reached once after a login. Clearing login_shode sends later reads to the else branch.
        if (LoadingBarScript.login_shode && (currentScene.buildIndex == 1))
        {
            // Display of game properties is requested only when the device reports a network
            // connection.
            if ((Application.internetReachability != NetworkReachability.NotReachable) && (currentScene.buildIndex == 1))
            {
                this.group_mgr_in_optionGen.start_displayGameProperties();
            }
            LoadingBarScript.login_shode = false;
            this.total_in_optionGen.reset_khushe = true;
            // Players at level 2 or above get the time request that also loads options. Below
            // level 2 only the time is fetched.
            if (this.total_in_optionGen.level >= 2)
            {
                this.group_mgr_in_optionGen.start_getCurrTime_LoadOptionGen();
            }
            else
            {
                this.group_mgr_in_optionGen.start_getCurrTime_just();
            }
            base.StartCoroutine(this.rest_notify_in_login());
        }
        else if (!LoadingBarScript.login_shode && (currentScene.buildIndex == 1))
        {
            if (this.total_in_optionGen.level >= 2)
            {
                this.group_mgr_in_optionGen.start_getCurrTime_reloadTur();
            }
            else
            {
                this.group_mgr_in_optionGen.start_getCurrTime_just();
            }
        }
        // Resets every slot to 100, the empty marker that instantiate_options skips.
        for (int index = 0; index < tedad_khanehaye_option_id_inputvalue_img_goal; index++)
        {
            this.inputValue[index] = 100L;
        }
        // Ids, counts and icons are cleared so that values from a previous read cannot leak into
        // items that are skipped this time, such as another team's items.
        Array.Clear(this.option_id, 0, this.option_id.Length);
        Array.Clear(this.options_value_masraf, 0, this.options_value_masraf.Length);
        Array.Clear(this.goal_imgs, 0, this.goal_imgs.Length);
        // The group boundaries must start at 0 and optionCounter at 3 for sort_options to build
        // the groups from scratch on each read.
        this.option_active_g_sefr = 0;
        this.option_active_e_sefr = 0;
        this.option_not_found = 0;
        this.option_not_active = 0;
        this.txt_position = 1;
        this.txt_position2 = 1;
        this.txt_position3 = 1;
        this.optionCounter = 3;
        // Zero gaps allow inset_title_row to add each header block again on this read.
        this.gap1 = 0;
        this.gap2 = 0;
        this.gap3 = 0;
        new BacktoryObject("PlayerOption");
        // The static store is replaced, so keys written by earlier reads are gone until this
        // method writes them again.
        OptionGen.itemOfOption_temp = new BacktoryObject("PlayerOption");
        base.print("curr_user is:" + PlayerPrefs.GetString("username"));
        // Each currency is parsed, stored and shown; the coin label is what ertegha_option
        // compares prices against.
        this.coinNumber = long.Parse(PlayerPrefs.GetString("coinNumber"));
        OptionGen.itemOfOption_temp["coinNumber"] = this.coinNumber;
        this.txt_coin.text = this.coinNumber.ToString();
        this.gemNumber = long.Parse(PlayerPrefs.GetString("gemNumber"));
        OptionGen.itemOfOption_temp["gemNumber"] = this.gemNumber;
        this.txt_gem.text = this.gemNumber.ToString();
        // arena_id is stored as text in PlayerPrefs and parsed as an int. It must be set before
        // any sort_options call below, because the sort compares it.
        arena_id = int.Parse(PlayerPrefs.GetString("arena_id"));
        OptionGen.itemOfOption_temp["arena_id"] = arena_id;
        // The team code read here picks which sprite arrays the team-dependent items use below.
        myTeam = PlayerPrefs.GetString("myTeam");
        OptionGen.itemOfOption_temp["myTeam"] = myTeam;
        if (currentScene.buildIndex == 1)
        {
            this.group_mgr_in_optionGen.insatiate_TV_Total_item();
        }
        long count;
        // Default player, option id 1, whose icon depends on team. The same four steps repeat for
        // every item: store the value, sort it into a slot, write value and id at that slot, and
        // record count and icon by id.
        if (myTeam == "0")
        {
            this.bazikonDefault = long.Parse(PlayerPrefs.GetString("bazikonDefault"));
            OptionGen.itemOfOption_temp["bazikonDefault"] = this.bazikonDefault;
            this.slot = this.sort_options(this.bazikonDefault);
            this.inputValue[this.slot] = this.bazikonDefault;
            this.goal_imgs[0] = this.bazikon_esteghlal_imgs[0];
            this.option_id[this.slot] = 1;
            count = this.bazikonDefault % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        }
        else if (myTeam == "1")
        {
            this.bazikonDefault = long.Parse(PlayerPrefs.GetString("bazikonDefault"));
            OptionGen.itemOfOption_temp["bazikonDefault"] = this.bazikonDefault;
            this.slot = this.sort_options(this.bazikonDefault);
            this.inputValue[this.slot] = this.bazikonDefault;
            this.goal_imgs[0] = this.bazikon_perspolis_imgs[0];
            this.option_id[this.slot] = 1;
            count = this.bazikonDefault % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        }
        else if (myTeam == "2")
        {
            this.bazikonDefault = long.Parse(PlayerPrefs.GetString("bazikonDefault"));
            OptionGen.itemOfOption_temp["bazikonDefault"] = this.bazikonDefault;
            this.slot = this.sort_options(this.bazikonDefault);
            this.inputValue[this.slot] = this.bazikonDefault;
            this.goal_imgs[0] = this.bazikon_tractor_imgs[0];
            this.option_id[this.slot] = 1;
            count = this.bazikonDefault % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        }
        this.Ball_sade_estefade_tornoment_number = long.Parse(PlayerPrefs.GetString("Ball_sade"));
        // Traced through the digit split, 0x18eef = 102,127 gives count 127, arena 2, flag 0 and
        // level 1. The count is positive, so it sorts into the first group as option id 2.
        this.Ball_sade = 0x18eefL;
        this.slot = this.sort_options(this.Ball_sade);
        this.inputValue[this.slot] = this.Ball_sade;
        this.goal_imgs[1] = this.Ball_imgs[0];
        this.option_id[this.slot] = 2;
        count = this.Ball_sade % 0x3e8L;
        this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        // Items 3 to 8 follow, one for each entry of shodi_adi_imgs. Their counts are stored, but
        // Read_Option sets no lock panel or label for them.
        this.shodi_adi1 = long.Parse(PlayerPrefs.GetString("shodi_adi1"));
        OptionGen.itemOfOption_temp["shodi_adi1"] = this.shodi_adi1;
        this.slot = this.sort_options(this.shodi_adi1);
        this.inputValue[this.slot] = this.shodi_adi1;
        this.goal_imgs[2] = this.shodi_adi_imgs[0];
        this.option_id[this.slot] = 3;
        count = this.shodi_adi1 % 0x3e8L;
        this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        this.shodi_adi2 = long.Parse(PlayerPrefs.GetString("shodi_adi2"));
        OptionGen.itemOfOption_temp["shodi_adi2"] = this.shodi_adi2;
        this.slot = this.sort_options(this.shodi_adi2);
        this.inputValue[this.slot] = this.shodi_adi2;
        this.goal_imgs[3] = this.shodi_adi_imgs[1];
        this.option_id[this.slot] = 4;
        count = this.shodi_adi2 % 0x3e8L;
        this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        this.shodi_adi3 = long.Parse(PlayerPrefs.GetString("shodi_adi3"));
        OptionGen.itemOfOption_temp["shodi_adi3"] = this.shodi_adi3;
        this.slot = this.sort_options(this.shodi_adi3);
        this.inputValue[this.slot] = this.shodi_adi3;
        this.goal_imgs[4] = this.shodi_adi_imgs[2];
        this.option_id[this.slot] = 5;
        count = this.shodi_adi3 % 0x3e8L;
        this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        this.shodi_adi4 = long.Parse(PlayerPrefs.GetString("shodi_adi4"));
        OptionGen.itemOfOption_temp["shodi_adi4"] = this.shodi_adi4;
        this.slot = this.sort_options(this.shodi_adi4);
        this.inputValue[this.slot] = this.shodi_adi4;
        this.goal_imgs[5] = this.shodi_adi_imgs[3];
        this.option_id[this.slot] = 6;
        count = this.shodi_adi4 % 0x3e8L;
        this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        this.shodi_adi5 = long.Parse(PlayerPrefs.GetString("shodi_adi5"));
        OptionGen.itemOfOption_temp["shodi_adi5"] = this.shodi_adi5;
        this.slot = this.sort_options(this.shodi_adi5);
        this.inputValue[this.slot] = this.shodi_adi5;
        this.goal_imgs[6] = this.shodi_adi_imgs[4];
        this.option_id[this.slot] = 7;
        count = this.shodi_adi5 % 0x3e8L;
        this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        this.shodi_adi6 = long.Parse(PlayerPrefs.GetString("shodi_adi6"));
        OptionGen.itemOfOption_temp["shodi_adi6"] = this.shodi_adi6;
        this.slot = this.sort_options(this.shodi_adi6);
        this.inputValue[this.slot] = this.shodi_adi6;
        this.goal_imgs[7] = this.shodi_adi_imgs[5];
        this.option_id[this.slot] = 8;
        count = this.shodi_adi6 % 0x3e8L;
        this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        this.drible_sade = long.Parse(PlayerPrefs.GetString("drible_sade"));
        OptionGen.itemOfOption_temp["drible_sade"] = this.drible_sade;
        this.slot = this.sort_options(this.drible_sade);
        this.inputValue[this.slot] = this.drible_sade;
        this.goal_imgs[8] = this.drible_imgs[0];
        this.option_id[this.slot] = 9;
        count = this.drible_sade % 0x3e8L;
        this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        this.shoot_sade = long.Parse(PlayerPrefs.GetString("shoot_sade"));
        OptionGen.itemOfOption_temp["shoot_sade"] = this.shoot_sade;
        this.slot = this.sort_options(this.shoot_sade);
        this.inputValue[this.slot] = this.shoot_sade;
        this.goal_imgs[9] = this.shoot_imgs[0];
        this.option_id[this.slot] = 10;
        count = this.shoot_sade % 0x3e8L;
        this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        // Option id 11. From here on ids keep rising in read order, and each goal_imgs index is
        // always the id minus 1.
        this.shoaar1 = long.Parse(PlayerPrefs.GetString("shoaar1"));
        OptionGen.itemOfOption_temp["shoaar1"] = this.shoaar1;
        this.slot = this.sort_options(this.shoaar1);
        this.inputValue[this.slot] = this.shoaar1;
        this.goal_imgs[10] = this.shoaar_imgs[0];
        this.option_id[this.slot] = 11;
        count = this.shoaar1 % 0x3e8L;
        this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        // Avatar 1 is option id 12, and its sprite comes from the team's avatar array. Its lock
        // panel is shown while the count is 0 or less.
        if (myTeam == "0")
        {
            this.avator1 = long.Parse(PlayerPrefs.GetString("avator1"));
            OptionGen.itemOfOption_temp["avator1"] = this.avator1;
            this.slot = this.sort_options(this.avator1);
            this.inputValue[this.slot] = this.avator1;
            this.goal_imgs[11] = this.avator_esteghlal_imgs[0];
            this.option_id[this.slot] = 12;
            if (currentScene.buildIndex == 1)
            {
                this.img_avatar1.sprite = this.avator_esteghlal_imgs[0];
            }
            count = this.avator1 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
            // Avatar locks depend on owning at least one, not on player level.
            if ((count <= 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar1_disable.SetActive(true);
            }
            else if ((count > 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar1_disable.SetActive(false);
            }
        }
        else if (myTeam == "1")
        {
            this.avator1 = long.Parse(PlayerPrefs.GetString("avator1"));
            OptionGen.itemOfOption_temp["avator1"] = this.avator1;
            this.slot = this.sort_options(this.avator1);
            this.inputValue[this.slot] = this.avator1;
            this.goal_imgs[11] = this.avator_perspolis_imgs[0];
            this.option_id[this.slot] = 12;
            if (currentScene.buildIndex == 1)
            {
                this.img_avatar1.sprite = this.avator_perspolis_imgs[0];
            }
            count = this.avator1 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
            if ((count <= 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar1_disable.SetActive(true);
            }
            else if ((count > 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar1_disable.SetActive(false);
            }
        }
        else if (myTeam == "2")
        {
            this.avator1 = long.Parse(PlayerPrefs.GetString("avator1"));
            OptionGen.itemOfOption_temp["avator1"] = this.avator1;
            this.slot = this.sort_options(this.avator1);
            this.inputValue[this.slot] = this.avator1;
            this.goal_imgs[11] = this.avator_tractor_imgs[0];
            this.option_id[this.slot] = 12;
            if (currentScene.buildIndex == 1)
            {
                this.img_avatar1.sprite = this.avator_tractor_imgs[0];
            }
            count = this.avator1 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
            if ((count <= 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar1_disable.SetActive(true);
            }
            else if ((count > 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar1_disable.SetActive(false);
            }
        }
        // Player 1, option id 13, is another team-dependent item; it has no lock panel.
        if (myTeam == "0")
        {
            this.bazikon1 = long.Parse(PlayerPrefs.GetString("bazikon1"));
            OptionGen.itemOfOption_temp["bazikon1"] = this.bazikon1;
            this.slot = this.sort_options(this.bazikon1);
            this.inputValue[this.slot] = this.bazikon1;
            this.goal_imgs[12] = this.bazikon_esteghlal_imgs[1];
            this.option_id[this.slot] = 13;
            count = this.bazikon1 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        }
        else if (myTeam == "1")
        {
            this.bazikon1 = long.Parse(PlayerPrefs.GetString("bazikon1"));
            OptionGen.itemOfOption_temp["bazikon1"] = this.bazikon1;
            this.slot = this.sort_options(this.bazikon1);
            this.inputValue[this.slot] = this.bazikon1;
            this.goal_imgs[12] = this.bazikon_perspolis_imgs[1];
            this.option_id[this.slot] = 13;
            count = this.bazikon1 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        }
        else if (myTeam == "2")
        {
            this.bazikon1 = long.Parse(PlayerPrefs.GetString("bazikon1"));
            OptionGen.itemOfOption_temp["bazikon1"] = this.bazikon1;
            this.slot = this.sort_options(this.bazikon1);
            this.inputValue[this.slot] = this.bazikon1;
            this.goal_imgs[12] = this.bazikon_tractor_imgs[1];
            this.option_id[this.slot] = 13;
            count = this.bazikon1 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        }
        // Option id 14 is stored and sorted. This block writes no options_value_masraf entry.
        this.jump_poshtak = long.Parse(PlayerPrefs.GetString("jump_poshtak"));
        OptionGen.itemOfOption_temp["jump_poshtak"] = this.jump_poshtak;
        this.slot = this.sort_options(this.jump_poshtak);
        this.inputValue[this.slot] = this.jump_poshtak;
        this.goal_imgs[13] = this.drible_imgs[1];
        this.option_id[this.slot] = 14;
        // Option id 15. Its lock panel is shown below player level 14.
        this.shodi_cr7 = long.Parse(PlayerPrefs.GetString("shodi_cr7"));
        OptionGen.itemOfOption_temp["shodi_cr7"] = this.shodi_cr7;
        this.slot = this.sort_options(this.shodi_cr7);
        this.goal_imgs[14] = this.shodi_imgs[0];
        this.option_id[this.slot] = 15;
        this.inputValue[this.slot] = this.shodi_cr7;
        count = this.shodi_cr7 % 0x3e8L;
        this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        // Level-locked items compare total_in_optionGen.level, read from "akharinMarhale" at the
        // top, against a fixed threshold.
        if ((this.total_in_optionGen.level < 14) && (currentScene.buildIndex == 1))
        {
            this.Panel_cr7_disable.SetActive(true);
        }
        else if ((this.total_in_optionGen.level >= 14) && (currentScene.buildIndex == 1))
        {
            this.Panel_cr7_disable.SetActive(false);
        }
        if (currentScene.buildIndex == 1)
        {
            this.txt_ValueOf_shadi_cr7.text = count.ToString();
            this.txt_tedad_baraye_masraf_shadi_cr7.text = count.ToString() + this.str_meghdar_moojod;
        }
        // Option id 16, with no lock panel.
        this.shoot_bargardoon = long.Parse(PlayerPrefs.GetString("shoot_bargardoon"));
        OptionGen.itemOfOption_temp["shoot_bargardoon"] = this.shoot_bargardoon;
        this.slot = this.sort_options(this.shoot_bargardoon);
        this.inputValue[this.slot] = this.shoot_bargardoon;
        this.goal_imgs[15] = this.shoot_imgs[1];
        this.option_id[this.slot] = 0x10;
        count = this.shoot_bargardoon % 0x3e8L;
        this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        // Simple shield, option id 17, locked below level 5. Read_option_kholase refreshes the
        // same key and labels later without a full read.
        this.Separ_sade = long.Parse(PlayerPrefs.GetString("Separ_sade1"));
        OptionGen.itemOfOption_temp["Separ_sade1"] = this.Separ_sade;
        this.slot = this.sort_options(this.Separ_sade);
        this.inputValue[this.slot] = this.Separ_sade;
        this.goal_imgs[0x10] = this.separ_sade_imgs;
        this.option_id[this.slot] = 0x11;
        count = this.Separ_sade % 0x3e8L;
        this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        if ((this.total_in_optionGen.level < 5) && (currentScene.buildIndex == 1))
        {
            this.Panel_separ_disable.SetActive(true);
        }
        else if ((this.total_in_optionGen.level >= 5) && (currentScene.buildIndex == 1))
        {
            this.Panel_separ_disable.SetActive(false);
        }
        if (currentScene.buildIndex == 1)
        {
            this.txt_ValueOf_separ.text = count.ToString();
            this.txt_tedad_baraye_masraf_separ.text = count.ToString() + this.str_meghdar_moojod;
        }
        // Option id 18, stored under key "narenjak_doodza1" and locked below level 36 (0x24).
        this.narenjak_doodza = long.Parse(PlayerPrefs.GetString("narenjak_doodza1"));
        OptionGen.itemOfOption_temp["narenjak_doodza1"] = this.narenjak_doodza;
        this.slot = this.sort_options(this.narenjak_doodza);
        this.inputValue[this.slot] = this.narenjak_doodza;
        this.goal_imgs[0x11] = this.narenjak_imgs[1];
        this.option_id[this.slot] = 0x12;
        count = this.narenjak_doodza % 0x3e8L;
        this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        if ((this.total_in_optionGen.level < 0x24) && (currentScene.buildIndex == 1))
        {
            this.Panel_doodza_disable.SetActive(true);
        }
        else if ((this.total_in_optionGen.level >= 0x24) && (currentScene.buildIndex == 1))
        {
            this.Panel_doodza_disable.SetActive(false);
        }
        if (currentScene.buildIndex == 1)
        {
            this.txt_ValueOf_doodza.text = count.ToString();
            this.txt_tedad_baraye_masraf_doodza.text = count.ToString() + this.str_meghdar_moojod;
        }
        // Option ids 19 and 20 use Ball_imgs entries 1 and 2 and have no lock panel.
        this.Ball_atashi = long.Parse(PlayerPrefs.GetString("Ball_atashi"));
        OptionGen.itemOfOption_temp["Ball_atashi"] = this.Ball_atashi;
        this.slot = this.sort_options(this.Ball_atashi);
        this.inputValue[this.slot] = this.Ball_atashi;
        this.goal_imgs[0x12] = this.Ball_imgs[1];
        this.option_id[this.slot] = 0x13;
        count = this.Ball_atashi % 0x3e8L;
        this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        this.Ball_enfejar_ghoal_shodan = long.Parse(PlayerPrefs.GetString("Ball_enfejar_ghoal_shodan"));
        OptionGen.itemOfOption_temp["Ball_enfejar_ghoal_shodan"] = this.Ball_enfejar_ghoal_shodan;
        this.slot = this.sort_options(this.Ball_enfejar_ghoal_shodan);
        this.inputValue[this.slot] = this.Ball_enfejar_ghoal_shodan;
        this.goal_imgs[0x13] = this.Ball_imgs[2];
        this.option_id[this.slot] = 20;
        count = this.Ball_enfejar_ghoal_shodan % 0x3e8L;
        this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        // Option id 21, locked below level 50.
        this.roghan_dar_masir = long.Parse(PlayerPrefs.GetString("roghan_dar_masir"));
        OptionGen.itemOfOption_temp["roghan_dar_masir"] = this.roghan_dar_masir;
        this.slot = this.sort_options(this.roghan_dar_masir);
        this.inputValue[this.slot] = this.roghan_dar_masir;
        this.goal_imgs[20] = this.motefareghe_imgs[2];
        this.option_id[this.slot] = 0x15;
        count = this.roghan_dar_masir % 0x3e8L;
        this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        if ((this.total_in_optionGen.level < 50) && (currentScene.buildIndex == 1))
        {
            this.Panel_roghan_disable.SetActive(true);
        }
        else if ((this.total_in_optionGen.level >= 50) && (currentScene.buildIndex == 1))
        {
            this.Panel_roghan_disable.SetActive(false);
        }
        if (currentScene.buildIndex == 1)
        {
            this.txt_ValueOf_roghan.text = count.ToString();
            this.txt_tedad_baraye_masraf_roghan.text = count.ToString() + this.str_meghdar_moojod;
        }
        // Option id 22, with no lock panel.
        this.shoaar2 = long.Parse(PlayerPrefs.GetString("shoaar2"));
        OptionGen.itemOfOption_temp["shoaar2"] = this.shoaar2;
        this.slot = this.sort_options(this.shoaar2);
        this.inputValue[this.slot] = this.shoaar2;
        this.goal_imgs[0x15] = this.shoaar_imgs[1];
        this.option_id[this.slot] = 0x16;
        count = this.shoaar2 % 0x3e8L;
        this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        // Avatars 2 and 3 are option ids 23 and 24, read together inside each team branch.
        if (myTeam == "0")
        {
            this.avator2 = long.Parse(PlayerPrefs.GetString("avator2"));
            OptionGen.itemOfOption_temp["avator2"] = this.avator2;
            this.slot = this.sort_options(this.avator2);
            this.inputValue[this.slot] = this.avator2;
            this.goal_imgs[0x16] = this.avator_esteghlal_imgs[1];
            this.option_id[this.slot] = 0x17;
            if (currentScene.buildIndex == 1)
            {
                this.img_avatar2.sprite = this.avator_esteghlal_imgs[1];
            }
            count = this.avator2 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
            if ((count <= 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar2_disable.SetActive(true);
            }
            else if ((count > 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar2_disable.SetActive(false);
            }
            // Same count rule as avatar 2, using avatar array index 2.
            this.avator3 = long.Parse(PlayerPrefs.GetString("avator3"));
            OptionGen.itemOfOption_temp["avator3"] = this.avator3;
            this.slot = this.sort_options(this.avator3);
            this.inputValue[this.slot] = this.avator3;
            this.goal_imgs[0x17] = this.avator_esteghlal_imgs[2];
            this.option_id[this.slot] = 0x18;
            if (currentScene.buildIndex == 1)
            {
                this.img_avatar3.sprite = this.avator_esteghlal_imgs[2];
            }
            count = this.avator3 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
            if ((count <= 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar3_disable.SetActive(true);
            }
            else if ((count > 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar3_disable.SetActive(false);
            }
        }
        else if (myTeam == "1")
        {
            this.avator2 = long.Parse(PlayerPrefs.GetString("avator2"));
            OptionGen.itemOfOption_temp["avator2"] = this.avator2;
            this.slot = this.sort_options(this.avator2);
            this.inputValue[this.slot] = this.avator2;
            this.goal_imgs[0x16] = this.avator_perspolis_imgs[1];
            this.option_id[this.slot] = 0x17;
            if (currentScene.buildIndex == 1)
            {
                this.img_avatar2.sprite = this.avator_perspolis_imgs[1];
            }
            count = this.avator2 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
            if ((count <= 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar2_disable.SetActive(true);
            }
            else if ((count > 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar2_disable.SetActive(false);
            }
            this.avator3 = long.Parse(PlayerPrefs.GetString("avator3"));
            OptionGen.itemOfOption_temp["avator3"] = this.avator3;
            this.slot = this.sort_options(this.avator3);
            this.inputValue[this.slot] = this.avator3;
            this.goal_imgs[0x17] = this.avator_perspolis_imgs[2];
            this.option_id[this.slot] = 0x18;
            if (currentScene.buildIndex == 1)
            {
                this.img_avatar3.sprite = this.avator_perspolis_imgs[2];
            }
            count = this.avator3 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
            if ((count <= 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar3_disable.SetActive(true);
            }
            else if ((count > 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar3_disable.SetActive(false);
            }
        }
        else if (myTeam == "2")
        {
            this.avator2 = long.Parse(PlayerPrefs.GetString("avator2"));
            OptionGen.itemOfOption_temp["avator2"] = this.avator2;
            this.slot = this.sort_options(this.avator2);
            this.inputValue[this.slot] = this.avator2;
            this.goal_imgs[0x16] = this.avator_tractor_imgs[1];
            this.option_id[this.slot] = 0x17;
            if (currentScene.buildIndex == 1)
            {
                this.img_avatar2.sprite = this.avator_tractor_imgs[1];
            }
            count = this.avator2 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
            if ((count <= 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar2_disable.SetActive(true);
            }
            else if ((count > 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar2_disable.SetActive(false);
            }
            this.avator3 = long.Parse(PlayerPrefs.GetString("avator3"));
            OptionGen.itemOfOption_temp["avator3"] = this.avator3;
            this.slot = this.sort_options(this.avator3);
            this.inputValue[this.slot] = this.avator3;
            this.goal_imgs[0x17] = this.avator_tractor_imgs[2];
            this.option_id[this.slot] = 0x18;
            if (currentScene.buildIndex == 1)
            {
                this.img_avatar3.sprite = this.avator_tractor_imgs[2];
            }
            count = this.avator3 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
            if ((count <= 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar3_disable.SetActive(true);
            }
            else if ((count > 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar3_disable.SetActive(false);
            }
        }
        // Player 2 is option id 25, with its sprite taken from index 2 of the team's player array.
        if (myTeam == "0")
        {
            this.bazikon2 = long.Parse(PlayerPrefs.GetString("bazikon2"));
            OptionGen.itemOfOption_temp["bazikon2"] = this.bazikon2;
            this.slot = this.sort_options(this.bazikon2);
            this.inputValue[this.slot] = this.bazikon2;
            this.goal_imgs[0x18] = this.bazikon_esteghlal_imgs[2];
            this.option_id[this.slot] = 0x19;
            count = this.bazikon2 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        }
        else if (myTeam == "1")
        {
            this.bazikon2 = long.Parse(PlayerPrefs.GetString("bazikon2"));
            OptionGen.itemOfOption_temp["bazikon2"] = this.bazikon2;
            this.slot = this.sort_options(this.bazikon2);
            this.inputValue[this.slot] = this.bazikon2;
            this.goal_imgs[0x18] = this.bazikon_perspolis_imgs[2];
            this.option_id[this.slot] = 0x19;
            count = this.bazikon2 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        }
        else if (myTeam == "2")
        {
            this.bazikon2 = long.Parse(PlayerPrefs.GetString("bazikon2"));
            OptionGen.itemOfOption_temp["bazikon2"] = this.bazikon2;
            this.slot = this.sort_options(this.bazikon2);
            this.inputValue[this.slot] = this.bazikon2;
            this.goal_imgs[0x18] = this.bazikon_tractor_imgs[2];
            this.option_id[this.slot] = 0x19;
            count = this.bazikon2 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        }
        // Option id 26, with no lock panel.
        this.dirble_zeidani = long.Parse(PlayerPrefs.GetString("dirble_zeidani"));
        OptionGen.itemOfOption_temp["dirble_zeidani"] = this.dirble_zeidani;
        this.slot = this.sort_options(this.dirble_zeidani);
        this.inputValue[this.slot] = this.dirble_zeidani;
        this.goal_imgs[0x19] = this.drible_imgs[2];
        this.option_id[this.slot] = 0x1a;
        count = this.dirble_zeidani % 0x3e8L;
        this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        // Power shield, option id 27, under key "Separ_ghodrati1". It is locked below level 26
        // (0x1a).
        this.Separ_ghodrati = long.Parse(PlayerPrefs.GetString("Separ_ghodrati1"));
        OptionGen.itemOfOption_temp["Separ_ghodrati1"] = this.Separ_ghodrati;
        this.slot = this.sort_options(this.Separ_ghodrati);
        this.inputValue[this.slot] = this.Separ_ghodrati;
        this.goal_imgs[0x1a] = this.separ_ghodrati_imgs;
        this.option_id[this.slot] = 0x1b;
        count = this.Separ_ghodrati % 0x3e8L;
        this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        if ((this.total_in_optionGen.level < 0x1a) && (currentScene.buildIndex == 1))
        {
            this.Panel_ghodrati_disable.SetActive(true);
        }
        else if ((this.total_in_optionGen.level >= 0x1a) && (currentScene.buildIndex == 1))
        {
            this.Panel_ghodrati_disable.SetActive(false);
        }
        if (currentScene.buildIndex == 1)
        {
            this.txt_ValueOf_ghodrati.text = count.ToString();
            this.txt_tedad_baraye_masraf_ghodrati.text = count.ToString() + this.str_meghdar_moojod;
        }
        // Option id 28, locked below level 12.
        this.shodi_gun = long.Parse(PlayerPrefs.GetString("shodi_gun"));
        OptionGen.itemOfOption_temp["shodi_gun"] = this.shodi_gun;
        this.slot = this.sort_options(this.shodi_gun);
        this.inputValue[this.slot] = this.shodi_gun;
        this.goal_imgs[0x1b] = this.shodi_imgs[1];
        this.option_id[this.slot] = 0x1c;
        count = this.shodi_gun % 0x3e8L;
        this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        if ((this.total_in_optionGen.level < 12) && (currentScene.buildIndex == 1))
        {
            this.Panel_gun_disable.SetActive(true);
        }
        else if ((this.total_in_optionGen.level >= 12) && (currentScene.buildIndex == 1))
        {
            this.Panel_gun_disable.SetActive(false);
        }
        if (currentScene.buildIndex == 1)
        {
            this.txt_ValueOf_shadi_gun.text = count.ToString();
            this.txt_tedad_baraye_masraf_shadi_gun.text = count.ToString() + this.str_meghdar_moojod;
        }
        // Option id 29, with no lock panel.
        this.shoot_acrobat = long.Parse(PlayerPrefs.GetString("shoot_acrobat"));
        OptionGen.itemOfOption_temp["shoot_acrobat"] = this.shoot_acrobat;
        this.slot = this.sort_options(this.shoot_acrobat);
        this.inputValue[this.slot] = this.shoot_acrobat;
        this.goal_imgs[0x1c] = this.shoot_imgs[2];
        this.option_id[this.slot] = 0x1d;
        count = this.shoot_acrobat % 0x3e8L;
        this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        // Option id 30, under key "narenjak_enfejari1", locked below level 55 (0x37).
        this.narenjak_enfejari = long.Parse(PlayerPrefs.GetString("narenjak_enfejari1"));
        OptionGen.itemOfOption_temp["narenjak_enfejari1"] = this.narenjak_enfejari;
        this.slot = this.sort_options(this.narenjak_enfejari);
        this.inputValue[this.slot] = this.narenjak_enfejari;
        this.goal_imgs[0x1d] = this.narenjak_imgs[0];
        this.option_id[this.slot] = 30;
        count = this.narenjak_enfejari % 0x3e8L;
        this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        if ((this.total_in_optionGen.level < 0x37) && (currentScene.buildIndex == 1))
        {
            this.Panel_enfejari_disable.SetActive(true);
        }
        else if ((this.total_in_optionGen.level >= 0x37) && (currentScene.buildIndex == 1))
        {
            this.Panel_enfejari_disable.SetActive(false);
        }
        if (currentScene.buildIndex == 1)
        {
            this.txt_ValueOf_enfejari.text = count.ToString();
            this.txt_tedad_baraye_masraf_enfejari.text = count.ToString() + this.str_meghdar_moojod;
        }
        // Option id 31 is locked by count rather than by level: the panel shows while count is 0
        // or less.
        this.darvazeban_gij = long.Parse(PlayerPrefs.GetString("darvazeban_gij"));
        OptionGen.itemOfOption_temp["darvazeban_gij"] = this.darvazeban_gij;
        this.slot = this.sort_options(this.darvazeban_gij);
        this.inputValue[this.slot] = this.darvazeban_gij;
        this.goal_imgs[30] = this.darvazeban_imgs[1];
        this.option_id[this.slot] = 0x1f;
        count = this.darvazeban_gij % 0x3e8L;
        this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        if ((count <= 0L) && (currentScene.buildIndex == 1))
        {
            this.Panel_gij_disable.SetActive(true);
        }
        else if ((count > 0L) && (currentScene.buildIndex == 1))
        {
            this.Panel_gij_disable.SetActive(false);
        }
        if (currentScene.buildIndex == 1)
        {
            this.txt_ValueOf_gij.text = count.ToString();
            this.txt_tedad_baraye_masraf_gij.text = count.ToString() + this.str_meghdar_moojod;
        }
        // Option id 32, with no lock panel.
        this.shoaar3 = long.Parse(PlayerPrefs.GetString("shoaar3"));
        OptionGen.itemOfOption_temp["shoaar3"] = this.shoaar3;
        this.slot = this.sort_options(this.shoaar3);
        this.inputValue[this.slot] = this.shoaar3;
        this.goal_imgs[0x1f] = this.shoaar_imgs[2];
        this.option_id[this.slot] = 0x20;
        count = this.shoaar3 % 0x3e8L;
        this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        // Avatars 4 and 5 are option ids 33 and 34.
        if (myTeam == "0")
        {
            this.avator4 = long.Parse(PlayerPrefs.GetString("avator4"));
            OptionGen.itemOfOption_temp["avator4"] = this.avator4;
            this.slot = this.sort_options(this.avator4);
            this.inputValue[this.slot] = this.avator4;
            this.goal_imgs[0x20] = this.avator_esteghlal_imgs[3];
            this.option_id[this.slot] = 0x21;
            if (currentScene.buildIndex == 1)
            {
                this.img_avatar4.sprite = this.avator_esteghlal_imgs[3];
            }
            count = this.avator4 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
            if ((count <= 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar4_disable.SetActive(true);
            }
            else if ((count > 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar4_disable.SetActive(false);
            }
            // Same count rule, using avatar array index 4.
            this.avator5 = long.Parse(PlayerPrefs.GetString("avator5"));
            OptionGen.itemOfOption_temp["avator5"] = this.avator5;
            this.slot = this.sort_options(this.avator5);
            this.inputValue[this.slot] = this.avator5;
            this.goal_imgs[0x21] = this.avator_esteghlal_imgs[4];
            this.option_id[this.slot] = 0x22;
            if (currentScene.buildIndex == 1)
            {
                this.img_avatar5.sprite = this.avator_esteghlal_imgs[4];
            }
            count = this.avator5 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
            if ((count <= 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar5_disable.SetActive(true);
            }
            else if ((count > 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar5_disable.SetActive(false);
            }
        }
        else if (myTeam == "1")
        {
            this.avator4 = long.Parse(PlayerPrefs.GetString("avator4"));
            OptionGen.itemOfOption_temp["avator4"] = this.avator4;
            this.slot = this.sort_options(this.avator4);
            this.inputValue[this.slot] = this.avator4;
            this.goal_imgs[0x20] = this.avator_perspolis_imgs[3];
            this.option_id[this.slot] = 0x21;
            if (currentScene.buildIndex == 1)
            {
                this.img_avatar4.sprite = this.avator_perspolis_imgs[3];
            }
            count = this.avator4 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
            if ((count <= 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar4_disable.SetActive(true);
            }
            else if ((count > 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar4_disable.SetActive(false);
            }
            this.avator5 = long.Parse(PlayerPrefs.GetString("avator5"));
            OptionGen.itemOfOption_temp["avator5"] = this.avator5;
            this.slot = this.sort_options(this.avator5);
            this.inputValue[this.slot] = this.avator5;
            this.goal_imgs[0x21] = this.avator_perspolis_imgs[4];
            this.option_id[this.slot] = 0x22;
            if (currentScene.buildIndex == 1)
            {
                this.img_avatar5.sprite = this.avator_perspolis_imgs[4];
            }
            count = this.avator5 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
            if ((count <= 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar5_disable.SetActive(true);
            }
            else if ((count > 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar5_disable.SetActive(false);
            }
        }
        else if (myTeam == "2")
        {
            this.avator4 = long.Parse(PlayerPrefs.GetString("avator4"));
            OptionGen.itemOfOption_temp["avator4"] = this.avator4;
            this.slot = this.sort_options(this.avator4);
            this.inputValue[this.slot] = this.avator4;
            this.goal_imgs[0x20] = this.avator_tractor_imgs[3];
            this.option_id[this.slot] = 0x21;
            if (currentScene.buildIndex == 1)
            {
                this.img_avatar4.sprite = this.avator_tractor_imgs[3];
            }
            count = this.avator4 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
            if ((count <= 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar4_disable.SetActive(true);
            }
            else if ((count > 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar4_disable.SetActive(false);
            }
            this.avator5 = long.Parse(PlayerPrefs.GetString("avator5"));
            OptionGen.itemOfOption_temp["avator5"] = this.avator5;
            this.slot = this.sort_options(this.avator5);
            this.inputValue[this.slot] = this.avator5;
            this.goal_imgs[0x21] = this.avator_tractor_imgs[4];
            this.option_id[this.slot] = 0x22;
            if (currentScene.buildIndex == 1)
            {
                this.img_avatar5.sprite = this.avator_tractor_imgs[4];
            }
            count = this.avator5 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
            if ((count <= 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar5_disable.SetActive(true);
            }
            else if ((count > 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar5_disable.SetActive(false);
            }
        }
        // Player 3 is option id 35, with its sprite taken from index 3 of the team's player array.
        if (myTeam == "0")
        {
            this.bazikon3 = long.Parse(PlayerPrefs.GetString("bazikon3"));
            OptionGen.itemOfOption_temp["bazikon3"] = this.bazikon3;
            this.slot = this.sort_options(this.bazikon3);
            this.inputValue[this.slot] = this.bazikon3;
            this.goal_imgs[0x22] = this.bazikon_esteghlal_imgs[3];
            this.option_id[this.slot] = 0x23;
            count = this.bazikon3 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        }
        else if (myTeam == "1")
        {
            this.bazikon3 = long.Parse(PlayerPrefs.GetString("bazikon3"));
            OptionGen.itemOfOption_temp["bazikon3"] = this.bazikon3;
            this.slot = this.sort_options(this.bazikon3);
            this.inputValue[this.slot] = this.bazikon3;
            this.goal_imgs[0x22] = this.bazikon_perspolis_imgs[3];
            this.option_id[this.slot] = 0x23;
            count = this.bazikon3 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        }
        else if (myTeam == "2")
        {
            this.bazikon3 = long.Parse(PlayerPrefs.GetString("bazikon3"));
            OptionGen.itemOfOption_temp["bazikon3"] = this.bazikon3;
            this.slot = this.sort_options(this.bazikon3);
            this.inputValue[this.slot] = this.bazikon3;
            this.goal_imgs[0x22] = this.bazikon_tractor_imgs[3];
            this.option_id[this.slot] = 0x23;
            count = this.bazikon3 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        }
        // Option id 36 is locked by count, not level.
        this.jadoogar1 = long.Parse(PlayerPrefs.GetString("jadoogar1"));
        OptionGen.itemOfOption_temp["jadoogar1"] = this.jadoogar1;
        this.slot = this.sort_options(this.jadoogar1);
        this.inputValue[this.slot] = this.jadoogar1;
        this.goal_imgs[0x23] = this.jadoogar_imgs[0];
        this.option_id[this.slot] = 0x24;
        count = this.jadoogar1 % 0x3e8L;
        this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        if ((count <= 0L) && (currentScene.buildIndex == 1))
        {
            this.Panel_jadoogar1_disable.SetActive(true);
        }
        else if ((count > 0L) && (currentScene.buildIndex == 1))
        {
            this.Panel_jadoogar1_disable.SetActive(false);
        }
        if (currentScene.buildIndex == 1)
        {
            this.txt_ValueOf_jadoogar1.text = count.ToString();
            this.txt_tedad_baraye_masraf_jadoogar1.text = count.ToString() + this.str_meghdar_moojod;
        }
        // Option id 37 is stored under key "laser1" and locked below level 43 (0x2b).
        this.laser = long.Parse(PlayerPrefs.GetString("laser1"));
        OptionGen.itemOfOption_temp["laser1"] = this.laser;
        this.slot = this.sort_options(this.laser);
        this.inputValue[this.slot] = this.laser;
        this.goal_imgs[0x24] = this.laser_imgs;
        this.option_id[this.slot] = 0x25;
        count = this.laser % 0x3e8L;
        this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        if ((this.total_in_optionGen.level < 0x2b) && (currentScene.buildIndex == 1))
        {
            this.Panel_laser_disable.SetActive(true);
        }
        else if ((this.total_in_optionGen.level >= 0x2b) && (currentScene.buildIndex == 1))
        {
            this.Panel_laser_disable.SetActive(false);
        }
        if (currentScene.buildIndex == 1)
        {
            this.txt_ValueOf_laser.text = count.ToString();
            this.txt_tedad_baraye_masraf_laser.text = count.ToString() + this.str_meghdar_moojod;
        }
        // Option id 38, locked below level 6.
        this.shodi_gitar = long.Parse(PlayerPrefs.GetString("shodi_gitar"));
        OptionGen.itemOfOption_temp["shodi_gitar"] = this.shodi_gitar;
        this.slot = this.sort_options(this.shodi_gitar);
        this.inputValue[this.slot] = this.shodi_gitar;
        this.goal_imgs[0x25] = this.shodi_imgs[2];
        this.option_id[this.slot] = 0x26;
        count = this.shodi_gitar % 0x3e8L;
        this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        if ((this.total_in_optionGen.level < 6) && (currentScene.buildIndex == 1))
        {
            this.Panel_gitar_disable.SetActive(true);
        }
        else if ((this.total_in_optionGen.level >= 6) && (currentScene.buildIndex == 1))
        {
            this.Panel_gitar_disable.SetActive(false);
        }
        // Debug print of the count.
        base.print("txt_ValueOf_shadi_gitar" + count);
        if (currentScene.buildIndex == 1)
        {
            this.txt_ValueOf_shadi_gitar.text = count.ToString();
            this.txt_tedad_baraye_masraf_shadi_gitar.text = count.ToString() + this.str_meghdar_moojod;
        }
        // Option id 39, locked below level 77 (0x4d).
        this.chizkhor_kardan_bazikon = long.Parse(PlayerPrefs.GetString("chizkhor_kardan_bazikon"));
        OptionGen.itemOfOption_temp["chizkhor_kardan_bazikon"] = this.chizkhor_kardan_bazikon;
        this.slot = this.sort_options(this.chizkhor_kardan_bazikon);
        this.inputValue[this.slot] = this.chizkhor_kardan_bazikon;
        this.goal_imgs[0x26] = this.motefareghe_imgs[1];
        this.option_id[this.slot] = 0x27;
        count = this.chizkhor_kardan_bazikon % 0x3e8L;
        this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        if ((this.total_in_optionGen.level < 0x4d) && (currentScene.buildIndex == 1))
        {
            this.Panel_chizkhor_disable.SetActive(true);
        }
        else if ((this.total_in_optionGen.level >= 0x4d) && (currentScene.buildIndex == 1))
        {
            this.Panel_chizkhor_disable.SetActive(false);
        }
        if (currentScene.buildIndex == 1)
        {
            this.txt_ValueOf_chizkhor.text = count.ToString();
            this.txt_tedad_baraye_masraf_chizkhor.text = count.ToString() + this.str_meghdar_moojod;
        }
        // Option id 40, locked below level 69 (0x45).
        this.parandeye_shytoon = long.Parse(PlayerPrefs.GetString("parandeye_shytoon"));
        OptionGen.itemOfOption_temp["parandeye_shytoon"] = this.parandeye_shytoon;
        this.slot = this.sort_options(this.parandeye_shytoon);
        this.inputValue[this.slot] = this.parandeye_shytoon;
        this.goal_imgs[0x27] = this.motefareghe_imgs[3];
        this.option_id[this.slot] = 40;
        count = this.parandeye_shytoon % 0x3e8L;
        this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        if ((this.total_in_optionGen.level < 0x45) && (currentScene.buildIndex == 1))
        {
            this.Panel_parande_disable.SetActive(true);
        }
        else if ((this.total_in_optionGen.level >= 0x45) && (currentScene.buildIndex == 1))
        {
            this.Panel_parande_disable.SetActive(false);
        }
        if (currentScene.buildIndex == 1)
        {
            this.txt_ValueOf_parande.text = count.ToString();
            this.txt_tedad_baraye_masraf_parande.text = count.ToString() + this.str_meghdar_moojod;
        }
        // Option id 41, with no lock panel.
        this.shoaar4 = long.Parse(PlayerPrefs.GetString("shoaar4"));
        OptionGen.itemOfOption_temp["shoaar4"] = this.shoaar4;
        this.slot = this.sort_options(this.shoaar4);
        this.inputValue[this.slot] = this.shoaar4;
        this.goal_imgs[40] = this.shoaar_imgs[3];
        this.option_id[this.slot] = 0x29;
        count = this.shoaar4 % 0x3e8L;
        this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        // Option id 42, locked below level 73 (0x49).
        this.ghate_barghe_varzeshga = long.Parse(PlayerPrefs.GetString("ghate_barghe_varzeshga"));
        OptionGen.itemOfOption_temp["ghate_barghe_varzeshga"] = this.ghate_barghe_varzeshga;
        this.slot = this.sort_options(this.ghate_barghe_varzeshga);
        this.inputValue[this.slot] = this.ghate_barghe_varzeshga;
        this.goal_imgs[0x29] = this.motefareghe_imgs[7];
        this.option_id[this.slot] = 0x2a;
        count = this.ghate_barghe_varzeshga % 0x3e8L;
        this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        if ((this.total_in_optionGen.level < 0x49) && (currentScene.buildIndex == 1))
        {
            this.Panel_bargh_disable.SetActive(true);
        }
        else if ((this.total_in_optionGen.level >= 0x49) && (currentScene.buildIndex == 1))
        {
            this.Panel_bargh_disable.SetActive(false);
        }
        if (currentScene.buildIndex == 1)
        {
            this.txt_ValueOf_bargh.text = count.ToString();
            this.txt_tedad_baraye_masraf_bargh.text = count.ToString() + this.str_meghdar_moojod;
        }
        // Avatars 6, 7 and 8 are option ids 43, 44 and 45.
        if (myTeam == "0")
        {
            this.avator6 = long.Parse(PlayerPrefs.GetString("avator6"));
            OptionGen.itemOfOption_temp["avator6"] = this.avator6;
            this.slot = this.sort_options(this.avator6);
            this.inputValue[this.slot] = this.avator6;
            this.goal_imgs[0x2a] = this.avator_esteghlal_imgs[5];
            this.option_id[this.slot] = 0x2b;
            if (currentScene.buildIndex == 1)
            {
                this.img_avatar6.sprite = this.avator_esteghlal_imgs[5];
            }
            count = this.avator6 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
            if ((count <= 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar6_disable.SetActive(true);
            }
            else if ((count > 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar6_disable.SetActive(false);
            }
            this.avator7 = long.Parse(PlayerPrefs.GetString("avator7"));
            OptionGen.itemOfOption_temp["avator7"] = this.avator7;
            this.slot = this.sort_options(this.avator7);
            this.inputValue[this.slot] = this.avator7;
            this.goal_imgs[0x2b] = this.avator_esteghlal_imgs[6];
            this.option_id[this.slot] = 0x2c;
            if (currentScene.buildIndex == 1)
            {
                this.img_avatar7.sprite = this.avator_esteghlal_imgs[6];
            }
            count = this.avator7 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
            if ((count <= 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar7_disable.SetActive(true);
            }
            else if ((count > 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar7_disable.SetActive(false);
            }
            this.avator8 = long.Parse(PlayerPrefs.GetString("avator8"));
            OptionGen.itemOfOption_temp["avator8"] = this.avator8;
            this.slot = this.sort_options(this.avator8);
            this.inputValue[this.slot] = this.avator8;
            this.goal_imgs[0x2c] = this.avator_esteghlal_imgs[7];
            this.option_id[this.slot] = 0x2d;
            if (currentScene.buildIndex == 1)
            {
                this.img_avatar8.sprite = this.avator_esteghlal_imgs[7];
            }
            count = this.avator8 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
            if ((count <= 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar8_disable.SetActive(true);
            }
            else if ((count > 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar8_disable.SetActive(false);
            }
        }
        else if (myTeam == "1")
        {
            this.avator6 = long.Parse(PlayerPrefs.GetString("avator6"));
            OptionGen.itemOfOption_temp["avator6"] = this.avator6;
            this.slot = this.sort_options(this.avator6);
            this.inputValue[this.slot] = this.avator6;
            this.goal_imgs[0x2a] = this.avator_perspolis_imgs[5];
            this.option_id[this.slot] = 0x2b;
            if (currentScene.buildIndex == 1)
            {
                this.img_avatar6.sprite = this.avator_perspolis_imgs[5];
            }
            count = this.avator6 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
            if ((count <= 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar6_disable.SetActive(true);
            }
            else if ((count > 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar6_disable.SetActive(false);
            }
            this.avator7 = long.Parse(PlayerPrefs.GetString("avator7"));
            OptionGen.itemOfOption_temp["avator7"] = this.avator7;
            this.slot = this.sort_options(this.avator7);
            this.inputValue[this.slot] = this.avator7;
            this.goal_imgs[0x2b] = this.avator_perspolis_imgs[6];
            this.option_id[this.slot] = 0x2c;
            if (currentScene.buildIndex == 1)
            {
                this.img_avatar7.sprite = this.avator_perspolis_imgs[6];
            }
            count = this.avator7 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
            if ((count <= 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar7_disable.SetActive(true);
            }
            else if ((count > 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar7_disable.SetActive(false);
            }
            this.avator8 = long.Parse(PlayerPrefs.GetString("avator8"));
            OptionGen.itemOfOption_temp["avator8"] = this.avator8;
            this.slot = this.sort_options(this.avator8);
            this.inputValue[this.slot] = this.avator8;
            this.goal_imgs[0x2c] = this.avator_perspolis_imgs[7];
            this.option_id[this.slot] = 0x2d;
            if (currentScene.buildIndex == 1)
            {
                this.img_avatar8.sprite = this.avator_perspolis_imgs[7];
            }
            count = this.avator8 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
            if ((count <= 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar8_disable.SetActive(true);
            }
            else if ((count > 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar8_disable.SetActive(false);
            }
        }
        else if (myTeam == "2")
        {
            this.avator6 = long.Parse(PlayerPrefs.GetString("avator6"));
            OptionGen.itemOfOption_temp["avator6"] = this.avator6;
            this.slot = this.sort_options(this.avator6);
            this.inputValue[this.slot] = this.avator6;
            this.goal_imgs[0x2a] = this.avator_tractor_imgs[5];
            this.option_id[this.slot] = 0x2b;
            if (currentScene.buildIndex == 1)
            {
                this.img_avatar6.sprite = this.avator_tractor_imgs[5];
            }
            count = this.avator6 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
            if ((count <= 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar6_disable.SetActive(true);
            }
            else if ((count > 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar6_disable.SetActive(false);
            }
            this.avator7 = long.Parse(PlayerPrefs.GetString("avator7"));
            OptionGen.itemOfOption_temp["avator7"] = this.avator7;
            this.slot = this.sort_options(this.avator7);
            this.inputValue[this.slot] = this.avator7;
            this.goal_imgs[0x2b] = this.avator_tractor_imgs[6];
            this.option_id[this.slot] = 0x2c;
            if (currentScene.buildIndex == 1)
            {
                this.img_avatar7.sprite = this.avator_tractor_imgs[6];
            }
            count = this.avator7 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
            if ((count <= 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar7_disable.SetActive(true);
            }
            else if ((count > 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar7_disable.SetActive(false);
            }
            this.avator8 = long.Parse(PlayerPrefs.GetString("avator8"));
            OptionGen.itemOfOption_temp["avator8"] = this.avator8;
            this.slot = this.sort_options(this.avator8);
            this.inputValue[this.slot] = this.avator8;
            this.goal_imgs[0x2c] = this.avator_tractor_imgs[7];
            this.option_id[this.slot] = 0x2d;
            if (currentScene.buildIndex == 1)
            {
                this.img_avatar8.sprite = this.avator_tractor_imgs[7];
            }
            count = this.avator8 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
            if ((count <= 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar8_disable.SetActive(true);
            }
            else if ((count > 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar8_disable.SetActive(false);
            }
        }
        // Option id 46, locked below level 24 (0x18).
        this.shodi_tratcor = long.Parse(PlayerPrefs.GetString("shodi_tratcor"));
        OptionGen.itemOfOption_temp["shodi_tratcor"] = this.shodi_tratcor;
        this.slot = this.sort_options(this.shodi_tratcor);
        this.inputValue[this.slot] = this.shodi_tratcor;
        this.goal_imgs[0x2d] = this.shodi_imgs[3];
        this.option_id[this.slot] = 0x2e;
        count = this.shodi_tratcor % 0x3e8L;
        this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        if ((this.total_in_optionGen.level < 0x18) && (currentScene.buildIndex == 1))
        {
            this.Panel_traktor_disable.SetActive(true);
        }
        else if ((this.total_in_optionGen.level >= 0x18) && (currentScene.buildIndex == 1))
        {
            this.Panel_traktor_disable.SetActive(false);
        }
        if (currentScene.buildIndex == 1)
        {
            this.txt_ValueOf_shadi_traktor.text = count.ToString();
            this.txt_tedad_baraye_masraf_shadi_traktor.text = count.ToString() + this.str_meghdar_moojod;
        }
        // Option id 47, locked below level 46 (0x2e).
        this.shodi_f14 = long.Parse(PlayerPrefs.GetString("shodi_f14"));
        OptionGen.itemOfOption_temp["shodi_f14"] = this.shodi_f14;
        this.slot = this.sort_options(this.shodi_f14);
        this.inputValue[this.slot] = this.shodi_f14;
        this.goal_imgs[0x2e] = this.shodi_imgs[4];
        this.option_id[this.slot] = 0x2f;
        count = this.shodi_f14 % 0x3e8L;
        this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        if ((this.total_in_optionGen.level < 0x2e) && (currentScene.buildIndex == 1))
        {
            this.Panel_f14_disable.SetActive(true);
        }
        else if ((this.total_in_optionGen.level >= 0x2e) && (currentScene.buildIndex == 1))
        {
            this.Panel_f14_disable.SetActive(false);
        }
        if (currentScene.buildIndex == 1)
        {
            this.txt_ValueOf_shadi_f14.text = count.ToString();
            this.txt_tedad_baraye_masraf_shadi_f14.text = count.ToString() + this.str_meghdar_moojod;
        }
        // Option id 48, locked below level 59 (0x3b).
        this.jadoogar2 = long.Parse(PlayerPrefs.GetString("jadoogar2"));
        OptionGen.itemOfOption_temp["jadoogar2"] = this.jadoogar2;
        this.slot = this.sort_options(this.jadoogar2);
        this.inputValue[this.slot] = this.jadoogar2;
        this.goal_imgs[0x2f] = this.jadoogar_imgs[1];
        this.option_id[this.slot] = 0x30;
        count = this.jadoogar2 % 0x3e8L;
        this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        if ((this.total_in_optionGen.level < 0x3b) && (currentScene.buildIndex == 1))
        {
            this.Panel_jadoogar2_disable.SetActive(true);
        }
        else if ((this.total_in_optionGen.level >= 0x3b) && (currentScene.buildIndex == 1))
        {
            this.Panel_jadoogar2_disable.SetActive(false);
        }
        if (currentScene.buildIndex == 1)
        {
            this.txt_ValueOf_jadoogar2.text = count.ToString();
            this.txt_tedad_baraye_masraf_jadoogar2.text = count.ToString() + this.str_meghdar_moojod;
        }
        // Option id 49. Its lock is level 16 (0x10), a different threshold from
        // Read_option_kholase, which only refreshes the labels.
        this.darvazeban_hang = long.Parse(PlayerPrefs.GetString("darvazeban_hang"));
        OptionGen.itemOfOption_temp["darvazeban_hang"] = this.darvazeban_hang;
        this.slot = this.sort_options(this.darvazeban_hang);
        this.inputValue[this.slot] = this.darvazeban_hang;
        this.goal_imgs[0x30] = this.darvazeban_imgs[2];
        this.option_id[this.slot] = 0x31;
        count = this.darvazeban_hang % 0x3e8L;
        this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        if ((this.total_in_optionGen.level < 0x10) && (currentScene.buildIndex == 1))
        {
            this.Panel_hang_disable.SetActive(true);
        }
        else if ((this.total_in_optionGen.level >= 0x10) && (currentScene.buildIndex == 1))
        {
            this.Panel_hang_disable.SetActive(false);
        }
        if (currentScene.buildIndex == 1)
        {
            this.txt_ValueOf_hang.text = count.ToString();
            this.txt_tedad_baraye_masraf_hang.text = count.ToString() + this.str_meghdar_moojod;
        }
        // Option id 50, stored under key "zarib_zed_separ2" and locked by count.
        this.zarib_zed_separ = long.Parse(PlayerPrefs.GetString("zarib_zed_separ2"));
        OptionGen.itemOfOption_temp["zarib_zed_separ2"] = this.zarib_zed_separ;
        this.slot = this.sort_options(this.zarib_zed_separ);
        this.inputValue[this.slot] = this.zarib_zed_separ;
        this.goal_imgs[0x31] = this.zarib_imgs[0];
        this.option_id[this.slot] = 50;
        count = this.zarib_zed_separ % 0x3e8L;
        this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        if ((count <= 0L) && (currentScene.buildIndex == 1))
        {
            this.Panel_zed_separ_disable.SetActive(true);
        }
        else if ((count > 0L) && (currentScene.buildIndex == 1))
        {
            this.Panel_zed_separ_disable.SetActive(false);
        }
        if (currentScene.buildIndex == 1)
        {
            this.txt_ValueOf_zed_separ.text = count.ToString();
            this.txt_tedad_baraye_masraf_zed_separ.text = count.ToString() + this.str_meghdar_moojod;
        }
        // Option ids 51 and 52 have no lock panel.
        this.zaribe_coin = long.Parse(PlayerPrefs.GetString("zaribe_coin"));
        OptionGen.itemOfOption_temp["zaribe_coin"] = this.zaribe_coin;
        this.slot = this.sort_options(this.zaribe_coin);
        this.inputValue[this.slot] = this.zaribe_coin;
        this.goal_imgs[50] = this.zarib_imgs[1];
        this.option_id[this.slot] = 0x33;
        count = this.zaribe_coin % 0x3e8L;
        this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        this.zaribe_cup = long.Parse(PlayerPrefs.GetString("zaribe_cup"));
        OptionGen.itemOfOption_temp["zaribe_cup"] = this.zaribe_cup;
        this.slot = this.sort_options(this.zaribe_cup);
        this.inputValue[this.slot] = this.zaribe_cup;
        this.goal_imgs[0x33] = this.zarib_imgs[2];
        this.option_id[this.slot] = 0x34;
        count = this.zaribe_cup % 0x3e8L;
        this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        // Option id 53, with no lock panel.
        this.shoaar5 = long.Parse(PlayerPrefs.GetString("shoaar5"));
        OptionGen.itemOfOption_temp["shoaar5"] = this.shoaar5;
        this.slot = this.sort_options(this.shoaar5);
        this.inputValue[this.slot] = this.shoaar5;
        this.goal_imgs[0x34] = this.shoaar_imgs[4];
        this.option_id[this.slot] = 0x35;
        count = this.shoaar5 % 0x3e8L;
        this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        // Avatars 9, 10 and 11 are option ids 54, 55 and 56, using avatar array indices 8 to 10.
        if (myTeam == "0")
        {
            this.avator9 = long.Parse(PlayerPrefs.GetString("avator9"));
            OptionGen.itemOfOption_temp["avator9"] = this.avator9;
            this.slot = this.sort_options(this.avator9);
            this.inputValue[this.slot] = this.avator9;
            this.goal_imgs[0x35] = this.avator_esteghlal_imgs[8];
            this.option_id[this.slot] = 0x36;
            if (currentScene.buildIndex == 1)
            {
                this.img_avatar9.sprite = this.avator_esteghlal_imgs[8];
            }
            count = this.avator9 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
            if ((count <= 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar9_disable.SetActive(true);
            }
            else if ((count > 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar9_disable.SetActive(false);
            }
            this.avator10 = long.Parse(PlayerPrefs.GetString("avator10"));
            OptionGen.itemOfOption_temp["avator10"] = this.avator10;
            this.slot = this.sort_options(this.avator10);
            this.inputValue[this.slot] = this.avator10;
            this.goal_imgs[0x36] = this.avator_esteghlal_imgs[9];
            this.option_id[this.slot] = 0x37;
            if (currentScene.buildIndex == 1)
            {
                this.img_avatar10.sprite = this.avator_esteghlal_imgs[9];
            }
            count = this.avator10 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
            if ((count <= 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar10_disable.SetActive(true);
            }
            else if ((count > 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar10_disable.SetActive(false);
            }
            this.avator11 = long.Parse(PlayerPrefs.GetString("avator11"));
            OptionGen.itemOfOption_temp["avator11"] = this.avator11;
            this.slot = this.sort_options(this.avator11);
            this.inputValue[this.slot] = this.avator11;
            this.goal_imgs[0x37] = this.avator_esteghlal_imgs[10];
            this.option_id[this.slot] = 0x38;
            if (currentScene.buildIndex == 1)
            {
                this.img_avatar11.sprite = this.avator_esteghlal_imgs[10];
            }
            count = this.avator11 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
            if ((count <= 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar11_disable.SetActive(true);
            }
            else if ((count > 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar11_disable.SetActive(false);
            }
        }
        else if (myTeam == "1")
        {
            this.avator9 = long.Parse(PlayerPrefs.GetString("avator9"));
            OptionGen.itemOfOption_temp["avator9"] = this.avator9;
            this.slot = this.sort_options(this.avator9);
            this.inputValue[this.slot] = this.avator9;
            this.goal_imgs[0x35] = this.avator_perspolis_imgs[8];
            this.option_id[this.slot] = 0x36;
            if (currentScene.buildIndex == 1)
            {
                this.img_avatar9.sprite = this.avator_perspolis_imgs[8];
            }
            count = this.avator9 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
            if ((count <= 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar9_disable.SetActive(true);
            }
            else if ((count > 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar9_disable.SetActive(false);
            }
            this.avator10 = long.Parse(PlayerPrefs.GetString("avator10"));
            OptionGen.itemOfOption_temp["avator10"] = this.avator10;
            this.slot = this.sort_options(this.avator10);
            this.inputValue[this.slot] = this.avator10;
            this.goal_imgs[0x36] = this.avator_perspolis_imgs[9];
            this.option_id[this.slot] = 0x37;
            if (currentScene.buildIndex == 1)
            {
                this.img_avatar10.sprite = this.avator_perspolis_imgs[9];
            }
            count = this.avator10 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
            if ((count <= 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar10_disable.SetActive(true);
            }
            else if ((count > 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar10_disable.SetActive(false);
            }
            this.avator11 = long.Parse(PlayerPrefs.GetString("avator11"));
            OptionGen.itemOfOption_temp["avator11"] = this.avator11;
            this.slot = this.sort_options(this.avator11);
            this.inputValue[this.slot] = this.avator11;
            this.goal_imgs[0x37] = this.avator_perspolis_imgs[10];
            this.option_id[this.slot] = 0x38;
            if (currentScene.buildIndex == 1)
            {
                this.img_avatar11.sprite = this.avator_perspolis_imgs[10];
            }
            count = this.avator11 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
            if ((count <= 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar11_disable.SetActive(true);
            }
            else if ((count > 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar11_disable.SetActive(false);
            }
        }
        else if (myTeam == "2")
        {
            this.avator9 = long.Parse(PlayerPrefs.GetString("avator9"));
            OptionGen.itemOfOption_temp["avator9"] = this.avator9;
            this.slot = this.sort_options(this.avator9);
            this.inputValue[this.slot] = this.avator9;
            this.goal_imgs[0x35] = this.avator_tractor_imgs[8];
            this.option_id[this.slot] = 0x36;
            if (currentScene.buildIndex == 1)
            {
                this.img_avatar9.sprite = this.avator_tractor_imgs[8];
            }
            count = this.avator9 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
            if ((count <= 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar9_disable.SetActive(true);
            }
            else if ((count > 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar9_disable.SetActive(false);
            }
            this.avator10 = long.Parse(PlayerPrefs.GetString("avator10"));
            OptionGen.itemOfOption_temp["avator10"] = this.avator10;
            this.slot = this.sort_options(this.avator10);
            this.inputValue[this.slot] = this.avator10;
            this.goal_imgs[0x36] = this.avator_tractor_imgs[9];
            this.option_id[this.slot] = 0x37;
            if (currentScene.buildIndex == 1)
            {
                this.img_avatar10.sprite = this.avator_tractor_imgs[9];
            }
            count = this.avator10 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
            if ((count <= 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar10_disable.SetActive(true);
            }
            else if ((count > 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar10_disable.SetActive(false);
            }
            this.avator11 = long.Parse(PlayerPrefs.GetString("avator11"));
            OptionGen.itemOfOption_temp["avator11"] = this.avator11;
            this.slot = this.sort_options(this.avator11);
            this.inputValue[this.slot] = this.avator11;
            this.goal_imgs[0x37] = this.avator_tractor_imgs[10];
            this.option_id[this.slot] = 0x38;
            if (currentScene.buildIndex == 1)
            {
                this.img_avatar11.sprite = this.avator_tractor_imgs[10];
            }
            count = this.avator11 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
            if ((count <= 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar11_disable.SetActive(true);
            }
            else if ((count > 0L) && (currentScene.buildIndex == 1))
            {
                this.Panel_avatar11_disable.SetActive(false);
            }
        }
        // Ids 57 and 58 exist for all three teams. Id 59 (bazikonOstoreh1) is read only for teams
        // "0" and "1", matching the save, which writes that key only when myTeam is not "2".
        if (myTeam == "0")
        {
            this.bazikonGirl1 = long.Parse(PlayerPrefs.GetString("bazikonGirl1"));
            OptionGen.itemOfOption_temp["bazikonGirl1"] = this.bazikonGirl1;
            this.slot = this.sort_options(this.bazikonGirl1);
            this.inputValue[this.slot] = this.bazikonGirl1;
            this.goal_imgs[0x38] = this.bazikon_esteghlal_imgs[4];
            this.option_id[this.slot] = 0x39;
            count = this.bazikonGirl1 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
            this.bazikonGirl2 = long.Parse(PlayerPrefs.GetString("bazikonGirl2"));
            OptionGen.itemOfOption_temp["bazikonGirl2"] = this.bazikonGirl2;
            this.slot = this.sort_options(this.bazikonGirl2);
            this.inputValue[this.slot] = this.bazikonGirl2;
            this.goal_imgs[0x39] = this.bazikon_esteghlal_imgs[5];
            this.option_id[this.slot] = 0x3a;
            count = this.bazikonGirl2 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
            this.bazikonOstoreh1 = long.Parse(PlayerPrefs.GetString("bazikonOstoreh1"));
            OptionGen.itemOfOption_temp["bazikonOstoreh1"] = this.bazikonOstoreh1;
            this.slot = this.sort_options(this.bazikonOstoreh1);
            this.inputValue[this.slot] = this.bazikonOstoreh1;
            this.goal_imgs[0x3a] = this.bazikon_esteghlal_imgs[6];
            this.option_id[this.slot] = 0x3b;
            count = this.bazikonOstoreh1 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        }
        else if (myTeam == "1")
        {
            this.bazikonGirl1 = long.Parse(PlayerPrefs.GetString("bazikonGirl1"));
            OptionGen.itemOfOption_temp["bazikonGirl1"] = this.bazikonGirl1;
            this.slot = this.sort_options(this.bazikonGirl1);
            this.inputValue[this.slot] = this.bazikonGirl1;
            this.goal_imgs[0x38] = this.bazikon_perspolis_imgs[4];
            this.option_id[this.slot] = 0x39;
            count = this.bazikonGirl1 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
            this.bazikonGirl2 = long.Parse(PlayerPrefs.GetString("bazikonGirl2"));
            OptionGen.itemOfOption_temp["bazikonGirl2"] = this.bazikonGirl2;
            this.slot = this.sort_options(this.bazikonGirl2);
            this.inputValue[this.slot] = this.bazikonGirl2;
            this.goal_imgs[0x39] = this.bazikon_perspolis_imgs[5];
            this.option_id[this.slot] = 0x3a;
            count = this.bazikonGirl2 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
            this.bazikonOstoreh1 = long.Parse(PlayerPrefs.GetString("bazikonOstoreh1"));
            OptionGen.itemOfOption_temp["bazikonOstoreh1"] = this.bazikonOstoreh1;
            this.slot = this.sort_options(this.bazikonOstoreh1);
            this.inputValue[this.slot] = this.bazikonOstoreh1;
            this.goal_imgs[0x3a] = this.bazikon_perspolis_imgs[6];
            this.option_id[this.slot] = 0x3b;
            count = this.bazikonOstoreh1 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        }
        else if (myTeam == "2")
        {
            this.bazikonGirl1 = long.Parse(PlayerPrefs.GetString("bazikonGirl1"));
            OptionGen.itemOfOption_temp["bazikonGirl1"] = this.bazikonGirl1;
            this.slot = this.sort_options(this.bazikonGirl1);
            this.inputValue[this.slot] = this.bazikonGirl1;
            this.goal_imgs[0x38] = this.bazikon_tractor_imgs[4];
            this.option_id[this.slot] = 0x39;
            count = this.bazikonGirl1 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
            this.bazikonGirl2 = long.Parse(PlayerPrefs.GetString("bazikonGirl2"));
            OptionGen.itemOfOption_temp["bazikonGirl2"] = this.bazikonGirl2;
            this.slot = this.sort_options(this.bazikonGirl2);
            this.inputValue[this.slot] = this.bazikonGirl2;
            this.goal_imgs[0x39] = this.bazikon_tractor_imgs[5];
            this.option_id[this.slot] = 0x3a;
            count = this.bazikonGirl2 % 0x3e8L;
            this.options_value_masraf[this.option_id[this.slot] - 1] = Convert.ToInt32(count);
        }
        // Experience and cup totals are parsed without a guard, so these keys must already hold
        // numbers.
        this.currentValueTajrobe = long.Parse(PlayerPrefs.GetString("currentValueTajrobe"));
        OptionGen.itemOfOption_temp["currentValueTajrobe"] = this.currentValueTajrobe;
        this.cupNmber = long.Parse(PlayerPrefs.GetString("cupNmber"));
        OptionGen.itemOfOption_temp["cupNmber"] = this.cupNmber;
        // The weekly cup total is the one value with a fallback: an empty string becomes 0 and is
        // written back, so later reads can parse it.
        if (PlayerPrefs.GetString("cupNmber_hafte") != "")
        {
            this.cupNmber_hafte = long.Parse(PlayerPrefs.GetString("cupNmber_hafte"));
            OptionGen.itemOfOption_temp["cupNmber_hafte"] = this.cupNmber_hafte;
        }
        else
        {
            this.cupNmber_hafte = 0L;
            PlayerPrefs.SetString("cupNmber_hafte", this.cupNmber_hafte.ToString());
            OptionGen.itemOfOption_temp["cupNmber_hafte"] = this.cupNmber_hafte;
        }
        // The cup label is written only in scene 1, but the heart label below is written in every
        // scene that runs this read.
        if (currentScene.buildIndex == 1)
        {
            this.txt_cup.text = this.cupNmber.ToString();
        }
        this.txt_heart.text = PlayerPrefs.GetInt("heartPlayerMarhaleii").ToString();
        // Stored 0-based; select_avatar subtracts 1 from its 1-based argument before saving.
        this.myAvator_current = int.Parse(PlayerPrefs.GetString("myAvator_current"));
        OptionGen.itemOfOption_temp["myAvator_current"] = this.myAvator_current;
        this.my_username_str = PlayerPrefs.GetString("username");
        OptionGen.itemOfOption_temp["username"] = this.my_username_str;
        // Team badge and current avatar sprite are set only in scene 1. A negative avatar index
        // skips the avatar images.
        if (myTeam == "0")
        {
            if (currentScene.buildIndex == 1)
            {
                this.myTeam_img.sprite = this.team_imgs[0];
                if (this.myAvator_current >= 0)
                {
                    this.myAvator_current_img.sprite = this.avator_esteghlal_imgs[this.myAvator_current];
                    this.myAvator_curr_img_in_avatar_panel.sprite = this.avator_esteghlal_imgs[this.myAvator_current];
                }
            }
        }
        else if (myTeam == "1")
        {
            if (currentScene.buildIndex == 1)
            {
                this.myTeam_img.sprite = this.team_imgs[1];
                if (this.myAvator_current >= 0)
                {
                    this.myAvator_current_img.sprite = this.avator_perspolis_imgs[this.myAvator_current];
                    this.myAvator_curr_img_in_avatar_panel.sprite = this.avator_perspolis_imgs[this.myAvator_current];
                }
            }
        }
        else if ((myTeam == "2") && (currentScene.buildIndex == 1))
        {
            this.myTeam_img.sprite = this.team_imgs[2];
            if (this.myAvator_current >= 0)
            {
                this.myAvator_current_img.sprite = this.avator_tractor_imgs[this.myAvator_current];
                this.myAvator_curr_img_in_avatar_panel.sprite = this.avator_tractor_imgs[this.myAvator_current];
            }
        }
        long ticks = DateTime.Now.Ticks / 0x989680L;
        new DateTime(ticks);
        // Match totals are copied into the store. The game count is also kept in
        // sumOf_TedadeBazi_temp as a snapshot of the value at read time.
        this.sumOf_Equal = long.Parse(PlayerPrefs.GetString("sumOf_Equal"));
        OptionGen.itemOfOption_temp["sumOf_Equal"] = this.sumOf_Equal;
        this.sumOf_Goal = long.Parse(PlayerPrefs.GetString("sumOf_Goal"));
        OptionGen.itemOfOption_temp["sumOf_Goal"] = this.sumOf_Goal;
        this.sumOf_Lost = long.Parse(PlayerPrefs.GetString("sumOf_Lost"));
        OptionGen.itemOfOption_temp["sumOf_Lost"] = this.sumOf_Lost;
        this.sumOf_TedadeBazi = long.Parse(PlayerPrefs.GetString("sumOf_TedadeBazi"));
        OptionGen.itemOfOption_temp["sumOf_TedadeBazi"] = this.sumOf_TedadeBazi;
        this.sumOf_TedadeBazi_temp = this.sumOf_TedadeBazi;
        this.sumOf_Win = long.Parse(PlayerPrefs.GetString("sumOf_Win"));
        OptionGen.itemOfOption_temp["sumOf_Win"] = this.sumOf_Win;
        if (currentScene.buildIndex == 1)
        {
            this.panel_load_data_from_server.SetActive(false);
        }
        // Adds the header fillers, passing this.inputValue by name so that the method edits the
        // slot array in place.
        base.StartCoroutine("inset_title_row", this.inputValue);
        // The card grid is rebuilt only in scene 1.
        if (currentScene.buildIndex == 1)
        {
            this.instantiate_options();
        }
        ejaze_show_player = true;
        // Signals total_in_optionGen that player data changed after this read.
        this.total_in_optionGen.palyer_change = true;
        // mainPlayerUI gets a team default only when it is still 0: 1, 8 or 15 for teams "0", "1"
        // and "2".
        if (this.total_in_optionGen.mainPlayerUI == 0)
        {
            if (myTeam == "0")
            {
                this.total_in_optionGen.mainPlayerUI = 1;
            }
            else if (myTeam == "1")
            {
                this.total_in_optionGen.mainPlayerUI = 8;
            }
            else if (myTeam == "2")
            {
                this.total_in_optionGen.mainPlayerUI = 15;
            }
        }
        // Scene-specific follow-ups: build index 3 sets league entry coins and cups, build index 1
        // sets purchase prices, and build index 2 shows the main form.
        if (currentScene.buildIndex == 3)
        {
            this.btn_handler_in_optionGen.set_lig_coins_cups_vorood();
        }
        if (currentScene.buildIndex == 1)
        {
            this.btn_handler_in_optionGen.set_coin_for_kharid2_options_new();
        }
        if (currentScene.buildIndex == 2)
        {
            this.btn_handler_in_optionGen.main_form.SetActive(true);
        }
        // The invite code comes from PlayerPrefs, where write_code_invite_game_properties puts it.
        OptionGen.itemOfOption_temp["code_invite"] = PlayerPrefs.GetString("my_code_invite");
        // Read finished. Everything above has been loaded into the store.
        this.vaziate_darkhaste_Read_Option = 2;
        // A pending user update is sent only online and in scene 1.
        if (((PlayerPrefs.GetString("niaz_be_updateUser") == "yes") && (Application.internetReachability != NetworkReachability.NotReachable)) && (currentScene.buildIndex == 1))
        {
            // Unless both guest keys equal "ha", the existing user is updated; with both set, a
            // new user is created in the background.
            if ((PlayerPrefs.GetString("Guest2") != "ha") || (PlayerPrefs.GetString("Guest3") != "ha"))
            {
                this.group_mgr_in_optionGen.startupdateUser();
            }
            else
            {
                this.group_mgr_in_optionGen.startCreateNewUser_in_Background();
            }
        }
        // A level of 0 also requests a background user creation, whatever the scene or connection.
        if (this.total_in_optionGen.level == 0)
        {
            this.group_mgr_in_optionGen.startCreateNewUser_in_Background();
        }
        // Records a GameAnalytics design event each time a read completes.
        GameAnalytics.NewDesignEvent("tutorial:step12_End_safheAvalBazi");
    }

    /// <summary>
    /// Sets the current avatar from a 1-based id, updates both avatar images from the team's array,
    /// then saves. avatar_id must be 1 to 11 to index the 11-entry arrays.
    /// </summary>
    public void select_avatar(int avatar_id)
    {
        // Example: avatar_id 3 is stored as 2 and picks the third sprite of the team's array.
        this.myAvator_current = avatar_id - 1;
        if (myTeam == "0")
        {
            this.myAvator_current_img.sprite = this.avator_esteghlal_imgs[this.myAvator_current];
            this.myAvator_curr_img_in_avatar_panel.sprite = this.avator_esteghlal_imgs[this.myAvator_current];
        }
        else if (myTeam == "1")
        {
            this.myAvator_current_img.sprite = this.avator_perspolis_imgs[this.myAvator_current];
            this.myAvator_curr_img_in_avatar_panel.sprite = this.avator_perspolis_imgs[this.myAvator_current];
        }
        else if (myTeam == "2")
        {
            this.myAvator_current_img.sprite = this.avator_tractor_imgs[this.myAvator_current];
            this.myAvator_curr_img_in_avatar_panel.sprite = this.avator_tractor_imgs[this.myAvator_current];
        }
        // The 0-based index is written into the store under "myAvator_current" so that the save
        // below persists it.
        OptionGen.itemOfOption_temp["myAvator_current"] = this.myAvator_current;
        // Called directly here, so PlayerPrefs are updated before this method returns.
        this.update_options_on_server();
    }

    /// <summary>
    /// No body; Read_Option is started by other code.
    /// </summary>
    private void Start()
    {
    }

    /// <summary>
    /// Plays the open sound, waits 0.3 seconds, then hides the shop, group, leaderboard, main form
    /// and inbox views and shows the item list.
    /// </summary>
    private IEnumerator delay_show_panel_option()
    {
        // Clip 2 plays only when ejaze_soundPlay allows it, and the flag is cleared straight
        // after.
        if (this.btn_handler_in_optionGen.ejaze_soundPlay)
        {
            this.btn_handler_in_optionGen.clip_number = 2;
            this.btn_handler_in_optionGen.ejaze_soundPlay = false;
            this.btn_handler_in_optionGen.StartCoroutine("sound_play");
        }
        // The delay lets the sound start before the views switch.
        yield return new WaitForSeconds(0.3f);
        this.panel_shop.SetActive(false);
        this.btn_handler_in_optionGen.Scrol_Group.SetActive(false);
        this.btn_handler_in_optionGen.Scrol_LeaderBoard_new.SetActive(false);
        this.btn_handler_in_optionGen.main_form.SetActive(false);
        this.Scrol_myOption_and_disOption.SetActive(true);
        this.btn_handler_in_optionGen.Scrol_inbox.SetActive(false);
    }

    /// <summary>
    /// Entry point for showing the item list; it starts the delayed switch by name.
    /// </summary>
    public void show_panel_option()
    {
        base.StartCoroutine("delay_show_panel_option");
    }

    /// <summary>
    /// Marks a save as started and then writes to PlayerPrefs through the offline path.
    /// </summary>
    public void update_options_on_server()
    {
        this.vaziate_darkhaste_update_on_server = 2;
        this.update_options_on_server_offline();
    }

    /// <summary>
    /// Copies the store back into PlayerPrefs as strings and refreshes the coin and heart labels,
    /// except in scene build index 4. Every value is read with Get&lt;int&gt;, so each saved key
    /// must have been put into the store by Read_Option or by later edits.
    /// </summary>
    public void update_options_on_server_offline()
    {
        this.vaziate_darkhaste_update_on_server = 2;
        // Reads the username back from the store before saving it.
        this.my_username_str = OptionGen.itemOfOption_temp.Get<string>("username");
        PlayerPrefs.SetString("username", this.my_username_str);
        // arena_id is written as "2" whatever arena_id holds, so the next Read_Option parses arena
        // 2.
        PlayerPrefs.SetString("arena_id", 2.ToString());
        // Totals and items are copied field by field; each field is also refreshed with the stored
        // value.
        this.sumOf_Equal = OptionGen.itemOfOption_temp.Get<int>("sumOf_Equal");
        PlayerPrefs.SetString("sumOf_Equal", this.sumOf_Equal.ToString());
        this.sumOf_Goal = OptionGen.itemOfOption_temp.Get<int>("sumOf_Goal");
        PlayerPrefs.SetString("sumOf_Goal", this.sumOf_Goal.ToString());
        this.sumOf_Lost = OptionGen.itemOfOption_temp.Get<int>("sumOf_Lost");
        PlayerPrefs.SetString("sumOf_Lost", this.sumOf_Lost.ToString());
        this.sumOf_TedadeBazi = OptionGen.itemOfOption_temp.Get<int>("sumOf_TedadeBazi");
        PlayerPrefs.SetString("sumOf_TedadeBazi", this.sumOf_TedadeBazi.ToString());
        this.sumOf_Win = OptionGen.itemOfOption_temp.Get<int>("sumOf_Win");
        PlayerPrefs.SetString("sumOf_Win", this.sumOf_Win.ToString());
        this.bazikon1 = OptionGen.itemOfOption_temp.Get<int>("bazikon1");
        PlayerPrefs.SetString("bazikon1", this.bazikon1.ToString());
        this.shodi_cr7 = OptionGen.itemOfOption_temp.Get<int>("shodi_cr7");
        PlayerPrefs.SetString("shodi_cr7", this.shodi_cr7.ToString());
        this.Separ_sade = OptionGen.itemOfOption_temp.Get<int>("Separ_sade1");
        PlayerPrefs.SetString("Separ_sade1", this.Separ_sade.ToString());
        this.narenjak_doodza = OptionGen.itemOfOption_temp.Get<int>("narenjak_doodza1");
        PlayerPrefs.SetString("narenjak_doodza1", this.narenjak_doodza.ToString());
        this.Ball_atashi = OptionGen.itemOfOption_temp.Get<int>("Ball_atashi");
        PlayerPrefs.SetString("Ball_atashi", this.Ball_atashi.ToString());
        this.roghan_dar_masir = OptionGen.itemOfOption_temp.Get<int>("roghan_dar_masir");
        PlayerPrefs.SetString("roghan_dar_masir", this.roghan_dar_masir.ToString());
        this.bazikon2 = OptionGen.itemOfOption_temp.Get<int>("bazikon2");
        PlayerPrefs.SetString("bazikon2", this.bazikon2.ToString());
        this.Separ_ghodrati = OptionGen.itemOfOption_temp.Get<int>("Separ_ghodrati1");
        PlayerPrefs.SetString("Separ_ghodrati1", this.Separ_ghodrati.ToString());
        this.shodi_gun = OptionGen.itemOfOption_temp.Get<int>("shodi_gun");
        PlayerPrefs.SetString("shodi_gun", this.shodi_gun.ToString());
        this.narenjak_enfejari = OptionGen.itemOfOption_temp.Get<int>("narenjak_enfejari1");
        PlayerPrefs.SetString("narenjak_enfejari1", this.narenjak_enfejari.ToString());
        this.darvazeban_gij = OptionGen.itemOfOption_temp.Get<int>("darvazeban_gij");
        PlayerPrefs.SetString("darvazeban_gij", this.darvazeban_gij.ToString());
        this.bazikon3 = OptionGen.itemOfOption_temp.Get<int>("bazikon3");
        PlayerPrefs.SetString("bazikon3", this.bazikon3.ToString());
        this.jadoogar1 = OptionGen.itemOfOption_temp.Get<int>("jadoogar1");
        PlayerPrefs.SetString("jadoogar1", this.jadoogar1.ToString());
        this.laser = OptionGen.itemOfOption_temp.Get<int>("laser1");
        PlayerPrefs.SetString("laser1", this.laser.ToString());
        this.shodi_gitar = OptionGen.itemOfOption_temp.Get<int>("shodi_gitar");
        PlayerPrefs.SetString("shodi_gitar", this.shodi_gitar.ToString());
        this.chizkhor_kardan_bazikon = OptionGen.itemOfOption_temp.Get<int>("chizkhor_kardan_bazikon");
        PlayerPrefs.SetString("chizkhor_kardan_bazikon", this.chizkhor_kardan_bazikon.ToString());
        this.parandeye_shytoon = OptionGen.itemOfOption_temp.Get<int>("parandeye_shytoon");
        PlayerPrefs.SetString("parandeye_shytoon", this.parandeye_shytoon.ToString());
        this.ghate_barghe_varzeshga = OptionGen.itemOfOption_temp.Get<int>("ghate_barghe_varzeshga");
        PlayerPrefs.SetString("ghate_barghe_varzeshga", this.ghate_barghe_varzeshga.ToString());
        this.shodi_tratcor = OptionGen.itemOfOption_temp.Get<int>("shodi_tratcor");
        PlayerPrefs.SetString("shodi_tratcor", this.shodi_tratcor.ToString());
        this.shodi_f14 = OptionGen.itemOfOption_temp.Get<int>("shodi_f14");
        PlayerPrefs.SetString("shodi_f14", this.shodi_f14.ToString());
        this.jadoogar2 = OptionGen.itemOfOption_temp.Get<int>("jadoogar2");
        PlayerPrefs.SetString("jadoogar2", this.jadoogar2.ToString());
        this.darvazeban_hang = OptionGen.itemOfOption_temp.Get<int>("darvazeban_hang");
        PlayerPrefs.SetString("darvazeban_hang", this.darvazeban_hang.ToString());
        this.bazikonGirl1 = OptionGen.itemOfOption_temp.Get<int>("bazikonGirl1");
        PlayerPrefs.SetString("bazikonGirl1", this.bazikonGirl1.ToString());
        this.bazikonGirl2 = OptionGen.itemOfOption_temp.Get<int>("bazikonGirl2");
        PlayerPrefs.SetString("bazikonGirl2", this.bazikonGirl2.ToString());
        // Team "2" never stores bazikonOstoreh1 in Read_Option, so this key is skipped for that
        // team.
        if (myTeam != "2")
        {
            this.bazikonOstoreh1 = OptionGen.itemOfOption_temp.Get<int>("bazikonOstoreh1");
            PlayerPrefs.SetString("bazikonOstoreh1", this.bazikonOstoreh1.ToString());
        }
        // The remaining keys are written without updating their fields. The list includes
        // "myAvator_current", so a new avatar choice is saved here.
        foreach (string key in new string[] { "bazikonDefault", "shodi_adi1", "shodi_adi2", "shodi_adi3", "shodi_adi4", "shodi_adi5", "shodi_adi6", "drible_sade", "shoot_sade", "shoaar1", "shoaar2", "shoaar3", "shoaar4", "shoaar5", "avator1", "avator2", "avator3", "avator4", "avator5", "avator6", "avator7", "avator8", "avator9", "avator10", "avator11", "jump_poshtak", "shoot_bargardoon", "Ball_enfejar_ghoal_shodan", "dirble_zeidani", "shoot_acrobat", "zarib_zed_separ2", "zaribe_coin", "zaribe_cup", "myAvator_current" })
        {
            PlayerPrefs.SetString(key, OptionGen.itemOfOption_temp.Get<int>(key).ToString());
        }
        // Experience, coins, cups and gems are saved after the items; only coins and hearts update
        // labels.
        this.currentValueTajrobe = OptionGen.itemOfOption_temp.Get<int>("currentValueTajrobe");
        PlayerPrefs.SetString("currentValueTajrobe", this.currentValueTajrobe.ToString());
        this.coinNumber = OptionGen.itemOfOption_temp.Get<int>("coinNumber");
        PlayerPrefs.SetString("coinNumber", this.coinNumber.ToString());
        Scene currentScene = SceneManager.GetActiveScene();
        // Build index 4 skips the coin and heart label writes; PlayerPrefs are updated in every
        // scene.
        if (currentScene.buildIndex != 4)
        {
            this.txt_coin.text = this.coinNumber.ToString();
        }
        this.cupNmber = OptionGen.itemOfOption_temp.Get<int>("cupNmber");
        PlayerPrefs.SetString("cupNmber", this.cupNmber.ToString());
        if (currentScene.buildIndex != 4)
        {
            this.txt_heart.text = PlayerPrefs.GetInt("heartPlayerMarhaleii").ToString();
        }
        // Gems are saved last; this method does not update the gem label.
        this.gemNumber = OptionGen.itemOfOption_temp.Get<int>("gemNumber");
        PlayerPrefs.SetString("gemNumber", this.gemNumber.ToString());
    }
}
