/*
 * Runs the client side of groups, chat, heart requests, leaderboards, profiles, tournaments, group
 * battles, the YTZ cup and the TV feeds. Each one works the same way: it builds a query string,
 * requests it with Unity's WWW from a path under MyDomain, and parses the plain-text reply. Public
 * start* methods are the UI entry points. Each launches a coroutine that reads identity and group
 * from PlayerPrefs (code_user, username, code_GRP, name_GRP, role), waits for the request, and on
 * success hands every record to a list or panel component or updates PlayerPrefs. Replies are
 * records joined by '-', '~' or ';' with a trailing separator, so most loops stop at Length - 1.
 * The read_* flags on btn_Hand_in_group_mgr work as a load cache: 0 means fetch, 1 means loaded,
 * and membership changes reset them to 0.
 */
using UnityEngine;   
using UnityEngine.UI;
using System;
using System.Collections;
using System.Globalization;
using Backtory.Core;
using Backtory.Models;
using Backtory.LeaderBoard;
using ArabicSupport;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

/// <summary>
/// One component holds every scene reference and all request state. Fields such as code_GRP,
/// name_GRP, code_user, name_user, role and komakiSec are shared by all coroutines and overwritten
/// by whichever one runs. For that reason most coroutines reload the values they need from
/// PlayerPrefs right before building their URL.
/// </summary>
public class group_mgr : MonoBehaviour {

    /// <summary>
    /// Scene components assigned in the Inspector. Nothing here looks them up at run time, so each
    /// one must be set before any method that dereferences it runs.
    /// </summary>
    public total_script total_script_in_group_mgr;
    public OptionGen OptionGen_in_group_mgr;

    public HSController HSController_in_group_mgr;
    public userList_in_GRPList userList_in_group_mgr;
    public userList_in_myGRP myuserList_in_group_mgr;
    public userleaderList userleaderList_in_group_mgr;

    public myRank myRank_in_group_mgr;
    public myRankGRP myRankGRP_in_group_mgr;
    public grpleaderList grpleaderList_in_group_mgr;
    public GameProperties_set GameProperties_set_in_group_mgr;

    public chatList chatList_in_group_mgr;
    public profile_mgr profile_mgr_in_group_mgr;
    public tv_mgr tv_mgr_in_group_mgr;
	public tvGroup_mgr tvGroup_mgr_in_group_mgr;
	public massageUP_TV massageUP_TV_in_group_mgr;
	public sale_mgr sale_mgr_in_group_mgr;
    public heartList heartList_in_group_mgr;
    public groupList groupList_in_group_mgr;
    public groupList groupList2_in_group_mgr;
    public sandoogh sandoogh_in_group_mgr;
    public myGroup myGroup_in_group_mgr;
    public myGrpBattle myGrpBattle_in_group_mgr;
    public timerToStartBattle timerToStartBattle_in_group_mgr;
    public resultGrpBattle resultGrpBattle_in_group_mgr;
    public userLeaderBattleList userLeaderBattleList_in_group_mgr;

    public myYTZcup myYTZcup_in_group_mgr;
    public timerToStartYTZcup timerToStartYTZcup_in_group_mgr;
    public userLeaderYTZcupList userLeaderYTZcupList_in_group_mgr;

    public myUser myUser_in_group_mgr;
    public userCtrl userCtrl_in_group_mgr;
    public myRankCupStep myRankCupStep_in_group_mgr;


    public btn_Handeler btn_Hand_in_group_mgr;
    public blackList_mgr blackList_mgr_in_group_mgr;
    public inboxList inboxList_in_group_mgr;
    public timer3 timer3_in_group_mgr;

    public turnament_enferadi_Marhaleii turnament_enferadi_Ma_in_group_mgr;
    public timer_turnoment_star timer_turnoment_star_in_group_mgr;
    public Tur_mgr Tur_mgr_in_group_mgr;

    /// <summary>
    /// Appended as the last part of every hash input built in this class. It is never placed in a
    /// URL itself; only the digest from HSController.Md5Sum is sent.
    /// </summary>
    private string secretKey_group = "YOUR_SECRET_KEY"; //Edit this value and make sure it's the same as the one stored on the server
    

    /// <summary>
    /// Working group code. The value '....' is used throughout this class to mean "no group". Most
    /// coroutines reload it from PlayerPrefs("code_GRP") before use, so this default matters only
    /// until the first such call.
    /// </summary>
    public string code_GRP = "124";
    public string name_GRP = "grp_test";
    public string disc_GRP = "test_disc";
    /// <summary>
    /// Both are set to 0 by the member-list loaders before rows are added.
    /// number_of_member_sumTedadUserha is the value Post_updateGroup_member sends as the group's
    /// member count.
    /// </summary>
    public int Emtiaz_sum;
    public int number_of_member_sumTedadUserha;
    /// <summary>
    /// 0 when the active toggle is named 'tgl_public', 1 for any other toggle. Type 0 groups are
    /// joined directly; other types go through a request the group admin must approve.
    /// </summary>
    public int type_GRP = 1;
    public int number_of_member = 1;
    public InputField name_GRP_Input;
    public int avator;
    public InputField disc_GRP_Input;
    public int level_need;
    public int help_Req_counter = 0;
    public InputField name_GRP_Input_search;
    public GameObject Panel_waite;
	public int cup;
	public int level;
	public int role;
	public Sprite img_payam_green;
	public Sprite img_payam_red;
	public Image img_notify_btnGroup;
	public Text tedad_payam;
    public string code_user = "124";
    public string name_user = "user_test";
    public Sprite[] bg_rank_arr = new Sprite[4];
    public Sprite bg_row_leaderBoard_other;
    public Sprite bg_row_leaderBoard_me;
    /// <summary>
    /// Sent when a group is created. It is 20 when FilterWords left the name unchanged and 5 when
    /// it removed anything; see startCreateGroups_new.
    /// </summary>
    private int ad_rank = 20;
    //Please enter your API URL's linking to the PHP files here:
    private string MyDomain = "https://game-server.example";
    /// <summary>
    /// Relative endpoint paths. Those ending in '?' have their parameters appended directly by the
    /// coroutines that use them.
    /// </summary>
    private string addGroup = "/esm_php/group/addGroup.php?";

    private string updateGroup_edit = "/esm_php/group/updateGroup_edit.php?";
    private string updateGroup_member = "/esm_php/group/updateGroup_member.php?";
    private string CreateGroups_2func = "/esm_php/group/CreateGroups_2func.php?";
    private string incGroup_member = "/esm_php/group/incGroup_member.php?";
    private string JoinGroup_2func = "/esm_php/group/JoinGroup_2func.php?";
    private string JoinGroup_2func_GRP_private = "/esm_php/group/JoinGroup_2func_GRP_private.php?";
    private string changeGroup_3func = "/esm_php/group/changeGroup_3func.php?";
    private string leaveGroup = "/esm_php/group/leaveGroup.php?";
    private string addChat_row = "/esm_php/group/addChat_row.php?";
    private string addHeart_Req_row = "/esm_php/group/addHeart_Req_row.php?";
    private string addHeart_Req_row_GRP_private = "/esm_php/group/addHeart_Req_row_GRP_private.php?";
    private string help_Req_4func = "/esm_php/group/help_Req_4func.php?";
    private string updateHeart_Req_row = "/esm_php/group/updateHeart_Req_row.php?";
    private string updateGroup_hlp = "/esm_php/group/updateGroup_hlp.php?";
    private string updateUser_hlp = "/esm_php/group/updateUser_hlp.php?";
    private string updateUser = "/esm_php/group/updateUser.php?";
    private string UserLeaveGroup_2func = "/esm_php/group/UserLeaveGroup_2func.php?";
    private string decGroup_member = "/esm_php/group/decGroup_member.php?";
    private string delGrp_in_Users = "/esm_php/group/delGrp_in_Users.php?";
    private string empty_Inbox = "/esm_php/group/empty_Inbox.php?";
    private string ShootUser_from_Grp_3func = "/esm_php/group/ShootUser_from_Grp_3func.php?";
    private string addInbox_row = "/esm_php/group/addInbox_row.php?";
    private string addBlackList_row = "/esm_php/group/addBlackList_row.php?";
    private string addBlackList_row_GRP_private = "/esm_php/group/addBlackList_row_GRP_private.php?";
    private string listGroupURL = "/esm_php/group/displayListGroup.php";
    private string chatGroupURL = "/esm_php/group/displayChatOfGroup.php?";
    private string chatGroupURL2 = "/esm_php/group/displayChatOfGroup2.php?";
    private string heartGroupURL = "/esm_php/group/displayHeartOfGroup.php?";
    private string displayInbox = "/esm_php/group/displayInbox.php?";
    private string searchBlackList = "/esm_php/group/searchBlackList.php?";
    private string displayUsersLeader = "/esm_php/group/displayUsersLeader.php?";
    private string displayGroupsLeader = "/esm_php/group/displayGroupsLeader.php?";
    private string displayUsersForTur = "/esm_php/group/displayUsersForTur.php?";
    private string displayUsersForOnline = "/esm_php/Online/displayUsersForOnline.php?";
    private string addOnlineResult = "/esm_php/Online/addOnlineResult.php?";
    private string searchGroupURL = "/esm_php/group/displayGroups_search.php?";
    private string myGroupURL = "/esm_php/group/displayMyGroup.php?";
    private string myGrpBattle = "/esm_php/Battle/displayMyGrpBattle.php?";
    private string updateUserInGrpBattle = "/esm_php/Battle/updateUserInGrpBattle.php?";
    private string displayResultMyGrpBattle = "/esm_php/Battle/displayResultMyGrpBattle.php?";
    private string displayUsersOfGrpBattle = "/esm_php/Battle/displayUsersOfGrpBattle.php?";
    private string myYTZcup = "/esm_php/YTZ/displaymyYTZcup.php?";
    private string updateUserInYTZcup = "/esm_php/YTZ/updateUserInYTZcup.php?";
    private string displayUsersOfYTZcup = "/esm_php/YTZ/displayUsersOfYTZcup.php?";
    private string MyUserURL = "/esm_php/group/displayMyUser.php?";
    private string UserCtrlURL = "/esm_php/group/displayUserCtrl.php?";
    private string myRankCupStep = "/esm_php/group/myRankCupStep.php?";
    private string myRank = "/esm_php/group/myRank.php?";
    private string myRankGRP = "/esm_php/group/myRankGRP.php?";
    private string searchGroup_pishnahadiURL = "/esm_php/group/displayGroups_pishnahadi.php?";
    private string addUser = "/esm_php/group/addUser.php?";
    private string addGrp_in_Users = "/esm_php/group/addGrp_in_Users.php?";
    private string searchUsersOfGroupURL = "/esm_php/group/displayUsersOfGroup.php?";
    public GameObject Panel_changeGRP;
    public Button btn_yes_changeGRP;
    public Text txt_curr_grp;
    public Text txt_jadid_grp;

    // chat
    public InputField chat_Input;
    public string time_payam;
    public string payam1;
    /// <summary>
    /// Holds 'pishnahadi' or 'searchi' and records which list the player last picked a group from.
    /// Join and join-request code uses it to choose between groupList_in_group_mgr (suggested) and
    /// groupList2_in_group_mgr (search results), both for reading the picked group and for updating
    /// its row.
    /// </summary>
    public string group_pishnahadi_ya_searchi = "pishnahadi";

    //profile
    public GameObject panel_profileKarbar;
    public Text txt_UserName_in_profile;
    public Text txt_GRPname_in_profile;
    public Text txt_level_in_profile;
    private string addKharid_row = "/esm_php/log_game/addKharid_row.php?";
    private string addTur_Chalesh_Result = "/esm_php/log_game/addTur_Chalesh_Result3.php?";
    private string addKharidEverything = "/esm_php/log_game/addKharidEverything.php?";
    public GameObject btn_sabtenam;
    private string addHonor = "/esm_php/log_game/addHonor.php?";
    /// <summary>
    /// Set by start_Post_CreateKharid or start_Post_KharidEverything just before the matching
    /// coroutine reads them. The defaults are sent only if a coroutine ran without those entry
    /// points.
    /// </summary>
    private string kharid_type = "test";
    private string product_id = "test";
    public Button btn_avatar_profile;
    private string displayGameProperties = "/esm_php/log_game/displayGameProperties2.php?";
    private string displayHonor = "/esm_php/log_game/displayHonor.php?";
    private string addProfile = "/esm_php/profile/addProfile.php?";
    private string displayProfile = "/esm_php/profile/displayProfile.php?";
    private string getCurrTime = "/esm_php/log_game/getCurrTime.php?";
    /// <summary>
    /// User whose honors get_displayHonor loads. It is set by my_displayHonor,
    /// my_displayHonor_in_myTeam and my_displayHonor_in_LeaderBoard.
    /// </summary>
    public string code_user_for_Honor;

    private string displayTV_Total = "/esm_php/tv/displayTV_Total.php?";
    private string displayTopGrpBattle = "/esm_php/tv/displayTopGrpBattle.php?";
    private string displayHonorLater = "/esm_php/tv/displayHonorLater.php?";
    private string displayKharidBazikonLater = "/esm_php/tv/displayKharidBazikonLater.php?";
    private string displayKharidPackLater = "/esm_php/tv/displayKharidPackLater.php?";
    private string displayDeclaration = "/esm_php/tv/displayDeclaration2.php?";
    private string displayUserPackAndStatus = "/esm_php/sal_mgr/displayUserPackAndStatus.php?";
    /// <summary>
    /// Overwritten from OptionGen_in_group_mgr.this_vn in Post_CreateKharid before it is sent.
    /// </summary>
    private int vn_game = 1;
    /// <summary>
    /// Tournament result values read by Post_CreateTurChaleshResult. Callers set them before
    /// start_Post_CreateTurChaleshResult; any left at -1 are sent as -1.
    /// </summary>
    public string name_Tur_Chalesh = "setare";
    public int numSetare = -1;
    public string time_heart;
    public int rewardTurChalesh = -1;
    public int rank_Tur_Chalesh = 1;
    public int total_Time_Tur = 5;
    public int numKharid = -1;
    /// <summary>
    /// Battle metric name ('metrix1', 'metrix2' or 'metrix3') chosen in Show_UsersOfGrpBattle and
    /// sent with the battle member list request.
    /// </summary>
    public string metrix = "";

    private string displayTV_Total_Grp = "/esm_php/tvGroup/displayTV_Total_Grp.php?";
    private string displayHonorGrpLater = "/esm_php/tvGroup/displayHonorGrpLater.php?";
    private string displayKharidPackGrpLater = "/esm_php/tvGroup/displayKharidPackGrpLater.php?";
    private string displayKharidOptionGrpLater = "/esm_php/tvGroup/displayKharidOptionGrpLater.php?";
    private string displayMyGrpOnlineResult = "/esm_php/tvGroup/displayMyGrpOnlineResult.php?";
    /// <summary>
    /// Group whose battle members get_displayUsersOfGrpBattle lists. It is either the player's own
    /// group or the opponent code myGrpBattle.code_GRP2.
    /// </summary>
    private string code_GRP_for_display = "";
    

    /// <summary>
    /// Set true only by clear_chat_saveShode and never set back to false in this class. Once true,
    /// start_chatOfGroup stops replaying the saved chat slots and asks the server for chat from
    /// time '0'.
    /// </summary>
    private bool clear_chat_offline = false;
    /// <summary>
    /// Mirrors the PlayerPrefs key of the same name. The PlayerPrefs value is what
    /// startdisplay_MY_Inbox actually checks.
    /// </summary>
    public bool ejaze_empty_Inbox = false;

    /// <summary>
    /// Purchase origin sent with a purchase: 11 when the active scene has build index 1, 22 for any
    /// other scene.
    /// </summary>
    private int loction;
	public GameObject anim_text_error_msg;
	public GameObject anim_text_error_msg_in_edit;
    public GameObject anim_text_error_msg_in_req_heart;
    public GameObject anim_text_error_msg_in_inbox;
    public GameObject anim_text_error_msg_in_searchGRP;
    public GameObject anim_text_result_not_found;
    public GameObject anim_text_error_msg_in_joinGRP;
    public GameObject anim_text_no_enough_level;
    public GameObject anim_text_not_join_blockShodid;
    public GameObject anim_text_not_join_ozv_group_hastid;

    public GameObject Panel_shoot_Member;
    public GameObject panel_anim_text_send_admin_privateGRP;
    public Button btnShoot_in_Panel_shoot_Member;
    public Text txt_Member_Panel_shoot;
    public GameObject Panel_tozih_Active_Tur_setare;

    public GameObject kasbeSetare_icon_Battle;
    public GameObject uziChalesh_icon_Battle;
    public GameObject onlineGame_icon_Battle;
    public Text txt_tedadDaryaft_icon_Battle;
    public GameObject anim_addMetric_off;

    public GameObject Panel_join_Group_for_Battle;
    public GameObject Panel_10_member_need_for_Battle;
    public GameObject panel_GrpBattle;
    public GameObject panel_Battle_not_started;
    /// <summary>
    /// Set when the battle entry point finds number_of_member still 0 and has to load the group
    /// before it can decide anything.
    /// </summary>
    public bool niaz_be_read_member = false;
    /// <summary>
    /// When 0, the battle entry point opens the 'not started' panel instead of requesting results.
    /// </summary>
    public int active_Battle;
    /// <summary>
    /// Last side chosen in startdisplayUsersOfGrpBattle: 1 for the player's own group, any other
    /// value for the opponent.
    /// </summary>
    public int MyGrp_or_HarifGrp_temp;
    public Button btn_myGrp;
    public Button btn_harif;
    public GameObject leaderBord_GrpBattle;
    public GameObject Text_setareScore;
    public GameObject Text_onlineScore;
    public GameObject Text_uziScore;
    public GameObject title_setareScore;
    public GameObject title_onlineScore;
    public GameObject title_uziScore;

    public GameObject kasbeSetare_icon_YTZ;
    public GameObject uziChalesh_icon_YTZ;
    public GameObject onlineGame_icon_YTZ;
    public Text txt_tedadDaryaft_icon_YTZ;
    public GameObject anim_addMetric_YTZ_off;

    /// <summary>
    /// Sent with the pack and status request in get_displayUserPackAndStatus.
    /// </summary>
    public int rank_Tur_Star_curr;

    /// <summary>
    /// Only build index 1 resets the load flags, shows the stored cup rank, may read the inbox and
    /// schedules the group badge. The cup-rank-step request runs in any scene once akharinMarhale +
    /// 1 reaches N_marhale_cup. For example, stage 9 with N_marhale_cup 10 gives 10 &gt;= 10, so
    /// the request is sent.
    /// </summary>
    void Start()
    {
        if (SceneManager.GetActiveScene().buildIndex == 1)
        {
            btn_Hand_in_group_mgr.read_chat = 0;
            btn_Hand_in_group_mgr.read_myTeam = 0;
            btn_Hand_in_group_mgr.read_GRP_pishnahadi = 0;
            btn_Hand_in_group_mgr.read_UsersOf_myGroup = 0;
            btn_Hand_in_group_mgr.read_UsersLeader = 0;
            btn_Hand_in_group_mgr.read_GrpsLeader = 0;

            myRankCupStep_in_group_mgr.txt_myRank.text = PlayerPrefs.GetInt("myRankCup").ToString();

            // The inbox panel is read only while fewer than 3 reads have happened and the player
            // is past stage 3. A missing akharinMarhale reads as 0 and skips it.
            if (inboxList_in_group_mgr.Read_Inbox_counter < 3 && PlayerPrefs.GetInt("akharinMarhale") > 3)
            {
                btn_Hand_in_group_mgr.Scrol_inbox.SetActive(true);
                print("Read_Inbox   ");
                inboxList_in_group_mgr.Read_Inbox();
            }

            // Started as a coroutine so the badge is decided one second later, not during Start.
            StartCoroutine(notify_group_instan());
        }
        
        if (PlayerPrefs.GetInt("akharinMarhale") + 1 >= PlayerPrefs.GetInt("N_marhale_cup"))
        {
            startmyRankCupStep();
        }
    }

    /// <summary>
    /// Always shows the group-button badge after one second. It is red with the count of unanswered
    /// heart requests when timer_on3 is not 'true' and that count is at least 1. In every other
    /// case it is green with the text '1'.
    /// </summary>
    IEnumerator notify_group_instan()
    {
        yield return new WaitForSeconds(1f);
        if (PlayerPrefs.GetString("timer_on3") != "true")
        {
            if (PlayerPrefs.GetInt("tedad_heart_help_nashode") >= 1)
            {
                tedad_payam.text = PlayerPrefs.GetInt("tedad_heart_help_nashode").ToString();
                img_notify_btnGroup.gameObject.SetActive(true);
                img_notify_btnGroup.sprite = img_payam_red;
            }
            else
            {
                tedad_payam.text = "1";
                img_notify_btnGroup.gameObject.SetActive(true);
                img_notify_btnGroup.sprite = img_payam_green;
            }
        }
        else
        {
            tedad_payam.text = "1";
            img_notify_btnGroup.gameObject.SetActive(true);
            img_notify_btnGroup.sprite = img_payam_green;
        }
    }

    /// <summary>
    /// The name of the active toggle's GameObject decides the group type, and only 'tgl_public'
    /// maps to type 0. The two Text fields show the level_need value that the stepper methods
    /// change.
    /// </summary>
    public ToggleGroup tgl_GroupType;
    public ToggleGroup tgl_GroupType_Groups_edit;
    public Text txt_level_need;
    public Text txt_level_need_Groups_edit;

    public void startListOfGroups()
    {
    }


    /// <summary>
    /// Disables and greys the create button first, saving its sprite in
    /// btn_Hand_in_group_mgr.img_btn_temp so a failed request can restore it. That field is shared
    /// by several buttons and holds whichever sprite was saved last. Creation continues only when
    /// the coin count in OptionGen.itemOfOption_temp covers coin_for_CreateGRP. Otherwise the coin
    /// shop opens and str_panel_faAl_ghabli records this action as the one to come back to.
    /// </summary>
    public void startCreateGroups_new()
    {
        btn_Hand_in_group_mgr.read_chat = 0;
        btn_Hand_in_group_mgr.read_myTeam = 0;
        btn_Hand_in_group_mgr.read_GRP_pishnahadi = 0;
        btn_Hand_in_group_mgr.read_UsersOf_myGroup = 0;

        btn_Hand_in_group_mgr.btn_CreateGroup_action.interactable = false;
        btn_Hand_in_group_mgr.img_btn_temp = btn_Hand_in_group_mgr.btn_CreateGroup_action.GetComponent<Image>().sprite;
        btn_Hand_in_group_mgr.btn_CreateGroup_action.GetComponent<Image>().sprite = btn_Hand_in_group_mgr.img_btn_gray;

        // The coin check only gates the request. The fee itself is charged later, by
        // pardakht_createGRP, once the server has accepted the new group.
        if (OptionGen.itemOfOption_temp.Get<int>("coinNumber") >= btn_Hand_in_group_mgr.coin_for_CreateGRP)
        {
            // FirstOrDefault returns null when no toggle is on, and reading .name on it throws, so
            // the toggle group must always keep one toggle active. The name is stored in
            // PlayerPrefs and then read back to pick type_GRP.
            PlayerPrefs.SetString("GroupType", tgl_GroupType.ActiveToggles().FirstOrDefault().name);
            if (PlayerPrefs.GetString("GroupType") == "tgl_public")
            {
                type_GRP = 0;
            }
            else
            {
                type_GRP = 1;
            }

            // The group code is the device id followed by a per-device counter stored as a string
            // in PlayerPrefs, so each group created on one device gets a new suffix. A counter of
            // '3' becomes '4' and the code ends in '4'; an empty value starts the counter at '1'.
            if (PlayerPrefs.GetString("MyGrp_counter") != "")
            {
                print("h");
                PlayerPrefs.SetString("MyGrp_counter", (int.Parse(PlayerPrefs.GetString("MyGrp_counter")) + 1).ToString());
                code_GRP = SystemInfo.deviceUniqueIdentifier + PlayerPrefs.GetString("MyGrp_counter");
            }
            else
            {
                PlayerPrefs.SetString("MyGrp_counter", "1");
                code_GRP = SystemInfo.deviceUniqueIdentifier + PlayerPrefs.GetString("MyGrp_counter");
            }

            // ';', '-' and '~' are the characters this class splits server replies on. They are
            // replaced so a stored group name cannot add extra fields or records when it comes
            // back in a reply.
            string help = name_GRP_Input.text;
            print("name_GRP:   " + name_GRP);
            name_GRP = help.Replace(';', ','); 
            name_GRP = name_GRP.Replace('-', '_');
            name_GRP = name_GRP.Replace('~', '_');
            // FilterWords removes every match of its pattern, so a shorter result means something
            // was removed. A 10-character name that comes back 7 characters long gets ad_rank 5;
            // an unchanged name gets 20. The name sent to the server is the sanitized name_GRP,
            // not the filtered copy.
            string help4 = FilterWords(name_GRP);
            print("name_GRP:   " + name_GRP);

            if (help4.Length == name_GRP.Length)
            {
                print("true---------------------   ");
                ad_rank = 20;
            }
            else
            {
                print("false---------------------   ");
                ad_rank = 5;
            }
            

            disc_GRP = disc_GRP_Input.text;
            // A new group starts with its creator as the only member. level_need is whatever the
            // stepper methods last set.
            number_of_member = 1;
            print("type_GRP:   " + type_GRP);
            print("level_need:   " + level_need);
            StartCoroutine(Post_CreateGroups_2func());
        }
        else
        {
            btn_Hand_in_group_mgr.str_panel_faAl_ghabli = "startCreateGroups_new";
            btn_Hand_in_group_mgr.show_panel_shop_coin_shenavar();
        }
    }



    /// <summary>
    /// Deletes every match of one fixed, case-sensitive regular expression from the input and
    /// returns what is left. Callers compare the lengths before and after to tell whether anything
    /// was removed.
    /// </summary>
    public string FilterWords(string inputWords)
    {
        System.Text.RegularExpressions.Regex filter = new System.Text.RegularExpressions.Regex(@"(sex|sseexx|s e x|s.e.x|s-e-x|s@e@x|s,e,x|s'e'x|s=e=x|s_e_x|s+e+x|kos|kkooss|k o s|k.o.s|k-o-s|k@o@s|k,o,s|k'o's|k=o=s|k_o_s|k+o+s|kir|kiir|k i r|k.i.r|k-i-r|k@i@r|k,i,r|k'i'r|k=i=r|k_i_r|k+i+r|سکس|سسککسس|س ک س|س.ک.س|س-ک-س|س=ک=س|س_ک_س|کیر|کییر|ک ی ر|ک.ی.ر|کون|کوون|کوس|ک و س|سک س|)");
        return filter.Replace(inputWords, "");
    }

    /// <summary>
    /// Edits the player's current group, taken from PlayerPrefs. Only the description, level_need
    /// and type are sent; the name read from myGroup is logged but not sent. The update button is
    /// greyed first and is restored only if the request fails.
    /// </summary>
    public void startUpdateGroups_edit()
    {
        btn_Hand_in_group_mgr.read_myTeam = 0;

        myGroup_in_group_mgr.btn_UpdateGroups_edit.interactable = false;
        btn_Hand_in_group_mgr.img_btn_temp = myGroup_in_group_mgr.btn_UpdateGroups_edit.GetComponent<Image>().sprite;
        myGroup_in_group_mgr.btn_UpdateGroups_edit.GetComponent<Image>().sprite = btn_Hand_in_group_mgr.img_btn_gray;

        code_GRP = PlayerPrefs.GetString("code_GRP");
        name_GRP = myGroup_in_group_mgr.name_GRP;
        print("name_GRP:   " + name_GRP);
        disc_GRP = myGroup_in_group_mgr.disc_GRP_Input.text;
        // Same toggle rule as creation: FirstOrDefault on an empty selection returns null and
        // .name throws.
        PlayerPrefs.SetString("GroupType", tgl_GroupType_Groups_edit.ActiveToggles().FirstOrDefault().name);

        if (PlayerPrefs.GetString("GroupType") == "tgl_public")
        {
            type_GRP = 0;
        }
        else
        {
            type_GRP = 1;
        }
        print("type_GRP:   " + type_GRP);
        print("level_need:   " + level_need);
        StartCoroutine(Post_updateGroup_edit());
    }


    /// <summary>
    /// Searches only when the text has at least 3 characters and is not the literal '....', the
    /// no-group marker. 'ab' shows the error text instead of searching.
    /// </summary>
    public void startSearchGroup()
    {
        anim_text_error_msg_in_searchGRP.SetActive(false);

        name_GRP = name_GRP_Input_search.text;
        // Length counts UTF-16 characters, so a 3-letter Persian query passes the same way as a
        // 3-letter Latin one.
        if (name_GRP.Length >= 3 && name_GRP != "....")
        {
            StartCoroutine(SearchGroup());
        }
        else
        {
            anim_text_error_msg_in_searchGRP.SetActive(true);
        }
    }

    /// <summary>
    /// Loads the suggested list only while read_GRP_pishnahadi is 0. It stays 1 after a successful
    /// load until a create, join, change, leave or join-request resets it.
    /// </summary>
    public void startSearchGroup_pishnahadi()
    {
        if (btn_Hand_in_group_mgr.read_GRP_pishnahadi == 0)
        {
            StartCoroutine(searchGroup_pishnahadi());
        }
    }

    /// <summary>
    /// Registers this device as a user and updates the profile UI; the background variant does the
    /// same without touching the UI.
    /// </summary>
    public void startCreateNewUser()
    {
        StartCoroutine(Post_CreateNewUser());
    }

    public void startCreateNewUser_in_Background()
    {
        StartCoroutine(Post_CreateNewUser_in_Background());
    }

    /// <summary>
    /// Lists the members of the group currently held in the code_GRP field, which is not reloaded
    /// from PlayerPrefs.
    /// </summary>
    public void startSearchUsersOfGroup()
    {
        StartCoroutine(SearchUsersOfGroup());
    }


    /// <summary>
    /// Creates the group on the server, with a hash over code_user, code_GRP and the secret. The
    /// reply text is not examined, so any response without a transport error counts as success.
    /// </summary>
    IEnumerator Post_CreateGroups_2func()
    {
        // The saved chat slots are emptied first, so the chat cache from a previous group is not
        // replayed into the new group's chat.
        clear_chat_saveShode();
        Panel_waite.SetActive(true);
        code_user = SystemInfo.deviceUniqueIdentifier;
        name_user = PlayerPrefs.GetString("username");

		cup = PlayerPrefs.GetInt("akharinMarhaleCUP");
		level = total_script_in_group_mgr.level;
		role = 1;
        total_script_in_group_mgr.numberEftekhar = PlayerPrefs.GetInt("numberEftekhar");

        // cup, level, role and numberEftekhar are refreshed here but not sent by this request;
        // role 1 marks the creator.
        string hash;
        hash = HSController_in_group_mgr.Md5Sum(code_user + code_GRP + secretKey_group);
		string post_url = CreateGroups_2func + "code_user=" + code_user + "&code_GRP=" + code_GRP + "&name_GRP=" + WWW.EscapeURL(name_GRP) + "&avator=" + avator + "&disc_GRP=" + WWW.EscapeURL(disc_GRP) + "&level_need=" + level_need + "&type_GRP=" + type_GRP + "&ad_rank=" + ad_rank + "&hash=" + hash;
        print("post_url:   " + post_url);
        // Post the URL to the site and create a download object to get the result.
        WWW hs_post = new WWW(MyDomain+post_url);
        yield return hs_post; // Wait until the download is done
        // On failure only the wait panel closes, the connection panel opens and the create button
        // gets back its saved sprite; nothing is stored.
        if (hs_post.error != null)
        {
            Panel_waite.SetActive(false);
            print("There was an error posting the user: " + hs_post.error);
            total_script_in_group_mgr.panel_check_net.SetActive(true);
            btn_Hand_in_group_mgr.btn_CreateGroup_action.interactable = true;
            btn_Hand_in_group_mgr.btn_CreateGroup_action.GetComponent<Image>().sprite = btn_Hand_in_group_mgr.img_btn_temp;
        }
        else
        {
            // On success the new group and role 1 go to PlayerPrefs and every load flag is reset.
            // niaz_be_updateUser is set to 'yes'. The view then switches to the group's chat,
            // which is cleared before being filled.
            Panel_waite.SetActive(false);
            btn_Hand_in_group_mgr.read_chat = 0;
            btn_Hand_in_group_mgr.read_myTeam = 0;
            btn_Hand_in_group_mgr.read_GRP_pishnahadi = 0;
            btn_Hand_in_group_mgr.read_UsersOf_myGroup = 0;
            PlayerPrefs.SetString("niaz_be_updateUser", "yes");
            PlayerPrefs.SetString("code_GRP", code_GRP);
            PlayerPrefs.SetString("name_GRP", name_GRP);
            PlayerPrefs.SetInt("role", 1);
            startdisplayMyGroup();
            btn_Hand_in_group_mgr.show_chat();
            clear_chat();
            // The coin fee is charged only here, after the server accepted the group. The create
            // button stays grey and disabled after success.
            btn_Hand_in_group_mgr.pardakht_createGRP();
            btn_Hand_in_group_mgr.btn_CreateGroup_action.interactable = false;
            btn_Hand_in_group_mgr.btn_CreateGroup_action.GetComponent<Image>().sprite = btn_Hand_in_group_mgr.img_btn_gray;
        }
    }


    /// <summary>
    /// Fills the search list groupList2_in_group_mgr and switches the join flow to that list.
    /// </summary>
    IEnumerator SearchGroup()
    {
        string help  = "";
        clear_groupList();
        Panel_waite.SetActive(true);
        group_pishnahadi_ya_searchi = "searchi";
        WWW hs_get = new WWW(MyDomain + searchGroupURL + "name_GRP=" + WWW.EscapeURL(name_GRP));
        print("post_url:   " + hs_get);
        yield return hs_get;

        if (hs_get.error != null)
        {
            Panel_waite.SetActive(false);
            Debug.Log("There was an error getting the search name group: " + hs_get.error);
            total_script_in_group_mgr.panel_check_net.SetActive(true);
        }
        else
        {
            Panel_waite.SetActive(false);
            help = hs_get.text;

        }

        // This parsing runs after a transport error too, when help is still empty. ''.Split('-')
        // gives one element, so 'not found' shows and no rows are added. A reply of 'A-B-' gives
        // three pieces and adds rows 0 and 1.
        string[] substrings1 = help.Split('-');
        print("tedad natayj----:   " + substrings1.Length);
        anim_text_result_not_found.SetActive(false);
        name_GRP = name_GRP_Input_search.text;
        // One piece or fewer means no records. This is also the result when the reply has no '-'
        // at all.
        if (substrings1.Length <= 1)
        {
            anim_text_result_not_found.SetActive(true);
        }
        yield return new WaitForSeconds(0.2f);

        // Each record and its index go to groupList2_in_group_mgr.set_radifha_GRP, after a 0.2 s
        // wait.
        for (int i = 0; i < substrings1.Length - 1; i++)
        {
            print("*********************************************");
            print(substrings1[i]);
            groupList2_in_group_mgr.set_radifha_GRP(substrings1[i], i);
        }
    }


    /// <summary>
    /// Fetches only while read_myTeam is 0. Callers that must force a refresh set it to 0 first, as
    /// Post_updateGroup_member does.
    /// </summary>
    public void startdisplayMyGroup()
    {
        if (btn_Hand_in_group_mgr.read_myTeam == 0)
        {
            StartCoroutine(displayMyGroup());
        }
    }
    /// <summary>
    /// Waits 0.2 s, then asks for the group stored in PlayerPrefs. Each '-'-separated record goes
    /// to myGroup.set_myGroup, and the empty piece after the final '-' is skipped. The id parameter
    /// is a random integer from 1000 to 29999, so consecutive requests use different URLs.
    /// </summary>
    IEnumerator displayMyGroup()
    {
        yield return new WaitForSeconds(0.2f);
        code_GRP = PlayerPrefs.GetString("code_GRP");
        int Randomm = UnityEngine.Random.Range(1000, 30000);
        WWW hs_get = new WWW(MyDomain + myGroupURL + "code_GRP=" + code_GRP + "&id=" + Randomm);
        print("post_url:   " + hs_get);
        yield return hs_get;

        if (hs_get.error != null)
        {
            Debug.Log("There was an error getting the my group: " + hs_get.error);
            total_script_in_group_mgr.panel_check_net.SetActive(true);
        }
        else
        {
            string help = hs_get.text;
            btn_Hand_in_group_mgr.read_myTeam = 1;
            string[] substrings = help.Split('-');
            for (int i = 0; i < substrings.Length - 1; i++)
            {
                print("*********************************************");
                myGroup_in_group_mgr.set_myGroup(substrings[i]);
                print(substrings[i]);
            }
        }
    }



    /// <summary>
    /// Set true after a successful fetch and not reset anywhere in this class.
    /// </summary>
    public bool displayMyUser_done;

    /// <summary>
    /// Skipped while niaz_be_updateUser is 'yes'. Post_updateUser, Post_CreateNewUser and
    /// Post_CreateNewUser_in_Background set it back to 'no'.
    /// </summary>
    public void startdisplayMyUser()
    {
        if (PlayerPrefs.GetString("niaz_be_updateUser") != "yes")
        {
            StartCoroutine(displayMyUser());
        }
    }

    /// <summary>
    /// User data comes back as '~'-separated records, unlike the '-' used for group lists. Each
    /// record goes to myUser.set_myUser.
    /// </summary>
    IEnumerator displayMyUser()
    {

        code_user = PlayerPrefs.GetString("code_user");

        int Randomm = UnityEngine.Random.Range(1000, 30000);
        WWW hs_get = new WWW(MyDomain + MyUserURL + "code_user=" + code_user + "&id=" + Randomm);
        print("post_url:   " + hs_get);
        yield return hs_get;

        if (hs_get.error != null)
        {
            Debug.Log("There was an error getting the displayMyUser: " + hs_get.error);
            total_script_in_group_mgr.panel_check_net.SetActive(true);
        }
        else
        {
            displayMyUser_done = true;
            string help = hs_get.text;
            print(help);
            // As elsewhere, the piece after the last '~' is not passed on; a reply of 'x~' yields
            // one record.
            string[] substrings = help.Split('~');

            for (int i = 0; i < substrings.Length - 1; i++)
            {
                print("*********************************************");
                myUser_in_group_mgr.set_myUser(substrings[i]);
                print(substrings[i]);
            }
        }
    }



    /// <summary>
    /// Set true after a successful fetch and not reset here. This chain is also started by
    /// GameProperties once game properties have loaded.
    /// </summary>
    public bool displayUserCtrl_done;
    public void startdisplayUserCtrl()
    {
        StartCoroutine(displayUserCtrl());
    }

    /// <summary>
    /// Unlike most reads in this class, a failure here only logs and does not open the connection
    /// panel.
    /// </summary>
    IEnumerator displayUserCtrl()
    {

        code_user = PlayerPrefs.GetString("code_user");

        int Randomm = UnityEngine.Random.Range(1000, 30000);
        WWW hs_get = new WWW(MyDomain + UserCtrlURL + "code_user=" + code_user + "&id=" + Randomm);
        yield return hs_get;
        print("post_url:   " + hs_get);

        // On failure displayUserCtrl_done keeps its previous value, so callers cannot tell a
        // failed request from one that is still running.
        if (hs_get.error != null)
        {
            Debug.Log("There was an error getting the UserCtrlURL: " + hs_get.error);
        }
        else
        {
            displayUserCtrl_done = true;
            string help = hs_get.text;
            print(help);
            string[] substrings = help.Split('~');

            for (int i = 0; i < substrings.Length - 1; i++)
            {
                print("*********************************************");
                userCtrl_in_group_mgr.set_userCtrl(substrings[i]);
                print(substrings[i]);
            }
        }
    }

    /// <summary>
    /// Set true after a successful fetch and not reset here.
    /// </summary>
    public bool myRankCupStep_done;
    public void startmyRankCupStep()
    {
        StartCoroutine(display_myRankCupStep());
    }

    /// <summary>
    /// Loads the player's cup rank step. It is requested from Start and from Post_updateUser under
    /// the same stage condition. A failure only logs.
    /// </summary>
    IEnumerator display_myRankCupStep()
    {
        code_user = PlayerPrefs.GetString("code_user");

        int Randomm = UnityEngine.Random.Range(1000, 30000);
        WWW hs_get = new WWW(MyDomain + myRankCupStep + "code_user=" + code_user + "&id=" + Randomm);
        print("post_url:   " + hs_get);
        yield return hs_get;
        print(hs_get);
        if (hs_get.error != null)
        {
            Debug.Log("There was an error getting the displayMyUser: " + hs_get.error);
        }
        else
        {
            myRankCupStep_done = true;
            string help = hs_get.text;
            print(help);
            string[] substrings = help.Split('~');

            for (int i = 0; i < substrings.Length - 1; i++)
            {
                print("*********************************************");
                myRankCupStep_in_group_mgr.set_myRank(substrings[i]);
                print(substrings[i]);
            }
        }
    }





    /// <summary>
    /// Code of the user whose private-group membership request the admin is approving.
    /// Post_JoinGroup_2func_private sets it and Post_CreateChat_joinGRP_private reads it.
    /// </summary>
    string code_user_req_ozviat_dade;
    /// <summary>
    /// Asks for suggested groups, passing the player's own level as level_need, and fills
    /// groupList_in_group_mgr rather than groupList2. read_GRP_pishnahadi becomes 1 only on
    /// success, so a failed load is retried on the next call.
    /// </summary>
    IEnumerator searchGroup_pishnahadi()
    {
        string help = "";
        clear_groupList();
        group_pishnahadi_ya_searchi = "pishnahadi";
        // This query has no random id parameter, unlike most other reads.
        WWW hs_get = new WWW(MyDomain + searchGroup_pishnahadiURL + "level_need="+ total_script_in_group_mgr.level);
        print("post_url:   " + hs_get);
        yield return hs_get;

        if (hs_get.error != null)
        {
            Debug.Log("There was an error getting the search name group: " + hs_get.error);
            total_script_in_group_mgr.panel_check_net.SetActive(true);
        }
        else
        {

            help = hs_get.text;
            btn_Hand_in_group_mgr.read_GRP_pishnahadi = 1;

            string[] substrings1 = help.Split('-');
            yield return new WaitForSeconds(0.2f);
            for (int i = 0; i < substrings1.Length - 1; i++)
            {
                print("*********************************************");
                print(substrings1[i]);
                groupList_in_group_mgr.set_radifha_GRP(substrings1[i], i);
            }
        }
    }

    /// <summary>
    /// Registers the device as a user. code_user becomes the device id, the group becomes the
    /// '....' marker with role -1, and the current cup, level, numberEftekhar and OptionGen coin
    /// and gem counts are sent. The name gets the same separator replacements as group names.
    /// </summary>
    IEnumerator Post_CreateNewUser()
    {
        print("Post_CreateUser");
        
        PlayerPrefs.SetString("code_user", SystemInfo.deviceUniqueIdentifier);
        code_user = PlayerPrefs.GetString("code_user");

        string help = PlayerPrefs.GetString("username");
        name_user = help.Replace(';', ',');
        name_user = name_user.Replace('-', '_');
        name_user = name_user.Replace('~', '_');

        // A new user always starts without a group, both in PlayerPrefs and in the fields.
        code_GRP = "....";
        PlayerPrefs.SetString("code_GRP", code_GRP);

        name_GRP = "....";
        PlayerPrefs.SetString("name_GRP", name_GRP);
        PlayerPrefs.SetInt("role", -1);

		cup = PlayerPrefs.GetInt("akharinMarhaleCUP");
		level = total_script_in_group_mgr.level;
		role = -1;
        total_script_in_group_mgr.numberEftekhar = PlayerPrefs.GetInt("numberEftekhar");

        // The hash covers name_user and cup, not code_user.
        string hash;
        hash = HSController_in_group_mgr.Md5Sum("" + name_user + cup + secretKey_group);
		string post_url = addUser + "code_user=" + code_user + "&name_user=" + WWW.EscapeURL(name_user) + "&code_GRP=" + code_GRP + "&name_GRP=" + WWW.EscapeURL(name_GRP) + "&cup=" + cup + "&level=" + level + "&role=" + role + "&numberEftekhar=" + total_script_in_group_mgr.numberEftekhar + "&coin_new=" + OptionGen.itemOfOption_temp.Get<int>("coinNumber") + "&gem_new=" + OptionGen.itemOfOption_temp.Get<int>("gemNumber") + "&hash=" + hash;
        print("post_url:   " + post_url);

        // Post the URL to the site and create a download object to get the result.
        WWW hs_post = new WWW(MyDomain + post_url);
        yield return hs_post; // Wait until the download is done

        if (hs_post.error != null)
        {
            print("There was an error posting the group: " + hs_post.error);
            total_script_in_group_mgr.panel_check_net.SetActive(true);
        }
        else
        {
            // On success Guest2 becomes 'na' and niaz_be_updateUser 'no'. The sign-up button hides
            // and the profile shows the username. A failure leaves Guest2 unchanged.
            PlayerPrefs.SetString("Guest2", "na");
            PlayerPrefs.SetString("niaz_be_updateUser", "no");
            PlayerPrefs.SetInt("role", -1);
            btn_sabtenam.SetActive(false);
            txt_UserName_in_profile.text = PlayerPrefs.GetString("username");
        }
    }

    /// <summary>
    /// Same registration as Post_CreateNewUser, but no UI changes except the connection panel on
    /// failure. Success writes Guest3 instead of Guest2.
    /// </summary>
    IEnumerator Post_CreateNewUser_in_Background()
    {
        print("Post_CreateUser");

        PlayerPrefs.SetString("code_user", SystemInfo.deviceUniqueIdentifier);
        code_user = PlayerPrefs.GetString("code_user");

        // Only ';' is replaced in the name on this path.
        string help = PlayerPrefs.GetString("username");
        name_user = help.Replace(';', ',');

        code_GRP = "....";
        PlayerPrefs.SetString("code_GRP", code_GRP);

        name_GRP = "....";
        PlayerPrefs.SetString("name_GRP", name_GRP);
        PlayerPrefs.SetInt("role", -1);

        cup = PlayerPrefs.GetInt("akharinMarhaleCUP");
        level = total_script_in_group_mgr.level;
        role = -1;
        total_script_in_group_mgr.numberEftekhar = PlayerPrefs.GetInt("numberEftekhar");

        string hash;
        hash = HSController_in_group_mgr.Md5Sum("" + name_user + cup + secretKey_group);
        string post_url = addUser + "code_user=" + code_user + "&name_user=" + WWW.EscapeURL(name_user) + "&code_GRP=" + code_GRP + "&name_GRP=" + WWW.EscapeURL(name_GRP) + "&cup=" + cup + "&level=" + level + "&role=" + role + "&numberEftekhar=" + total_script_in_group_mgr.numberEftekhar + "&coin_new=" + OptionGen.itemOfOption_temp.Get<int>("coinNumber") + "&gem_new=" + OptionGen.itemOfOption_temp.Get<int>("gemNumber") + "&hash=" + hash;
        print("post_url:   " + post_url);

        // Post the URL to the site and create a download object to get the result.
        WWW hs_post = new WWW(MyDomain + post_url);
        yield return hs_post; // Wait until the download is done

        if (hs_post.error != null)
        {
            print("There was an error posting the group: " + hs_post.error);
            total_script_in_group_mgr.panel_check_net.SetActive(true);
        }
        else
        {
            PlayerPrefs.SetString("Guest3", "na");
            PlayerPrefs.SetString("niaz_be_updateUser", "no");
            PlayerPrefs.SetInt("role", -1);
        }
    }

    /// <summary>
    /// Lists members of the group currently in the code_GRP field. That field is not reloaded from
    /// PlayerPrefs, so callers must set it to the group being viewed first.
    /// </summary>
    IEnumerator SearchUsersOfGroup()
    {
        string help = "";
        clear_userList();
        int Randomm = UnityEngine.Random.Range(1000, 30000);
        // Member lists are '-'-separated, and each record goes to
        // userList.set_radifha_USERS_in_GRPinfo with its index.
        WWW hs_get = new WWW(MyDomain + searchUsersOfGroupURL + "code_GRP=" + code_GRP+ "&id=" + Randomm);
        print("post_url:   " + hs_get);
        yield return hs_get;

        if (hs_get.error != null)
        {
            Debug.Log("There was an error getting the search name group: " + hs_get.error);
            total_script_in_group_mgr.panel_check_net.SetActive(true);
        }
        else
        {
            help = hs_get.text;
            string[] substrings1 = help.Split('-');
            // Both totals are zeroed before rows are added, so a repeated load does not add onto
            // the previous totals. This happens only on success.
            Emtiaz_sum = 0;
            number_of_member_sumTedadUserha = 0;
            yield return new WaitForSeconds(0.2f);
            for (int i = 0; i < substrings1.Length - 1; i++)
            {
                print("*********************************************");
                print(substrings1[i]);
                userList_in_group_mgr.set_radifha_USERS_in_GRPinfo(substrings1[i], i);
            }
        }
    }


    /// <summary>
    /// Join entry point for a group picked from either list. All load flags are reset first, and
    /// both error texts are hidden so only the current outcome shows.
    /// </summary>
    public void startUserJoinGroup_new()
    {
        btn_Hand_in_group_mgr.read_chat = 0;
        btn_Hand_in_group_mgr.read_myTeam = 0;
        btn_Hand_in_group_mgr.read_GRP_pishnahadi = 0;
        btn_Hand_in_group_mgr.read_UsersOf_myGroup = 0;

        anim_text_error_msg_in_joinGRP.SetActive(false);
        anim_text_no_enough_level.SetActive(false);
        // Suggested-list branch. A public group (type 0) is joined at once with role 0. Any other
        // type sets code_GRP, labels the row with a fixed Persian waiting text and sends a
        // membership request to the admin. This branch checks neither the player's level nor
        // whether the player already has a group.
        if (group_pishnahadi_ya_searchi == "pishnahadi")
        {
            // Groups with 50 or more members cannot be joined from either branch; the 'group full'
            // text shows instead.
            if (groupList_in_group_mgr.group_cls_temp.number_of_member_cls < 50)
            {
                // The picked group's fields are copied into this component because
                // Post_JoinGroup_2func reads them from the fields.
                if (groupList_in_group_mgr.group_cls_temp.type_GRP_cls == 0)
                {
                    avator = groupList_in_group_mgr.group_cls_temp.avator_cls;
                    disc_GRP = groupList_in_group_mgr.group_cls_temp.disc_GRP_cls;
                    level_need = groupList_in_group_mgr.group_cls_temp.level_need_cls;
                    type_GRP = groupList_in_group_mgr.group_cls_temp.type_GRP_cls;
                    number_of_member = groupList_in_group_mgr.group_cls_temp.number_of_member_cls;
                    code_user = PlayerPrefs.GetString("code_user");
                    name_user = PlayerPrefs.GetString("username");
                    code_GRP = groupList_in_group_mgr.group_cls_temp.code_GRP_cls;
                    name_GRP = groupList_in_group_mgr.group_cls_temp.name_GRP_cls;
                    role = 0;
                    StartCoroutine(Post_JoinGroup_2func());
                }
                else
                {
                    code_GRP = groupList_in_group_mgr.group_cls_temp.code_GRP_cls;
                    groupList_in_group_mgr.group_cls_temp.txt_ozviat.text = "منتظر تایید";
                    startCreateHeart_Req_use_for_privateGRP();

                }
            }
            else
            {
                print("group is full    ################");
                anim_text_error_msg_in_joinGRP.SetActive(true);
            }
        }
        else
        {
            // Search-list branch. It also requires the player's level to reach the group's
            // level_need. A player already in a group goes through the change-group confirmation
            // for public groups.
            if (groupList2_in_group_mgr.group_cls_temp.number_of_member_cls < 50)
            {
                avator = groupList2_in_group_mgr.group_cls_temp.avator_cls;
                disc_GRP = groupList2_in_group_mgr.group_cls_temp.disc_GRP_cls;
                level_need = groupList2_in_group_mgr.group_cls_temp.level_need_cls;
                type_GRP = groupList2_in_group_mgr.group_cls_temp.type_GRP_cls;
                number_of_member = groupList2_in_group_mgr.group_cls_temp.number_of_member_cls;
                code_user = PlayerPrefs.GetString("code_user");
                name_user = PlayerPrefs.GetString("username");
                code_GRP = groupList2_in_group_mgr.group_cls_temp.code_GRP_cls;
                name_GRP = groupList2_in_group_mgr.group_cls_temp.name_GRP_cls;
                role = 0;
                // A shortfall shows the 'not enough level' text and sends nothing, for public and
                // private groups alike.
                if (total_script_in_group_mgr.level >= level_need)
                {
                    // '....' means no current group. Any other stored code makes a public join go
                    // through Panel_changeGRP, which shows the current and new names and leaves
                    // the request to startchangeGroup_3func.
                    if (PlayerPrefs.GetString("code_GRP") != "....")
                    {

                        code_GRP_jadid = groupList2_in_group_mgr.group_cls_temp.code_GRP_cls;
                        name_GRP_jadid = groupList2_in_group_mgr.group_cls_temp.name_GRP_cls;
                        txt_curr_grp.text = PlayerPrefs.GetString("name_GRP");
                        txt_jadid_grp.text = name_GRP_jadid;
                        btn_yes_changeGRP.interactable = true;
                        btn_yes_changeGRP.GetComponent<Image>().sprite = btn_Hand_in_group_mgr.img_btn_temp;
                        // The yes button is re-enabled with img_btn_temp, whatever sprite was
                        // saved last, before the panel opens.
                        if (groupList2_in_group_mgr.group_cls_temp.type_GRP_cls == 0)
                        {
                            Panel_changeGRP.SetActive(true);
                        }
                        else
                        {
                            code_GRP = groupList2_in_group_mgr.group_cls_temp.code_GRP_cls;
                            groupList2_in_group_mgr.group_cls_temp.txt_ozviat.text = "منتظر تایید";
                            startCreateHeart_Req_use_for_privateGRP();

                        }
                    }
                    else
                    {
                        if (groupList2_in_group_mgr.group_cls_temp.type_GRP_cls == 0)
                        {
                            StartCoroutine(Post_JoinGroup_2func());
                        }
                        else
                        {
                            code_GRP = groupList2_in_group_mgr.group_cls_temp.code_GRP_cls;
                            groupList2_in_group_mgr.group_cls_temp.txt_ozviat.text = "منتظر تایید";
                            startCreateHeart_Req_use_for_privateGRP();

                        }
                    }
                }
                else
                {
                    anim_text_no_enough_level.SetActive(true);
                }
            }
            else
            {
                print("group is full    ################");
                anim_text_error_msg_in_joinGRP.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Sends the join with a hash over code_user, name_GRP and the secret. Cached chat is cleared
    /// first so the old group's messages are not replayed.
    /// </summary>
    IEnumerator Post_JoinGroup_2func()
    {
        clear_chat_saveShode();
        Panel_waite.SetActive(true);
        anim_text_not_join_blockShodid.SetActive(false);
        string hash;
        // code_user, name_GRP, code_GRP and role come from the fields that startUserJoinGroup_new
        // filled just before.
        hash = HSController_in_group_mgr.Md5Sum(code_user + name_GRP + secretKey_group);
        string post_url = JoinGroup_2func + "code_GRP=" + code_GRP + "&name_GRP=" + WWW.EscapeURL(name_GRP) + "&code_user=" + code_user + "&role=" + role + "&hash=" + hash;
        print("post_url:   " + post_url);

        // Post the URL to the site and create a download object to get the result.
        WWW hs_post = new WWW(MyDomain + post_url);
        yield return hs_post; // Wait until the download is done

        if (hs_post.error != null)
        {
            Panel_waite.SetActive(false);
            print("There was an error posting the group: " + hs_post.error);
            total_script_in_group_mgr.panel_check_net.SetActive(true);
        }
        else
        {
            Panel_waite.SetActive(false);
            print("Replay server:  " + hs_post.text);
            // A reply of exactly 'user_block_shode' means the group has blocked this player, and
            // nothing is stored. Any other successful reply is treated as joined.
            if (hs_post.text == "user_block_shode")
            {
                anim_text_not_join_blockShodid.SetActive(true);
            }
            else
            {
                // The new group and role 0 go to PlayerPrefs before the follow-up coroutines
                // start, because chat, group and join-message loading read code_GRP from
                // PlayerPrefs.
                PlayerPrefs.SetString("niaz_be_updateUser", "yes");
                PlayerPrefs.SetString("code_GRP", code_GRP);
                PlayerPrefs.SetString("name_GRP", name_GRP);
                PlayerPrefs.SetInt("role", 0);
                // The 0.5 s pause comes between storing the membership and starting the chat,
                // group display and join-message coroutines.
                yield return new WaitForSeconds(0.5f);
                start_chatOfGroup();
                startdisplayMyGroup();
                btn_Hand_in_group_mgr.show_chat();
                groupList_in_group_mgr.panel_info_GRP_and_member.SetActive(false);
                startCreateChat_joinGRP();


                // join_grp_avalinBar0 counts successful joins and private join requests on this
                // device: first 1, then 2, 3 and so on.
                if (PlayerPrefs.HasKey("join_grp_avalinBar0"))
                {
                    PlayerPrefs.SetInt("join_grp_avalinBar0", PlayerPrefs.GetInt("join_grp_avalinBar0") + 1);
                }
                else
                {
                    PlayerPrefs.SetInt("join_grp_avalinBar0", 1);
                }
                // Only the first join or request (counter 1) adds 100 coins, plays coin animation
                // 3 and pushes the options to the server. niaz_be_updateUser becomes 'yes' so
                // startdisplayMyUser holds off until Post_updateUser runs.
                if (PlayerPrefs.GetInt("join_grp_avalinBar0") == 1)
                {
                    btn_Hand_in_group_mgr.animateCoin[3].SetActive(true);
                    PlayerPrefs.SetString("niaz_be_updateUser", "yes");
                    OptionGen.itemOfOption_temp["coinNumber"] = OptionGen.itemOfOption_temp.Get<int>("coinNumber") + 100;
                    OptionGen_in_group_mgr.update_options_on_server();
                }
            }


        }
    }

    /// <summary>
    /// Admin-side approval of a pending private-group request. The load flags are reset so the
    /// group and member views reload.
    /// </summary>
    public void startUserJoinGroup_new_private()
    {
        btn_Hand_in_group_mgr.read_chat = 0;
        btn_Hand_in_group_mgr.read_myTeam = 0;
        btn_Hand_in_group_mgr.read_GRP_pishnahadi = 0;
        btn_Hand_in_group_mgr.read_UsersOf_myGroup = 0;
        StartCoroutine(Post_JoinGroup_2func_private());
    }

    /// <summary>
    /// Accepts the request in heartList.Req_ozviat_cls_temp. The requesting user is posted with
    /// role 9 and a hash over that user's code and name_GRP. code_GRP and name_GRP must already
    /// hold the admin's group.
    /// </summary>
    IEnumerator Post_JoinGroup_2func_private()
    {
        Panel_waite.SetActive(true);
        code_user_req_ozviat_dade = heartList_in_group_mgr.Req_ozviat_cls_temp.code_USER_cls;
        // Role 9 is sent only on this private-approval path; the direct join sends role 0 and the
        // creator is stored with role 1.
        role = 9;
        string hash;
        hash = HSController_in_group_mgr.Md5Sum(code_user_req_ozviat_dade + name_GRP + secretKey_group);
        string post_url = JoinGroup_2func_GRP_private + "code_GRP=" + code_GRP + "&name_GRP=" + WWW.EscapeURL(name_GRP) + "&code_user=" + code_user_req_ozviat_dade + "&role=" + role + "&hash=" + hash;
        print("post_url:   " + post_url);

        // Post the URL to the site and create a download object to get the result.
        WWW hs_post = new WWW(MyDomain + post_url);
        yield return hs_post; // Wait until the download is done

        if (hs_post.error != null)
        {
            Panel_waite.SetActive(false);
            print("There was an error posting the group: " + hs_post.error);
            total_script_in_group_mgr.panel_check_net.SetActive(true);
        }
        else
        {
            Panel_waite.SetActive(false);
            print("Replay server:  " + hs_post.text);
            // Any reply other than 'user_block_shode' hides the request row and posts a join
            // marker to chat on the approved user's behalf.
            if (hs_post.text != "user_block_shode")
            {
                heartList_in_group_mgr.Req_ozviat_cls_temp.gameObject.SetActive(false);
                startCreateChat_joinGRP_private();
            }

        }
    }
    /// <summary>
    /// Target group for the change-group confirmation, filled by startUserJoinGroup_new before
    /// Panel_changeGRP opens.
    /// </summary>
    string code_GRP_jadid;
    string name_GRP_jadid;
    /// <summary>
    /// Runs from the yes button of Panel_changeGRP. It resets the load flags and greys and disables
    /// the button before the request.
    /// </summary>
    public void startchangeGroup_3func()
    {
        btn_Hand_in_group_mgr.read_chat = 0;
        btn_Hand_in_group_mgr.read_myTeam = 0;
        btn_Hand_in_group_mgr.read_GRP_pishnahadi = 0;
        btn_Hand_in_group_mgr.read_UsersOf_myGroup = 0;

        btn_yes_changeGRP.interactable = false;
        btn_Hand_in_group_mgr.img_btn_temp = btn_yes_changeGRP.GetComponent<Image>().sprite;
        btn_yes_changeGRP.GetComponent<Image>().sprite = btn_Hand_in_group_mgr.img_btn_gray;

        StartCoroutine(Post_changeGroup_3func());
    }

    /// <summary>
    /// Moves the player from the group in PlayerPrefs to code_GRP_jadid. code_user and role are the
    /// fields last set by startUserJoinGroup_new, and the hash is over code_user and
    /// name_GRP_jadid.
    /// </summary>
    IEnumerator Post_changeGroup_3func()
    {
        clear_chat_saveShode();
        anim_text_not_join_blockShodid.SetActive(false);
        string help2;
        string help3;
        // code_user_jaaneshin_admin is read from PlayerPrefs and sent with the old group code. An
        // empty value is sent as an empty parameter.
        help2 = PlayerPrefs.GetString("code_GRP");
        help3 = PlayerPrefs.GetString("code_user_jaaneshin_admin");
        string hash;
        hash = HSController_in_group_mgr.Md5Sum(code_user + name_GRP_jadid + secretKey_group);
        string post_url = changeGroup_3func + "code_GRP_jadid=" + code_GRP_jadid + "&name_GRP_jadid=" + WWW.EscapeURL(name_GRP_jadid) + "&code_user=" + code_user + "&role=" + role + "&code_GRP_ghabli=" + help2 + "&code_user_jaaneshin_admin=" + help3 + "&hash=" + hash;
        print("post_url:   " + post_url);
        // When the target is the current group, no request is sent: the 'already a member' text is
        // hidden and then shown, and the yes button is restored.
        if (help2 == code_GRP_jadid)
        {
            anim_text_not_join_ozv_group_hastid.SetActive(false);
            btn_yes_changeGRP.interactable = true;
            btn_yes_changeGRP.GetComponent<Image>().sprite = btn_Hand_in_group_mgr.img_btn_temp;
            anim_text_not_join_ozv_group_hastid.SetActive(true);
        }
        else
        {
            Panel_waite.SetActive(true);
            WWW hs_post2 = new WWW(MyDomain + post_url);
            yield return hs_post2; // Wait until the download is done

            if (hs_post2.error != null)
            {
                Panel_waite.SetActive(false);
                print("There was an error posting the group: " + hs_post2.error);
                total_script_in_group_mgr.panel_check_net.SetActive(true);
                btn_yes_changeGRP.interactable = true;
                btn_yes_changeGRP.GetComponent<Image>().sprite = btn_Hand_in_group_mgr.img_btn_temp;
            }
            else
            {
                Panel_waite.SetActive(false);

                // 'user_block_shode' shows the blocked text and leaves the panel open with the
                // button still disabled. Any other reply stores the new group with role 0, closes
                // the panel and follows the same chat and group loading as a fresh join.
                if (hs_post2.text == "user_block_shode")
                {
                    anim_text_not_join_blockShodid.SetActive(true);
                }
                else
                {
                    btn_yes_changeGRP.interactable = false;
                    btn_yes_changeGRP.GetComponent<Image>().sprite = btn_Hand_in_group_mgr.img_btn_gray;
                    Panel_changeGRP.SetActive(false);
                    PlayerPrefs.SetString("niaz_be_updateUser", "yes");
                    PlayerPrefs.SetString("code_GRP", code_GRP_jadid);
                    PlayerPrefs.SetString("name_GRP", name_GRP_jadid);
                    PlayerPrefs.SetInt("role", 0);
                    yield return new WaitForSeconds(0.5f);
                    start_chatOfGroup();
                    startdisplayMyGroup();
                    btn_Hand_in_group_mgr.show_chat();
                    groupList_in_group_mgr.panel_info_GRP_and_member.SetActive(false);
                    startCreateChat_joinGRP();
                }
            }
        }
    }


    /// <summary>
    /// Leave entry point. Cached chat and every load flag are cleared before the request, and the
    /// leave button is greyed with its sprite saved for a retry.
    /// </summary>
    public void startUserLeaveGroup()
    {
        clear_chat_saveShode();
        btn_Hand_in_group_mgr.read_chat = 0;
        btn_Hand_in_group_mgr.read_myTeam = 0;
        btn_Hand_in_group_mgr.read_GRP_pishnahadi = 0;
        btn_Hand_in_group_mgr.read_UsersOf_myGroup = 0;

        btn_Hand_in_group_mgr.btn_leave_action.interactable = false;
        btn_Hand_in_group_mgr.img_btn_temp = btn_Hand_in_group_mgr.btn_leave_action.GetComponent<Image>().sprite;
        btn_Hand_in_group_mgr.btn_leave_action.GetComponent<Image>().sprite = btn_Hand_in_group_mgr.img_btn_gray;

        StartCoroutine(Post_UserLeaveGroup_2func());
    }

    /// <summary>
    /// Sends the leave with code_user and code_GRP from PlayerPrefs and the stored
    /// code_user_jaaneshin_admin. The hash is over code_user and komakiSec, which is set here just
    /// before hashing.
    /// </summary>
    IEnumerator Post_UserLeaveGroup_2func()
    {
        // komakiSec is shared by several coroutines; each sets its own value immediately before
        // hashing.
        komakiSec = "1lllIl1";

        code_user = PlayerPrefs.GetString("code_user");
        code_GRP = PlayerPrefs.GetString("code_GRP");
        string help3;
        help3 = PlayerPrefs.GetString("code_user_jaaneshin_admin");
        string hash;
        hash = HSController_in_group_mgr.Md5Sum(code_user + komakiSec + secretKey_group);
        string post_url = UserLeaveGroup_2func + "code_user=" + code_user + "&code_GRP=" + code_GRP + "&code_user_jaaneshin_admin=" + help3 + "&hash=" + hash;
        print("post_url:   " + post_url);

        Panel_waite.SetActive(true);
        // Post the URL to the site and create a download object to get the result.
        WWW hs_post = new WWW(MyDomain + post_url);
        yield return hs_post; // Wait until the download is done

        if (hs_post.error != null)
        {
            Panel_waite.SetActive(false);
            print("There was an error posting the group: " + hs_post.error);
            total_script_in_group_mgr.panel_check_net.SetActive(true);
            btn_Hand_in_group_mgr.btn_leave_action.interactable = true;
            btn_Hand_in_group_mgr.btn_leave_action.GetComponent<Image>().sprite = btn_Hand_in_group_mgr.img_btn_temp;
        }
        else
        {
            Panel_waite.SetActive(false);

            // Success only posts the leave marker. PlayerPrefs switch to the no-group state inside
            // Post_CreateChat_leftGRP.
            startCreateChat_leftGRP();
        }
    }


    /// <summary>
    /// An empty input sends nothing; only a debug line is printed.
    /// </summary>
    public void startCreateChat()
    {
        if (chat_Input.text != "")
            StartCoroutine(Post_CreateChat());
        else
            print("text of chat ro bayad vared koni");
    }

    /// <summary>
    /// Posts a chat line for the player's group, with time_payam taken from
    /// OptionGen.timeServer_sec. The hash is over name_user and time_payam.
    /// </summary>
    IEnumerator Post_CreateChat()
    {
        print("Post_CreateChat");
        code_GRP = PlayerPrefs.GetString("code_GRP");
        code_user = PlayerPrefs.GetString("code_user");
        name_user = PlayerPrefs.GetString("username");

        time_payam = OptionGen.timeServer_sec;
        payam1 = chat_Input.text;
        // The message is added to the chat list before the request is sent and is not removed if
        // the request fails.
        chatList_in_group_mgr.show_myPayamSend_in_radifChat();

        // The sent copy has '~', ';' and '-' replaced because chat replies are split on '~', and
        // the other two are separators elsewhere in this class. The local copy shown above is the
        // unmodified input.
        string help = payam1.Replace('~', '_');
        help = help.Replace(';', ',');
        help = help.Replace('-', '_');

        string hash;
        // A failed request opens the connection panel, but the local line stays.
        hash = HSController_in_group_mgr.Md5Sum(name_user + time_payam + secretKey_group);
        string post_url = addChat_row + "code_GRP=" + code_GRP + "&code_user=" + code_user + "&name_user=" + WWW.EscapeURL(name_user) + "&payam=" + WWW.EscapeURL(help) + "&time_payam=" + time_payam + "&hash=" + hash;
        print("post_url:   " + post_url);

        // Post the URL to the site and create a download object to get the result.
        WWW hs_post = new WWW(MyDomain + post_url);
        yield return hs_post; // Wait until the download is done

        if (hs_post.error != null)
        {
            print("There was an error posting the group: " + hs_post.error);
			total_script_in_group_mgr.panel_check_net.SetActive(true);
        }
    }


    /// <summary>
    /// Posts the join marker message for the current user after a join or group change.
    /// </summary>
    public void startCreateChat_joinGRP()
    {

        StartCoroutine(Post_CreateChat_joinGRP());

    }
    /// <summary>
    /// Sends the fixed marker text 'joinEsM_fLage' as a normal chat row from the current user, with
    /// the same hash scheme as Post_CreateChat.
    /// </summary>
    IEnumerator Post_CreateChat_joinGRP()
    {
        print("Post_CreateChat_joinGRP");
        code_GRP = PlayerPrefs.GetString("code_GRP");
        code_user = PlayerPrefs.GetString("code_user");
        name_user = PlayerPrefs.GetString("username");

        time_payam = OptionGen.timeServer_sec;
        // payam1 is the shared field that Post_CreateChat also writes, so the last writer wins.
        payam1 = "joinEsM_fLage";

        string help = payam1.Replace('~', '-');

        string hash;
        hash = HSController_in_group_mgr.Md5Sum(name_user + time_payam + secretKey_group);
        string post_url = addChat_row + "code_GRP=" + code_GRP + "&code_user=" + code_user + "&name_user=" + WWW.EscapeURL(name_user) + "&payam=" + WWW.EscapeURL(help) + "&time_payam=" + time_payam + "&hash=" + hash;
        print("post_url:   " + post_url);

        // Post the URL to the site and create a download object to get the result.
        WWW hs_post = new WWW(MyDomain + post_url);
        yield return hs_post; // Wait until the download is done

        if (hs_post.error != null)
        {
            print("There was an error posting the group: " + hs_post.error);
            total_script_in_group_mgr.panel_check_net.SetActive(true);
        }
    }

    /// <summary>
    /// Posts the join marker for a user an admin just approved.
    /// </summary>
    public void startCreateChat_joinGRP_private()
    {

        StartCoroutine(Post_CreateChat_joinGRP_private());

    }
    /// <summary>
    /// Same marker message, but posted as the approved user. The code is code_user_req_ozviat_dade,
    /// and the name is the GameObject name of the request row; the hash also uses that name.
    /// </summary>
    IEnumerator Post_CreateChat_joinGRP_private()
    {
        print("Post_CreateChat_joinGRP");
        code_GRP = PlayerPrefs.GetString("code_GRP");
        // This takes the GameObject's .name, not a user-name field of the request row component.
        string name_user_req_ozviat_dade = heartList_in_group_mgr.Req_ozviat_cls_temp.name;
        time_payam = OptionGen.timeServer_sec;
        payam1 = "joinEsM_fLage";

        string help = payam1.Replace('~', '-');

        string hash;
        hash = HSController_in_group_mgr.Md5Sum(name_user_req_ozviat_dade + time_payam + secretKey_group);
        string post_url = addChat_row + "code_GRP=" + code_GRP + "&code_user=" + code_user_req_ozviat_dade + "&name_user=" + WWW.EscapeURL(name_user_req_ozviat_dade) + "&payam=" + WWW.EscapeURL(help) + "&time_payam=" + time_payam + "&hash=" + hash;
        print("post_url:   " + post_url);

        // Post the URL to the site and create a download object to get the result.
        WWW hs_post = new WWW(MyDomain + post_url);
        yield return hs_post; // Wait until the download is done

        if (hs_post.error != null)
        {
            print("There was an error posting the group: " + hs_post.error);
            total_script_in_group_mgr.panel_check_net.SetActive(true);
        }

    }

    /// <summary>
    /// Posts the leave marker and then resets the local group state; see Post_CreateChat_leftGRP.
    /// </summary>
    public void startCreateChat_leftGRP()
    {
        StartCoroutine(Post_CreateChat_leftGRP());
    }
    /// <summary>
    /// Posts the fixed leave marker 'leftEsM_fLage' to the group being left.
    /// </summary>
    IEnumerator Post_CreateChat_leftGRP()
    {
        print("Post_CreateChat_leftGRP");
        code_GRP = PlayerPrefs.GetString("code_GRP");
        code_user = PlayerPrefs.GetString("code_user");
        name_user = PlayerPrefs.GetString("username");

        time_payam = OptionGen.timeServer_sec;
        payam1 = "leftEsM_fLage";

        string help = payam1.Replace('~', '-');

        string hash;
        hash = HSController_in_group_mgr.Md5Sum(name_user + time_payam + secretKey_group);
        // The URL is built from the current group before PlayerPrefs and the fields switch to
        // '....' with role -1, so the message still goes to the old group. Reversing these steps
        // would post it under '....'.
        string post_url = addChat_row + "code_GRP=" + code_GRP + "&code_user=" + code_user + "&name_user=" + WWW.EscapeURL(name_user) + "&payam=" + WWW.EscapeURL(help) + "&time_payam=" + time_payam + "&hash=" + hash;
        print("post_url:   " + post_url);
        PlayerPrefs.SetString("code_GRP", "....");
        PlayerPrefs.SetString("name_GRP", "....");
        code_GRP = "....";
        name_user = "....";
        role = -1;

        // Post the URL to the site and create a download object to get the result.
        WWW hs_post = new WWW(MyDomain + post_url);
        yield return hs_post; // Wait until the download is done
        // role -1 and niaz_be_updateUser 'yes' are written after the request whether or not it
        // failed. Only success returns to the group list and closes the info and leave panels.
        PlayerPrefs.SetInt("role", -1);
        PlayerPrefs.SetString("niaz_be_updateUser", "yes");
        if (hs_post.error != null)
        {
            print("There was an error posting the group: " + hs_post.error);
			total_script_in_group_mgr.panel_check_net.SetActive(true);
        }
        else
        {
            btn_Hand_in_group_mgr.show_ListOfgroups();
            btn_Hand_in_group_mgr.panel_info_GRP.SetActive(false);
            btn_Hand_in_group_mgr.Panel_leave_group_msg.SetActive(false);
        }
    }

    /// <summary>
    /// Runs only while read_chat is 0. It removes the chat rows and then either replays the ten
    /// saved chat slots or, once clear_chat_saveShode has run, sets time_payam_akhar to '0'. After
    /// that it asks the server for newer messages.
    /// </summary>
    public void start_chatOfGroup()
    {
        if (btn_Hand_in_group_mgr.read_chat == 0)
        {
            clear_chat();
            // clear_chat_offline is false until clear_chat_saveShode runs, so replaying from
            // PlayerPrefs happens only before the first create, join, change or leave.
            if (clear_chat_offline == false)
            {
                start_diplayChat_offline();
            }
            else
            {
                chatList_in_group_mgr.time_payam_akhar = "0";
            }
                // The request starts in both cases. chatOfGroup's own 1.5 s wait lets the replay
                // set time_payam_akhar first.
                StartCoroutine(chatOfGroup());
        }
    }
    /// <summary>
    /// Requests chat for the PlayerPrefs group after chatList.time_payam_akhar. The heart list is
    /// refreshed afterwards in every case.
    /// </summary>
    IEnumerator chatOfGroup()
    {

        string help = "";
        // This 1.5 s wait is longer than the 0.5 s wait in diplayChat_offline, so replayed slots
        // reach chatList.what_time_payam_akhar before time_payam_akhar is read for the URL.
        yield return new WaitForSeconds(1.5f);
        code_GRP = PlayerPrefs.GetString("code_GRP");
        code_user = PlayerPrefs.GetString("code_user");
        WWW hs_get = new WWW(MyDomain + chatGroupURL2 + "code_GRP=" + code_GRP + "&code_user=" + code_user + "&time_payam_akhar=" + chatList_in_group_mgr.time_payam_akhar);
        print("get_url_chatOfGroup:   " + hs_get);
        yield return hs_get;

        if (hs_get.error != null)
        {
            Debug.Log("There was an error search chat of group: " + hs_get.error);
            total_script_in_group_mgr.panel_check_net.SetActive(true);
        }
        else
        {

            help = hs_get.text;
            print("help:   " + help);

            // Chat records are '~'-separated. When there is at least one real record, the whole
            // raw reply is handed to chatList.save_chat.
            string[] substrings1 = help.Split('~');
            if (substrings1.Length >= 2)
            {
                chatList_in_group_mgr.save_chat(help);
            }
            yield return new WaitForSeconds(0.2f);
            // Rows are added from the last real record down to index 0. 'a~b~c~' adds c, b and a
            // with indexes 2, 1 and 0.
            for (int i = substrings1.Length - 2; i >= 0; i--)
            {
                print("*********************************************");
                print(substrings1[i]);
                chatList_in_group_mgr.set_radifha_msg_in_chat(substrings1[i], i);
            }
            if (substrings1.Length >= 1)
            {
                btn_Hand_in_group_mgr.read_chat = 1;
            }
        }



        // Also reached after a failed chat request, so the heart list is requested after every
        // chat load attempt.
        start_heartOfGroup();
    }



    /// <summary>
    /// Opens another member's profile from the my-team list. The header texts come from the
    /// selected row; then honors and the profile are fetched for that row's user code.
    /// </summary>
    public void my_displayHonor_in_myTeam()
    {
        btn_sabtenam.SetActive(false);
        code_user_for_Honor = myuserList_in_group_mgr.userClass_temp.code_user_cls;

        txt_UserName_in_profile.text = myuserList_in_group_mgr.userClass_temp.name_user_cls;
        txt_GRPname_in_profile.text = myuserList_in_group_mgr.userClass_temp.name_GRP_cls;
        txt_level_in_profile.text = myuserList_in_group_mgr.userClass_temp.level_cls.ToString();

        start_displayHonor();
        my_displayProfile_in_myTeam();
        
    }

    /// <summary>
    /// Same as my_displayHonor_in_myTeam, but the selected user comes from the leaderboard list.
    /// </summary>
    public void my_displayHonor_in_LeaderBoard()
    {
        btn_sabtenam.SetActive(false);
        code_user_for_Honor = userleaderList_in_group_mgr.userClass_temp.code_user_cls;

        txt_UserName_in_profile.text = userleaderList_in_group_mgr.userClass_temp.name_user_cls;
        txt_GRPname_in_profile.text = userleaderList_in_group_mgr.userClass_temp.name_GRP_cls;
        txt_level_in_profile.text = userleaderList_in_group_mgr.userClass_temp.level_cls.ToString();

        start_displayHonor();
        my_displayProfile_in_LeaderBoard();
    }

    /// <summary>
    /// Opens the player's own profile. The sign-up button is shown only when Guest2 is 'ha'. The
    /// level text shows akharinMarhale rather than total_script's level.
    /// </summary>
    public void my_displayHonor()
    {
        btn_sabtenam.SetActive(false);
        // The button is hidden first and then set again by the Guest2 check, so any value other
        // than 'ha', including a missing key, leaves it hidden.
        if (PlayerPrefs.GetString("Guest2") != "ha")
        {
            btn_sabtenam.SetActive(false);

        }
        else
        {
            btn_sabtenam.SetActive(true);
        }
        PlayerPrefs.SetInt("zaraban_baraye_moarefi_profile", 0);
        btn_avatar_profile.GetComponent<motion_zaraban_ba_stop>().ejzeScale = false;
        code_user_for_Honor = PlayerPrefs.GetString("code_user");

        txt_UserName_in_profile.text = PlayerPrefs.GetString("username");
        // With no group ('....') the group-name text is not touched and keeps whatever it showed
        // before.
        if (PlayerPrefs.GetString("name_GRP") != "....")
           txt_GRPname_in_profile.text = PlayerPrefs.GetString("name_GRP");
        txt_level_in_profile.text = PlayerPrefs.GetInt("akharinMarhale").ToString();

        start_displayHonor();
        my_displayProfile();
    }




    /// <summary>
    /// Loads honors for code_user_for_Honor, which the my_displayHonor variants set first.
    /// </summary>
    public void start_displayHonor()
    {
        StartCoroutine(get_displayHonor());
    }

    /// <summary>
    /// Loads the honor records of code_user_for_Honor. It only shows the profile panel on success.
    /// </summary>
    IEnumerator get_displayHonor()
    {

        string help = "";
        print(code_user_for_Honor);
        int Randomm = UnityEngine.Random.Range(1000, 30000);
        WWW hs_get = new WWW(MyDomain + displayHonor + "code_user=" + code_user_for_Honor+ "&id=" + Randomm);
        print(hs_get);
        yield return hs_get;

        if (hs_get.error != null)
        {
            Debug.Log("There was an error search chat of group: " + hs_get.error);
            total_script_in_group_mgr.panel_check_net.SetActive(true);
        }
        else
        {
            // Every statue badge is turned to its 'off' state before the records are applied, so
            // badges from a previously viewed profile do not remain. The user action panel of the
            // leaderboard is hidden as well.
            userleaderList_in_group_mgr.Panel_user_2btn.SetActive(false);
            profile_mgr_in_group_mgr.cupPack_starBoronz_on.SetActive(false); profile_mgr_in_group_mgr.cupPack_starSilver_on.SetActive(false);
            profile_mgr_in_group_mgr.cupPack_starGold_on.SetActive(false); profile_mgr_in_group_mgr.cupPack_almas_on.SetActive(false);
            profile_mgr_in_group_mgr.cupPack_drible_on.SetActive(false); profile_mgr_in_group_mgr.cupPack_starInGameplay_on.SetActive(false);
            profile_mgr_in_group_mgr.cupPack_beduneBakht_on.SetActive(false); profile_mgr_in_group_mgr.cupPack_aghayeGoal_on.SetActive(false);
            profile_mgr_in_group_mgr.cupPack_hatrik_on.SetActive(false);
            profile_mgr_in_group_mgr.cupPack_starBoronz_off.SetActive(true); profile_mgr_in_group_mgr.cupPack_starSilver_off.SetActive(true);
            profile_mgr_in_group_mgr.cupPack_starGold_off.SetActive(true); profile_mgr_in_group_mgr.cupPack_almas_off.SetActive(true);
            profile_mgr_in_group_mgr.cupPack_drible_off.SetActive(true); profile_mgr_in_group_mgr.cupPack_starInGameplay_off.SetActive(true);
            profile_mgr_in_group_mgr.cupPack_beduneBakht_off.SetActive(true); profile_mgr_in_group_mgr.cupPack_aghayeGoal_off.SetActive(true);
            profile_mgr_in_group_mgr.cupPack_hatrik_off.SetActive(true);

            panel_profileKarbar.SetActive(true);
            help = hs_get.text;

            // Each '~' record goes to profile_mgr.insatiate_statue with its index.
            string[] substrings1 = help.Split('~');
            for (int i = 0; i < substrings1.Length - 1; i++)
            {
                print("*********************************************");
                print(substrings1[i]);
                profile_mgr_in_group_mgr.insatiate_statue(substrings1[i], i);
            }
        }
    }



    /// <summary>
    /// Chat is cached in PlayerPrefs slots chat1 to chat10, and '---' marks an empty slot, as
    /// written by clear_chat_saveShode. Each other slot starts its own replay coroutine, so up to
    /// ten can run at once.
    /// </summary>
    public void start_diplayChat_offline()
    {
        string help = "";
        for (int i = 1; i <= 10; i++)
        {
            print("chat  " + PlayerPrefs.GetString("chat" + i.ToString()));
            // A never-written slot reads as '' rather than '---' and is replayed. ''.Split gives
            // one element, and the replay adds no rows but still passes '' to
            // what_time_payam_akhar.
            if (PlayerPrefs.GetString("chat" + i.ToString()) != "---")
            {
                help = PlayerPrefs.GetString("chat" + i.ToString());
                StartCoroutine(diplayChat_offline(help));
            }
        }
        
    }

    /// <summary>
    /// Replays one saved chat reply after 0.5 s, parsed the same way as chatOfGroup: records by
    /// '~', added from the last real one down to index 0.
    /// </summary>
    IEnumerator diplayChat_offline(string help)
    {
        string[] substrings1 = help.Split('~');
        yield return new WaitForSeconds(0.5f);
        // The first record of the saved reply is passed to chatList.what_time_payam_akhar before
        // any row is added.
        chatList_in_group_mgr.what_time_payam_akhar(substrings1[0]);
        for (int i = substrings1.Length - 2; i >= 0; i--)
        {
            print("*********************************************");
            print(substrings1[i]);
            chatList_in_group_mgr.set_radifha_msg_in_chat(substrings1[i], i);
        }
    }



    /// <summary>
    /// Refreshes the group's heart-request rows; it is also started at the end of every chat load.
    /// </summary>
    public void start_heartOfGroup()
    {
        StartCoroutine(heartOfGroup());
    }

    /// <summary>
    /// Fetches heart requests for the PlayerPrefs group as '~'-separated records.
    /// </summary>
    IEnumerator heartOfGroup()
    {

        string help = "";
        code_GRP = PlayerPrefs.GetString("code_GRP");
        int Randomm = UnityEngine.Random.Range(1000, 30000);
        WWW hs_get = new WWW(MyDomain + heartGroupURL + "code_GRP=" + code_GRP + "&id=" + Randomm);
        print("post_url:   " + hs_get);
        yield return hs_get;

        if (hs_get.error != null)
        {
            Debug.Log("There was an error search chat of group: " + hs_get.error);
            total_script_in_group_mgr.panel_check_net.SetActive(true);
        }
        else
        {
            help = hs_get.text;
            string[] substrings1 = help.Split('~');
            // The unanswered count in PlayerPrefs is set to 0 before the rows are handed to
            // heartList.set_radifha_heart_in_chat, and it is read again 0.5 s later to decide the
            // badge.
            PlayerPrefs.SetInt("tedad_heart_help_nashode", 0);
            for (int i = 0; i < substrings1.Length - 1; i++)
            {
                print("*********************************************");
                print(substrings1[i]);
                heartList_in_group_mgr.set_radifha_heart_in_chat(substrings1[i], i);
            }
        }

        // This path only turns the red badge on, when no heart timer is running and the count is
        // at least 1. It never hides the badge.
        yield return new WaitForSeconds(0.5f);
        if (PlayerPrefs.GetString("timer_on3") != "true" && PlayerPrefs.GetInt("tedad_heart_help_nashode") >= 1)
        {
            tedad_payam.text = PlayerPrefs.GetInt("tedad_heart_help_nashode").ToString();
            img_notify_btnGroup.gameObject.SetActive(true);
            img_notify_btnGroup.sprite = img_payam_red;
        }
    }

    // heart
    public void startCreateHeart_Req()
    {
        // Sends a heart request only while the inbox holds fewer than 10 hearts; 10 or more shows
        // the error text. The request also needs timer_on3 to be exactly 'false'. A missing key
        // reads as '' and sends nothing, without any message.
        anim_text_error_msg_in_req_heart.SetActive(false);
        if (inboxList_in_group_mgr.tedad_heart_in_inbox < 10)
        {
            if (PlayerPrefs.GetString("timer_on3") == "false")
            {
                btn_Hand_in_group_mgr.img_btn_temp = btn_Hand_in_group_mgr.btn_Ask_lives.GetComponent<Image>().sprite;
                btn_Hand_in_group_mgr.btn_Ask_lives.GetComponent<Image>().sprite = btn_Hand_in_group_mgr.img_btn_gray;
                btn_Hand_in_group_mgr.btn_Ask_lives.interactable = false;
                StartCoroutine(Post_CreateHeart_Req());
            }
        }
        else
        {
            anim_text_error_msg_in_req_heart.SetActive(true);
        }
    }



    /// <summary>
    /// Posts a fresh heart request with help_Req_counter '0'. The player's own request row is shown
    /// before the request, and the hash is over name_user and code_GRP.
    /// </summary>
    IEnumerator Post_CreateHeart_Req()
    {
        print("Post_CreateHeart_Req");

        code_user = PlayerPrefs.GetString("code_user");
        name_user = PlayerPrefs.GetString("username");
        code_GRP = PlayerPrefs.GetString("code_GRP");
        time_heart = OptionGen.timeServer_sec;
        string help3 = "0";
        heartList_in_group_mgr.show_myReqHeart_in_radifChat();

        string hash;
        hash = HSController_in_group_mgr.Md5Sum(name_user + code_GRP + secretKey_group);
        string post_url = addHeart_Req_row + "&code_user=" + code_user + "&name_user=" + WWW.EscapeURL(name_user) + "&code_GRP=" + code_GRP + "&help_Req_counter=" + help3 + "&time_heart=" + time_heart + "&hash=" + hash;
        print("post_url:   " + post_url);

        // Post the URL to the site and create a download object to get the result.
        WWW hs_post = new WWW(MyDomain + post_url);
        yield return hs_post; // Wait until the download is done

        // Failure restores the saved button sprite, re-enables the button and writes timer_on3
        // 'false', so the player can try again at once.
        if (hs_post.error != null)
        {
            print("There was an error posting the group: " + hs_post.error);
			total_script_in_group_mgr.panel_check_net.SetActive(true);
            btn_Hand_in_group_mgr.btn_Ask_lives.GetComponent<Image>().sprite = btn_Hand_in_group_mgr.img_btn_temp;
            btn_Hand_in_group_mgr.btn_Ask_lives.interactable = true;
            PlayerPrefs.SetString("timer_on3", "false");
        }
        else
        {
            // Success starts timer3 and writes timer_on3 'true'. That blocks new requests here and
            // keeps the red badge off in the other badge checks. The group badge is also hidden.
            timer3_in_group_mgr.onClick_timer_Start();
            btn_Hand_in_group_mgr.btn_Ask_lives.interactable = false;
            btn_Hand_in_group_mgr.btn_Ask_lives.GetComponent<Image>().sprite = btn_Hand_in_group_mgr.img_btn_gray;
            img_notify_btnGroup.gameObject.SetActive(false);
            PlayerPrefs.SetString("timer_on3", "true");
        }
    }


    /// <summary>
    /// Reuses the heart-request table to ask a private group's admin for membership. code_GRP must
    /// already hold the target group, as both callers in startUserJoinGroup_new ensure.
    /// </summary>
    public void startCreateHeart_Req_use_for_privateGRP()
    {
        btn_Hand_in_group_mgr.read_chat = 0;
        btn_Hand_in_group_mgr.read_myTeam = 0;
        btn_Hand_in_group_mgr.read_GRP_pishnahadi = 0;
        btn_Hand_in_group_mgr.read_UsersOf_myGroup = 0;
        panel_anim_text_send_admin_privateGRP.SetActive(false);
        anim_text_not_join_blockShodid.SetActive(false);
        StartCoroutine(Post_CreateHeart_Req_use_for_privateGRP());

    }

    /// <summary>
    /// help_Req_counter '-10' marks the row as a membership request instead of a heart request. The
    /// hash uses the same name_user plus code_GRP scheme as Post_CreateHeart_Req.
    /// </summary>
    IEnumerator Post_CreateHeart_Req_use_for_privateGRP()
    {

        print("Post_CreateHeart_Req_use_for_privateGRP");

        code_user = PlayerPrefs.GetString("code_user");
        name_user = PlayerPrefs.GetString("username");
        time_heart = OptionGen.timeServer_sec;
        string help3 = "-10"; // -10 baraye aghaz darkhast faghat use_for_privateGRP

        string hash;
        hash = HSController_in_group_mgr.Md5Sum(name_user + code_GRP + secretKey_group);
        string post_url = addHeart_Req_row_GRP_private + "&code_user=" + code_user + "&name_user=" + WWW.EscapeURL(name_user) + "&code_GRP=" + code_GRP + "&help_Req_counter=" + help3 + "&time_heart=" + time_heart + "&hash=" + hash;
        print("post_url:   " + post_url);

        // Post the URL to the site and create a download object to get the result.
        WWW hs_post = new WWW(MyDomain + post_url);
        yield return hs_post; // Wait until the download is done

        // On failure, the picked row in the list named by group_pishnahadi_ya_searchi gets back a
        // fixed Persian join label, its saved sprite and an enabled button.
        if (hs_post.error != null)
        {
            print("There was an error posting the group: " + hs_post.error);
			total_script_in_group_mgr.panel_check_net.SetActive(true);
            if (group_pishnahadi_ya_searchi == "pishnahadi")
            {
                groupList_in_group_mgr.group_cls_temp.txt_ozviat.text = "عضویت";
                groupList_in_group_mgr.group_cls_temp.btn_ozvit.GetComponent<Image>().sprite = btn_Hand_in_group_mgr.img_btn_temp;
                groupList_in_group_mgr.group_cls_temp.btn_ozvit.interactable = true;
            }
            else
            {
                groupList2_in_group_mgr.group_cls_temp.txt_ozviat.text = "عضویت";
                groupList2_in_group_mgr.group_cls_temp.btn_ozvit.GetComponent<Image>().sprite = btn_Hand_in_group_mgr.img_btn_temp;
                groupList2_in_group_mgr.group_cls_temp.btn_ozvit.interactable = true;
            }
        }
        else if (hs_post.text == "user_block_shode")
        {
            anim_text_not_join_blockShodid.SetActive(true);
        }
        else
        {
            // On success the picked row shows the Persian waiting label, its button is greyed and
            // disabled, and that list's info panel closes.
            panel_anim_text_send_admin_privateGRP.SetActive(true);
            if (group_pishnahadi_ya_searchi == "pishnahadi")
            {
                groupList_in_group_mgr.panel_info_GRP_and_member.SetActive(false);
                groupList_in_group_mgr.group_cls_temp.txt_ozviat.text = "منتظر تایید";
                groupList_in_group_mgr.group_cls_temp.btn_ozvit.GetComponent<Image>().sprite = btn_Hand_in_group_mgr.img_btn_gray;
                groupList_in_group_mgr.group_cls_temp.btn_ozvit.interactable = false;

            }
            else
            {
                groupList2_in_group_mgr.panel_info_GRP_and_member.SetActive(false);
                groupList2_in_group_mgr.group_cls_temp.txt_ozviat.text = "منتظر تایید";
                groupList2_in_group_mgr.group_cls_temp.btn_ozvit.GetComponent<Image>().sprite = btn_Hand_in_group_mgr.img_btn_gray;
                groupList2_in_group_mgr.group_cls_temp.btn_ozvit.interactable = false;
            }

            // Same first-time bonus rule as Post_JoinGroup_2func: the shared counter is raised,
            // and only when it reads 1 are 100 coins added and the options pushed.
            if (PlayerPrefs.HasKey("join_grp_avalinBar0"))
            {
                PlayerPrefs.SetInt("join_grp_avalinBar0", PlayerPrefs.GetInt("join_grp_avalinBar0") + 1);
            }
            else
            {
                PlayerPrefs.SetInt("join_grp_avalinBar0", 1);
            }
            if (PlayerPrefs.GetInt("join_grp_avalinBar0") == 1)
            {
                btn_Hand_in_group_mgr.animateCoin[3].SetActive(true);
                PlayerPrefs.SetString("niaz_be_updateUser", "yes");
                OptionGen.itemOfOption_temp["coinNumber"] = OptionGen.itemOfOption_temp.Get<int>("coinNumber") + 100;
                OptionGen_in_group_mgr.update_options_on_server();
            }
        }
    }


    /// <summary>
    /// Answers another member's heart request, the row selected in heartList.heart_cls_temp.
    /// </summary>
    public void startHelp_Req_new()
    {
        StartCoroutine(Post_help_Req_4func());
    }

    /// <summary>
    /// Sends who helped, whose request it was, the group and the current week number. The hash is
    /// over code_user and komakiSec, set here just before hashing.
    /// </summary>
    IEnumerator Post_help_Req_4func()
    {
        print("help_Req_4func");
        string code_user_req_dahande_temp = heartList_in_group_mgr.heart_cls_temp.code_USER_cls;
        help_Req_counter = heartList_in_group_mgr.heart_cls_temp.help_Req_counter_cls;

        komakiSec = "l1IIl1l";
        string name_user_helped;
        string heart_type = "1";
        name_user_helped = PlayerPrefs.GetString("username");
        code_GRP = PlayerPrefs.GetString("code_GRP");
        code_user = PlayerPrefs.GetString("code_user");
        string help;
        // The week number is the Persian-calendar week of the current local date, using the
        // calendar week rule and first weekday of the 'fa-Ir' culture.
        DateTime objDate = DateTime.Now;
        PersianCalendar objPC = new PersianCalendar();
        CultureInfo persianCulture = new CultureInfo("fa-Ir");
        help = objPC.GetWeekOfYear(objDate, persianCulture.DateTimeFormat.CalendarWeekRule, persianCulture.DateTimeFormat.FirstDayOfWeek).ToString();
        string hash;
        hash = HSController_in_group_mgr.Md5Sum(code_user + komakiSec + secretKey_group);
        string post_url = help_Req_4func + "&code_user=" + code_user + "&code_user_req_dahande=" + code_user_req_dahande_temp + "&name_user_helped=" + WWW.EscapeURL(name_user_helped) + "&heart_type=" + heart_type + "&code_GRP=" + code_GRP + "&week_num_help=" + help + "&hash=" + hash;
        print("post_url:   " + post_url);

        // Post the URL to the site and create a download object to get the result.
        WWW hs_post = new WWW(MyDomain + post_url);
        yield return hs_post; // Wait until the download is done

        if (hs_post.error != null)
        {
            print("There was an error posting the group: " + hs_post.error);
			total_script_in_group_mgr.panel_check_net.SetActive(true);
            heartList_in_group_mgr.heart_cls_temp.btn_Help.interactable = true;
            heartList_in_group_mgr.heart_cls_temp.btn_Help.GetComponent<Image>().sprite = btn_Hand_in_group_mgr.img_btn_temp;
        }
        else
        {
            // After success the helper gets a coin reward through etaye_coin_for_help(1). The
            // row's help button is disabled, and the row's time_heart2 is saved with
            // save_helphaye_anjam_dadm.
            btn_Hand_in_group_mgr.etaye_coin_for_help(1);
            heartList_in_group_mgr.heart_cls_temp.btn_Help.interactable = false;
            heartList_in_group_mgr.heart_cls_temp.btn_Help.GetComponent<Image>().sprite = btn_Hand_in_group_mgr.img_btn_gray;
            heartList_in_group_mgr.save_helphaye_anjam_dadm(heartList_in_group_mgr.heart_cls_temp.time_heart2);
            print("heartList_in_group_mgr.heart_cls_temp.time_heart:  " + heartList_in_group_mgr.heart_cls_temp.time_heart2);
            // The row shows counter + 1 out of 5. Counter 2 shows '3' and a 0.6 progress bar. At
            // counter 4 the new value is 5, and the row is hidden.
            if (heartList_in_group_mgr.heart_cls_temp.help_Req_counter_cls + 1 >= 5)
            {
                heartList_in_group_mgr.heart_cls_temp.gameObject.SetActive(false);
            }
            heartList_in_group_mgr.heart_cls_temp.txt_help_Req_counter.text = (heartList_in_group_mgr.heart_cls_temp.help_Req_counter_cls + 1).ToString();
            heartList_in_group_mgr.heart_cls_temp.Progress_Bar.value = (heartList_in_group_mgr.heart_cls_temp.help_Req_counter_cls + 1) / 5f;

            // The unanswered count drops by one. While no heart timer runs, the badge shows the
            // new count if it is still 1 or more and hides at exactly 0. While the timer runs, the
            // badge is left as it is.
            PlayerPrefs.SetInt("tedad_heart_help_nashode", PlayerPrefs.GetInt("tedad_heart_help_nashode") - 1);
            if (PlayerPrefs.GetString("timer_on3") != "true" && PlayerPrefs.GetInt("tedad_heart_help_nashode") >= 1)
            {
                tedad_payam.text = PlayerPrefs.GetInt("tedad_heart_help_nashode").ToString();
                img_notify_btnGroup.gameObject.SetActive(true);
                img_notify_btnGroup.sprite = img_payam_red;
            }
            else if (PlayerPrefs.GetString("timer_on3") != "true" && PlayerPrefs.GetInt("tedad_heart_help_nashode") == 0)
            {
                img_notify_btnGroup.gameObject.SetActive(false);
            }
        }
    }




    /// <summary>
    /// Extra hash input. Every coroutine that uses it assigns its own value immediately before
    /// hashing, so this initial value is never part of a hash.
    /// </summary>
    string komakiSec = "l1Ill1";
    /// <summary>
    /// Sends the fields prepared by startUpdateGroups_edit, with a hash over komakiSec and
    /// code_GRP.
    /// </summary>
    IEnumerator Post_updateGroup_edit()
    {
        print("Post_updateGroup_edit");

        komakiSec = "l1llIIl1";

        string hash;
        hash = HSController_in_group_mgr.Md5Sum(komakiSec + code_GRP + secretKey_group);
        string post_url = updateGroup_edit + "code_GRP=" + code_GRP + "&disc_GRP=" + WWW.EscapeURL(disc_GRP) + "&level_need=" + level_need + "&type_GRP=" + type_GRP + "&hash=" + hash;
        print("post_url:   " + post_url);

        // Post the URL to the site and create a download object to get the result.
        WWW hs_post = new WWW(MyDomain + post_url);
        yield return hs_post; // Wait until the download is done

        // Failure restores the update button from img_btn_temp and leaves myGroup unchanged.
        if (hs_post.error != null)
        {
            print("There was an error updateGroup_edit: " + hs_post.error);
            total_script_in_group_mgr.panel_check_net.SetActive(true);

            myGroup_in_group_mgr.btn_UpdateGroups_edit.interactable = true;
            myGroup_in_group_mgr.btn_UpdateGroups_edit.GetComponent<Image>().sprite = btn_Hand_in_group_mgr.img_btn_temp;
        }
        else
        {

            // Success closes the edit and info panels and copies the sent description, level_need
            // and type into myGroup without refetching the group.
            btn_Hand_in_group_mgr.panel_info_GRP_edit.SetActive(false);
            btn_Hand_in_group_mgr.panel_info_GRP.SetActive(false);
            myGroup_in_group_mgr.disc_GRP = disc_GRP;
            myGroup_in_group_mgr.level_need = level_need;
            myGroup_in_group_mgr.type_GRP = type_GRP;


        }
    }

    /// <summary>
    /// Sends the member count of the player's group to the server.
    /// </summary>
    public void startupdateGroup_member()
    {
        StartCoroutine(Post_updateGroup_member());
    }

    /// <summary>
    /// Sends number_of_member_sumTedadUserha as the group's member count, with a hash over
    /// komakiSec and the PlayerPrefs group code. Failure only logs.
    /// </summary>
    IEnumerator Post_updateGroup_member()
    {
        print("Post_updateGroup_member");
        komakiSec = "l1llIIl1";

        code_GRP = PlayerPrefs.GetString("code_GRP");
        string hash;
        hash = HSController_in_group_mgr.Md5Sum(komakiSec + code_GRP + secretKey_group);
        string post_url = updateGroup_member + "code_GRP=" + code_GRP + "&number_of_member=" + number_of_member_sumTedadUserha + "&hash=" + hash;
        print("post_url:   " + post_url);

        // Post the URL to the site and create a download object to get the result.
        WWW hs_post = new WWW(MyDomain + post_url);
        yield return hs_post; // Wait until the download is done

        if (hs_post.error != null)
        {
            print("There was an error updateGroup_member: " + hs_post.error);
		}
        else
        {
            print("updateGroup_member anjam shod");
            // read_myTeam is reset before startdisplayMyGroup, which otherwise would skip the
            // fetch because the flag is already 1.
            btn_Hand_in_group_mgr.read_myTeam = 0;
            startdisplayMyGroup();
        }
    }




    /// <summary>
    /// Destroys every object tagged 'chat_radif'. Unity completes Destroy at the end of the frame,
    /// so those objects still exist for the rest of the current frame.
    /// </summary>
    public void clear_chat()
    {
        GameObject[] allWithTag = GameObject.FindGameObjectsWithTag("chat_radif");
        foreach (GameObject go in allWithTag)
        {
            Destroy(go);
        }
    }

    /// <summary>
    /// Destroys every row tagged 'bg_user'. The member lists and both leaderboards use this tag, so
    /// loading any one of them removes the rows of the others.
    /// </summary>
    public void clear_userList()
    {
        GameObject[] allWithTag = GameObject.FindGameObjectsWithTag("bg_user");
        foreach (GameObject go in allWithTag)
        {
            Destroy(go);
        }
    }

    /// <summary>
    /// Removes the battle leaderboard rows before the other side's members are listed.
    /// </summary>
    public void clear_userLeaderBattle()
    {
        GameObject[] allWithTag = GameObject.FindGameObjectsWithTag("bg_userLeaderBattle");
        foreach (GameObject go in allWithTag)
        {
            Destroy(go);
        }
    }

    /// <summary>
    /// Removes group rows from both group lists, which share the 'bg_group' tag.
    /// </summary>
    public void clear_groupList()
    {
        GameObject[] allWithTag = GameObject.FindGameObjectsWithTag("bg_group");
        foreach (GameObject go in allWithTag)
        {
            Destroy(go);
        }
    }

    /// <summary>
    /// Removes inbox heart rows tagged 'bg_heart_inbox'.
    /// </summary>
    public void clear_heart_inbox()
    {
        GameObject[] allWithTag = GameObject.FindGameObjectsWithTag("bg_heart_inbox");
        foreach (GameObject go in allWithTag)
        {
            Destroy(go);
        }
    }

    /// <summary>
    /// Marks all ten chat slots empty with '---', the value start_diplayChat_offline skips. It also
    /// sets clear_chat_offline, after which chat is fetched from time '0' instead of being
    /// replayed.
    /// </summary>
    public void clear_chat_saveShode()
    {
        for (int i = 1; i <= 10; i++)
        {
            PlayerPrefs.SetString("chat" + i.ToString(), "---");
        }
        clear_chat_offline = true;
    }

    /// <summary>
    /// Logs the ten chat slots as stored in PlayerPrefs.
    /// </summary>
    public void print_chat_saveShode()
    {
        for (int i = 1; i <= 10; i++)
        {

            print(PlayerPrefs.GetString("chat" + i.ToString()));
        }
    }





    /// <summary>
    /// Loads the player's own group members only while read_UsersOf_myGroup is 0.
    /// </summary>
    public void startSearchUsersOf_myGroup()
    {
        if (btn_Hand_in_group_mgr.read_UsersOf_myGroup == 0)
        {
            StartCoroutine(SearchUsersOf_myGroup());
        }
    }

    /// <summary>
    /// Like SearchUsersOfGroup, but for the PlayerPrefs group, without the 0.2 s wait. Rows go to
    /// the my-team list (myuserList). The read flag becomes 1 only on success.
    /// </summary>
    IEnumerator SearchUsersOf_myGroup()
    {
        string help = "";
        clear_userList();
        code_GRP = PlayerPrefs.GetString("code_GRP");
        int Randomm = UnityEngine.Random.Range(1000, 30000);
        WWW hs_get = new WWW(MyDomain + searchUsersOfGroupURL + "code_GRP=" + code_GRP + "&id=" + Randomm);
        print("post_url:   " + hs_get);
        yield return hs_get;

        if (hs_get.error != null)
        {
            Debug.Log("There was an error getting the search name group: " + hs_get.error);
            total_script_in_group_mgr.panel_check_net.SetActive(true);
        }
        else
        {

            help = hs_get.text;
            btn_Hand_in_group_mgr.read_UsersOf_myGroup = 1;

            string[] substrings1 = help.Split('-');
            Emtiaz_sum = 0;
            number_of_member_sumTedadUserha = 0;

            for (int i = 0; i < substrings1.Length - 1; i++)
            {
                print("*********************************************");
                print(substrings1[i]);
                myuserList_in_group_mgr.set_radifha_myUSERS_in_GRPinfo(substrings1[i], i);
            }
        }
    }


    /// <summary>
    /// Blacklists the member selected in the my-team list for the player's group. The hash puts
    /// code_GRP before komakiSec. Success changes nothing in the UI.
    /// </summary>
    IEnumerator Post_Create_blackList_row()
    {
        print("Post_Create_blackList_row");
        code_GRP = PlayerPrefs.GetString("code_GRP");
        string code_userBlock = myuserList_in_group_mgr.userClass_temp.code_user_cls;

        komakiSec = "l1lIIl1";

        string hash;
        hash = HSController_in_group_mgr.Md5Sum(code_GRP + komakiSec + secretKey_group);
        string post_url = addBlackList_row + "&code_user=" + code_userBlock + "&code_GRP=" + code_GRP + "&hash=" + hash;
        print("post_url:   " + post_url);

        // Post the URL to the site and create a download object to get the result.
        WWW hs_post = new WWW(MyDomain + post_url);
        yield return hs_post; // Wait until the download is done

        if (hs_post.error != null)
        {
            print("There was an error posting the blackList: " + hs_post.error);
			total_script_in_group_mgr.panel_check_net.SetActive(true);
        }
    }


    /// <summary>
    /// Admin rejection of a private-group membership request.
    /// </summary>
    public void startReject_req_ozviat_byAdmin_GRP_private()
    {

        StartCoroutine(Post_Create_blackList_row_GRP_private());

    }

    /// <summary>
    /// Blacklists the requester in heartList.Req_ozviat_cls_temp for the admin's PlayerPrefs group
    /// and hides the request row on success.
    /// </summary>
    IEnumerator Post_Create_blackList_row_GRP_private()
    {
        print("Post_Create_blackList_row_GRP_private");
        code_GRP = PlayerPrefs.GetString("code_GRP");
        string code_userBlock = heartList_in_group_mgr.Req_ozviat_cls_temp.code_USER_cls;

        komakiSec = "l1lIIl1";

        string hash;
        hash = HSController_in_group_mgr.Md5Sum(code_GRP + komakiSec + secretKey_group);
        string post_url = addBlackList_row_GRP_private + "&code_user=" + code_userBlock + "&code_GRP=" + code_GRP + "&hash=" + hash;
        print("post_url:   " + post_url);

        // Post the URL to the site and create a download object to get the result.
        WWW hs_post = new WWW(MyDomain + post_url);
        yield return hs_post; // Wait until the download is done

        if (hs_post.error != null)
        {
            print("There was an error posting the blackList: " + hs_post.error);
			total_script_in_group_mgr.panel_check_net.SetActive(true);
        }
        else
        {
            heartList_in_group_mgr.Req_ozviat_cls_temp.gameObject.SetActive(false);
        }
    }




    /// <summary>
    /// Alternates on PlayerPrefs 'ejaze_empty_Inbox'. At 0 it fetches the inbox, which sets the key
    /// to 1. At 1 it asks the server to empty the inbox, and only a successful empty sets it back
    /// to 0. So calls go fetch, empty, fetch, and a failed empty is retried on the next call.
    /// </summary>
    public void startdisplay_MY_Inbox()
    {
        if (PlayerPrefs.GetInt("ejaze_empty_Inbox") == 0)
        {
            StartCoroutine(display_MY_Inbox());
            print("inbox");
        }
        else
        {
            start_empty_Inbox();
        }
    }

    /// <summary>
    /// Fetches the inbox as '~' records and hands each to inboxList.set_radifha_inbox. The key is
    /// set to 1 even when the reply has no records.
    /// </summary>
    IEnumerator display_MY_Inbox()
    {
        bool heart_dar_server_boode = false;
        code_user = PlayerPrefs.GetString("code_user");

        int Randomm = UnityEngine.Random.Range(1000, 30000);
        WWW hs_get = new WWW(MyDomain + displayInbox + "code_user=" + code_user + "&id=" + Randomm);
        print("post_url:   " + hs_get);
        yield return hs_get;

        if (hs_get.error != null)
        {
            Debug.Log("There was an error getting the my group: " + hs_get.error);
            total_script_in_group_mgr.panel_check_net.SetActive(true);
        }
        else
        {
            string help = hs_get.text;

            ejaze_empty_Inbox = true;
            PlayerPrefs.SetInt("ejaze_empty_Inbox", 1);
            string[] substrings = help.Split('~');
            for (int i = 0; i < substrings.Length - 1; i++)
            {
                print("*********************************************");
                inboxList_in_group_mgr.set_radifha_inbox(substrings[i]);
                print(substrings[i]);
                heart_dar_server_boode = true;
            }
            // Read_Inbox runs after 1 s, and only if at least one record was added.
            if (heart_dar_server_boode)
            {
                yield return new WaitForSeconds(1f);
                inboxList_in_group_mgr.Read_Inbox();
            }

        }
    }

    /// <summary>
    /// Clears the server-side inbox for this user; see startdisplay_MY_Inbox for when it runs.
    /// </summary>
    public void start_empty_Inbox()
    {
        StartCoroutine(Post_empty_Inbox());
        print("Post_empty_Inbox");
    }

    /// <summary>
    /// Hash over code_user and komakiSec, set here just before hashing. The reply is only logged.
    /// </summary>
    IEnumerator Post_empty_Inbox()
    {
        string help = "";
        komakiSec = "1lllIll";

        code_user = PlayerPrefs.GetString("code_user");

        string hash;
        hash = HSController_in_group_mgr.Md5Sum(code_user + komakiSec + secretKey_group);
        string post_url = empty_Inbox + "code_user=" + code_user + "&hash=" + hash;
        print("post_url:   " + post_url);

        // Post the URL to the site and create a download object to get the result.
        WWW hs_post = new WWW(MyDomain + post_url);
        yield return hs_post; // Wait until the download is done

        if (hs_post.error != null)
        {
            print("There was an error posting the group: " + hs_post.error);
            total_script_in_group_mgr.panel_check_net.SetActive(true);
        }
        else
        {
            print("empty_Inbox..........");
            help = hs_post.text;
            print("help.........." + help);
            ejaze_empty_Inbox = false;
            PlayerPrefs.SetInt("ejaze_empty_Inbox", 0);
        }

    }








    //leader Board
    public void start_GetScores_UsersLeader()
    {
        // Fetches the user leaderboard only while read_UsersLeader is 0; the log line prints on
        // every call.
        if (btn_Hand_in_group_mgr.read_UsersLeader == 0)
        {
            StartCoroutine(GetScores_UsersLeader());
        }
        print("GetScores_UsersLeader");
    }

    /// <summary>
    /// Replaces the 'bg_user' rows with the top users, then chains start_myRank on success so the
    /// player's own rank loads after the list.
    /// </summary>
    IEnumerator GetScores_UsersLeader()
    {
        clear_userList();

        int Randomm = UnityEngine.Random.Range(1000, 30000);
        WWW hs_get = new WWW(MyDomain + displayUsersLeader + "id=" + Randomm);

        yield return hs_get;

        if (hs_get.error != null)
        {
            Debug.Log("There was an error getting the high score: " + hs_get.error);
            total_script_in_group_mgr.panel_check_net.SetActive(true);
        }
        else
        {
            string help = hs_get.text;
            btn_Hand_in_group_mgr.read_UsersLeader = 1;
            string[] substrings = help.Split('~');
            for (int i = 0; i < substrings.Length - 1; i++)
            {
                print("*********************************************");
                userleaderList_in_group_mgr.set_radifha_usersLeader(substrings[i], i);
                print(substrings[i]);
            }

            start_myRank();
        }

    }




    /// <summary>
    /// Loads the player's own rank row.
    /// </summary>
    public void start_myRank()
    {

        StartCoroutine(GetmyRank());

    }

    /// <summary>
    /// Each '~' record of the rank reply goes to myRank.set_myRank with its index.
    /// </summary>
    IEnumerator GetmyRank()
    {
        int Randomm = UnityEngine.Random.Range(1000, 30000);
        code_user = PlayerPrefs.GetString("code_user");
        WWW hs_get = new WWW(MyDomain + myRank + "code_user=" + code_user + "&id=" + Randomm);

        yield return hs_get;

        if (hs_get.error != null)
        {
            Debug.Log("There was an error getting the high score: " + hs_get.error);
            total_script_in_group_mgr.panel_check_net.SetActive(true);
        }
        else
        {
            string help = hs_get.text;
            string[] substrings = help.Split('~');
            for (int i = 0; i < substrings.Length - 1; i++)
            {
                print("*********************************************");
                myRank_in_group_mgr.set_myRank(substrings[i], i);
                print(substrings[i]);
            }
        }
    }

    /// <summary>
    /// Loads the player's group rank row.
    /// </summary>
    public void start_myRankGRP()
    {

        StartCoroutine(GetmyRankGRP());

    }
    /// <summary>
    /// Rank of the PlayerPrefs group. With no group, '....' is sent as the code.
    /// </summary>
    IEnumerator GetmyRankGRP()
    {
        int Randomm = UnityEngine.Random.Range(1000, 30000);

        code_GRP = PlayerPrefs.GetString("code_GRP");
        WWW hs_get = new WWW(MyDomain + myRankGRP + "code_GRP=" + code_GRP + "&id=" + Randomm);

        yield return hs_get;

        if (hs_get.error != null)
        {
            Debug.Log("There was an error getting the high score: " + hs_get.error);
            total_script_in_group_mgr.panel_check_net.SetActive(true);
        }
        else
        {
            string help = hs_get.text;
            string[] substrings = help.Split('~');
            for (int i = 0; i < substrings.Length - 1; i++)
            {
                print("*********************************************");
                myRankGRP_in_group_mgr.set_myRankGRP(substrings[i], i);
                print(substrings[i]);
            }
        }
    }

    /// <summary>
    /// Fetches the group leaderboard only while read_GrpsLeader is 0.
    /// </summary>
    public void start_GetScores_GrpsLeader()
    {
        if (btn_Hand_in_group_mgr.read_GrpsLeader == 0)
        {
            StartCoroutine(GetScores_GrpsLeader());
        }
        print("GetScores_GrpsLeader");
    }

    /// <summary>
    /// Also clears the 'bg_user' rows before filling the group leaderboard, then chains
    /// start_myRankGRP on success.
    /// </summary>
    IEnumerator GetScores_GrpsLeader()
    {
        clear_userList();

        int Randomm = UnityEngine.Random.Range(1000, 30000);
        WWW hs_get = new WWW(MyDomain + displayGroupsLeader + "id=" + Randomm);

        yield return hs_get;
        print("hs_get:   " + hs_get);
        if (hs_get.error != null)
        {
            Debug.Log("There was an error getting the high score: " + hs_get.error);
            total_script_in_group_mgr.panel_check_net.SetActive(true);
        }
        else
        {
            string help = hs_get.text;
            btn_Hand_in_group_mgr.read_GrpsLeader = 1;
            string[] substrings = help.Split('~');
            for (int i = 0; i < substrings.Length - 1; i++)
            {
                print("*********************************************");
                grpleaderList_in_group_mgr.set_radifha_grpleader(substrings[i], i);
                print(substrings[i]);
            }
            start_myRankGRP();
        }

    }

	/// <summary>
	/// Sends a purchase through the normal purchase path with fixed type and product values.
	/// </summary>
	public void test_save_kharid()
	{
        start_Post_CreateKharid("gem_test", "gem560");
	}

	/// <summary>
	/// Records one purchase. niaz_be_updateUser becomes 'yes', which keeps startdisplayMyUser from
	/// fetching until Post_updateUser sets it to 'no'. loction is 11 in build index 1 and 22
	/// elsewhere.
	/// </summary>
	public void start_Post_CreateKharid(string kharid_type_temp, string product_id_temp)
    {
        PlayerPrefs.SetString("niaz_be_updateUser", "yes");
        kharid_type = kharid_type_temp;
        product_id = product_id_temp;
        if (SceneManager.GetActiveScene().buildIndex == 1)
        {
            loction = 11;
        }
        else
        {
            loction = 22;
        }
        StartCoroutine(Post_CreateKharid());
        print("Post_CreateKarid");
    }

    /// <summary>
    /// Posts the purchase with user, group, level, cup, role, balances and a purchase serial. The
    /// hash is over name_user and kharid_date.
    /// </summary>
    IEnumerator Post_CreateKharid()
    {
        print("Post_CreateKarid");

        code_user = PlayerPrefs.GetString("code_user");
        name_user = PlayerPrefs.GetString("username");

        code_GRP = PlayerPrefs.GetString("code_GRP");
        name_GRP = PlayerPrefs.GetString("name_GRP");

        int kharid_hour = 9;
        string kharid_date = "13981022";
        level = total_script_in_group_mgr.level;
        int kharid_chandom = 1;
		cup = PlayerPrefs.GetInt("akharinMarhaleCUP");
		role = PlayerPrefs.GetInt("role");


        // kharid_hour is the local clock hour, 0 to 23.
        DateTime objDate = DateTime.Now;
        kharid_hour = objDate.Hour;

        PersianCalendar pc = new PersianCalendar();
        CultureInfo persianCulture = new CultureInfo("fa-Ir");
        int mah = pc.GetMonth(objDate);
        string help2;
        // kharid_date is the Persian year, a two-digit month and the day number without padding.
        // Month 7 gives '07', but day 5 stays '5'.
        if (mah < 10)
        {
            help2 = "0" + mah.ToString();
        }
        else
        {
            help2 = mah.ToString();
        }
        kharid_date = pc.GetYear(objDate) + help2 + pc.GetDayOfMonth(objDate);

        // kharid_chandom counts purchases on this device: 1 the first time, then 2, 3 and so on.
        // The count is raised before sending and is not rolled back if the request fails.
        if (PlayerPrefs.HasKey("kharid_chandom"))
        {
            PlayerPrefs.SetInt("kharid_chandom", (PlayerPrefs.GetInt("kharid_chandom") + 1));
            kharid_chandom = PlayerPrefs.GetInt("kharid_chandom");
        }
        else
        {
            PlayerPrefs.SetInt("kharid_chandom", 1);
            kharid_chandom = 1;
        }

        vn_game = OptionGen_in_group_mgr.this_vn;
        string hash;
        hash = HSController_in_group_mgr.Md5Sum(name_user + kharid_date + secretKey_group);
		string post_url = addKharid_row + "code_user=" + code_user + "&name_user=" + WWW.EscapeURL(name_user) + "&code_GRP=" + code_GRP + "&name_GRP=" + WWW.EscapeURL(name_GRP) + "&kharid_type=" + WWW.EscapeURL(kharid_type) + "&kharid_hour=" + kharid_hour + "&kharid_date=" + WWW.EscapeURL(kharid_date) + "&level=" + level + "&kharid_chandom=" + kharid_chandom + "&loction=" + loction + "&vn_game=" + vn_game + "&product_id=" + WWW.EscapeURL(product_id) + "&cup=" + cup + "&role=" + role + "&numberEftekhar=" + total_script_in_group_mgr.numberEftekhar + "&coin_new=" + OptionGen.itemOfOption_temp.Get<int>("coinNumber") + "&gem_new=" + OptionGen.itemOfOption_temp.Get<int>("gemNumber") + "&hash=" + hash;
        print("post_url:   " + post_url);

        // Post the URL to the site and create a download object to get the result.
        WWW hs_post = new WWW(MyDomain + post_url);
        yield return hs_post; // Wait until the download is done
        if (hs_post.error != null)
        {
            print("There was an error posting the group: " + hs_post.error);
			total_script_in_group_mgr.panel_check_net.SetActive(true);
        }
        else
        {
            print("save kharid bar server---------------------- ");
        }
    }





    /// <summary>
    /// Reports the result of a tournament run; the tournament fields must be set first.
    /// </summary>
    public void start_Post_CreateTurChaleshResult()
    {
        StartCoroutine(Post_CreateTurChaleshResult());
        print("start_Post_CreateTurChaleshResult");
    }

    /// <summary>
    /// The local level and vn_game hide the fields of the same name, so those fields are not
    /// changed here. numBazi, numBakht and sumKharidCoin are always sent as -1.
    /// </summary>
    IEnumerator Post_CreateTurChaleshResult()
    {

        int numBazi = -1;
        int numBakht = -1;
        int level = total_script_in_group_mgr.level;
        int sumKharidCoin = -1;
        int coin_new = OptionGen.itemOfOption_temp.Get<int>("coinNumber");
        int vn_game = OptionGen_in_group_mgr.this_vn;
        print("Post_CreateTurChaleshResult");

        code_user = PlayerPrefs.GetString("code_user");
        name_user = PlayerPrefs.GetString("username");

        code_GRP = PlayerPrefs.GetString("code_GRP");
        name_GRP = PlayerPrefs.GetString("name_GRP");

        string kharid_date = "13981022";

        DateTime objDate = DateTime.Now;

        PersianCalendar pc = new PersianCalendar();
        CultureInfo persianCulture = new CultureInfo("fa-Ir");
        int mah = pc.GetMonth(objDate);
        string help2;
        if (mah < 10)
        {
            help2 = "0" + mah.ToString();
        }
        else
        {
            help2 = mah.ToString();
        }

        // Unlike Post_CreateKharid, month and day are both zero-padded here, so the date is always
        // year + two-digit month + two-digit day.
        int roz = pc.GetDayOfMonth(objDate);
        string help3;
        if (roz < 10)
        {
            help3 = "0" + roz.ToString();
        }
        else
        {
            help3 = roz.ToString();
        }
        kharid_date = pc.GetYear(objDate) + help2 + help3;
        print("kharid_date:   " + kharid_date);

        // For ranks up to 3, the local statue count stored under 'Statue_tedad_' + tournament name
        // + rank is raised by one before sending. With 'setare' and rank 2 the key is
        // Statue_tedad_setare2. The value sent is read after the increment; ranks above 3 send the
        // existing count.
        if (rank_Tur_Chalesh <= 3)
        {
            PlayerPrefs.SetInt("Statue_tedad_" + name_Tur_Chalesh + rank_Tur_Chalesh, (PlayerPrefs.GetInt("Statue_tedad_" + name_Tur_Chalesh + rank_Tur_Chalesh) + 1));
        }

        string hash;
        hash = HSController_in_group_mgr.Md5Sum(name_user + kharid_date + secretKey_group);
        string post_url = addTur_Chalesh_Result + "code_user=" + code_user + "&name_user=" + WWW.EscapeURL(name_user) + "&code_GRP=" + code_GRP + "&name_GRP=" + WWW.EscapeURL(name_GRP) + "&name_Tur_Chalesh=" + WWW.EscapeURL(name_Tur_Chalesh) + "&rank_Tur_Chalesh=" + rank_Tur_Chalesh + "&total_Time_Tur=" + total_Time_Tur + "&numBazi=" + numBazi + "&numBakht=" + numBakht + "&numSetare=" + numSetare + "&level=" + level + "&numKharid=" + numKharid + "&sumKharidCoin=" + sumKharidCoin + "&coin_new=" + coin_new + "&rewardTurChalesh=" + rewardTurChalesh + "&Statue_tedad=" + PlayerPrefs.GetInt("Statue_tedad_" + name_Tur_Chalesh + rank_Tur_Chalesh) + "&this_vn=" + vn_game + "&timeSubmit=" + WWW.EscapeURL(kharid_date) + "&hash=" + hash;
        print("post_url:   " + post_url);
        // Post the URL to the site and create a download object to get the result.
        WWW hs_post = new WWW(MyDomain + post_url);
        yield return hs_post; // Wait until the download is done

        // A failure here only logs; no connection panel opens.
        if (hs_post.error != null)
        {
            print("There was an error posting the group: " + hs_post.error);
        }
        else
        {
            print("save kharid bar server---------------------- ");
        }

    }




    //--------------------------------------------
    public void start_displayGameProperties()
    {
        // Loads the game properties, then chains the user control data.
        StartCoroutine(GameProperties());
    }


    /// <summary>
    /// Requests properties with active=1 and passes each '~' record to
    /// GameProperties_set.set_GameProperties. On success it starts startdisplayUserCtrl, so user
    /// control data loads after game properties.
    /// </summary>
    IEnumerator GameProperties()
    {

        string help = "";
        int active = 1;
        int Randomm = UnityEngine.Random.Range(1000, 30000);
        WWW hs_get = new WWW(MyDomain + displayGameProperties + "active=" + (active) + "&id=" + Randomm);
        print("post_url:   " + hs_get);
        yield return hs_get;

        if (hs_get.error != null)
        {
            Debug.Log("There was an error search chat of group: " + hs_get.error);
            total_script_in_group_mgr.panel_check_net.SetActive(true);
        }
        else
        {

            help = hs_get.text;
            print("help:   " + help);

            string[] substrings1 = help.Split('~');
            for (int i = 0; i < substrings1.Length - 1; i++)
            {
                print("*********************************************");
                GameProperties_set_in_group_mgr.set_GameProperties(substrings1[i]);
            }

            startdisplayUserCtrl();
        }
    }



    /// <summary>
    /// Raises the creation level_need by 50 only when the player's own level reaches the new value.
    /// Text '100' at level 160 becomes 150. At level 120 it stays 100 and both error texts show.
    /// int.Parse throws if the text is not a number.
    /// </summary>
    public void plus_stepper_level_need()
    {
		anim_text_error_msg.SetActive(false);
		anim_text_error_msg_in_edit.SetActive(false);
		int help;
		help = int.Parse (txt_level_need.text) + 50;
		if (total_script_in_group_mgr.level >= help) {
			level_need = help;
			txt_level_need.text = level_need.ToString ();
		} else {
			anim_text_error_msg.SetActive (true);
			anim_text_error_msg_in_edit.SetActive (true);
		}
    }
    /// <summary>
    /// Lowers level_need by 50 but never below 0: '30' would give -20 and is left unchanged.
    /// </summary>
    public void mins_stepper_level_need()
    {
        int help;
        help = int.Parse(txt_level_need.text) - 50;
        if (help >= 0)
        {
            level_need = help;
            txt_level_need.text = level_need.ToString();
        }
    }


    /// <summary>
    /// Edit-panel version of the plus stepper. It writes the same level_need field and shows the
    /// same two error texts as the creation panel.
    /// </summary>
    public void plus_stepper_level_needd_Groups_edit()
    {
		anim_text_error_msg.SetActive(false);
		anim_text_error_msg_in_edit.SetActive(false);
		int help;
		help = int.Parse (txt_level_need_Groups_edit.text) + 50;
		if (total_script_in_group_mgr.level >= help) {
			level_need = help;
			txt_level_need_Groups_edit.text = level_need.ToString ();
		} else {
			anim_text_error_msg.SetActive (true);
			anim_text_error_msg_in_edit.SetActive (true);
		}
    }
    /// <summary>
    /// Edit-panel minus stepper with the same 0 floor.
    /// </summary>
    public void mins_stepper_level_needd_Groups_edit()
    {
        int help;
        help = int.Parse(txt_level_need_Groups_edit.text) - 50;
        if (help >= 0)
        {
            level_need = help;
            txt_level_need_Groups_edit.text = level_need.ToString();
        }
    }

    /// <summary>
    /// Pushes the player's current stats to the server.
    /// </summary>
    public void startupdateUser()
    {
        StartCoroutine(Post_updateUser());
    }

    /// <summary>
    /// Sends cup, level, numberEftekhar and the OptionGen coin and gem counts, with a hash over
    /// code_user and cup.
    /// </summary>
    IEnumerator Post_updateUser()
    {

        code_user = PlayerPrefs.GetString("code_user");

		cup = PlayerPrefs.GetInt("akharinMarhaleCUP");
		level = total_script_in_group_mgr.level;
        total_script_in_group_mgr.numberEftekhar = PlayerPrefs.GetInt("numberEftekhar");

        string hash;
        hash = HSController_in_group_mgr.Md5Sum("" + code_user + cup + secretKey_group);
		string post_url = updateUser + "code_user=" + code_user + "&cup=" + cup + "&level=" + level + "&numberEftekhar=" + total_script_in_group_mgr.numberEftekhar + "&coin_new=" + OptionGen.itemOfOption_temp.Get<int>("coinNumber") + "&gem_new=" + OptionGen.itemOfOption_temp.Get<int>("gemNumber") + "&hash=" + hash;
        print("post_url:   " + post_url);
        // Post the URL to the site and create a download object to get the result.
        WWW hs_post = new WWW(MyDomain + post_url);
        yield return hs_post; // Wait until the download is done

        // Failure only logs and leaves niaz_be_updateUser at 'yes', so startdisplayMyUser keeps
        // skipping its fetch.
        if (hs_post.error != null)
        {
            print("There was an error Post_updateUser: " + hs_post.error);
		}
        else
        {
            // Success clears niaz_be_updateUser and re-requests the cup rank step under the same
            // stage rule as Start. It then always posts the profile.
            PlayerPrefs.SetString("niaz_be_updateUser", "no");
            if (PlayerPrefs.GetInt("akharinMarhale") + 1 >= PlayerPrefs.GetInt("N_marhale_cup"))
            {
                print("startmyRankCupStep:   ");
                startmyRankCupStep();
            }
            startPost_Profile();
        }
    }



    /// <summary>
    /// Opens the kick confirmation for the selected my-team member. The button is restored with
    /// img_btn_temp, the sprite saved by the last greyed button.
    /// </summary>
    public void show_Panel_shoot_Member()
    {
        btnShoot_in_Panel_shoot_Member.interactable = true;
        btnShoot_in_Panel_shoot_Member.GetComponent<Image>().sprite = btn_Hand_in_group_mgr.img_btn_temp;
        txt_Member_Panel_shoot.text = myuserList_in_group_mgr.userClass_temp.name_user_cls;
        Panel_shoot_Member.SetActive(true);
    }
    /// <summary>
    /// Greys the kick button and sends the kick request.
    /// </summary>
    public void startShootUser_from_Grp_byAdmin_new()
    {
        btnShoot_in_Panel_shoot_Member.interactable = false;
        btn_Hand_in_group_mgr.img_btn_temp = btnShoot_in_Panel_shoot_Member.GetComponent<Image>().sprite;
        btnShoot_in_Panel_shoot_Member.GetComponent<Image>().sprite = btn_Hand_in_group_mgr.img_btn_gray;
        StartCoroutine(Post_ShootUser_from_Grp_3func());
    }

    /// <summary>
    /// Kicks the selected member from the PlayerPrefs group. The shared name_user field is
    /// overwritten with that member's name, time_payam comes from the server clock, and the hash is
    /// over the member's code and komakiSec.
    /// </summary>
    IEnumerator Post_ShootUser_from_Grp_3func()
    {
        komakiSec = "1lllIl1";

        code_GRP = PlayerPrefs.GetString("code_GRP");
        string help3 = myuserList_in_group_mgr.userClass_temp.code_user_cls;
        name_user = myuserList_in_group_mgr.userClass_temp.name_user_cls;
        time_payam = OptionGen.timeServer_sec;
        string hash;
        hash = HSController_in_group_mgr.Md5Sum(help3 + komakiSec + secretKey_group);
        string post_url = ShootUser_from_Grp_3func + "code_user=" + help3 + "&code_GRP=" + code_GRP + "&name_user=" + WWW.EscapeURL(name_user) + "&time_payam=" + time_payam + "&hash=" + hash;
        print("post_url:   " + post_url);

        // Post the URL to the site and create a download object to get the result.
        WWW hs_post = new WWW(MyDomain + post_url);
        yield return hs_post; // Wait until the download is done

        if (hs_post.error != null)
        {
            print("There was an error posting the group: " + hs_post.error);
            total_script_in_group_mgr.panel_check_net.SetActive(true);
            btnShoot_in_Panel_shoot_Member.interactable = true;
            btnShoot_in_Panel_shoot_Member.GetComponent<Image>().sprite = btn_Hand_in_group_mgr.img_btn_temp;
        }
        else
        {
            // Success closes the panel and hides the member row; the button stays grey. Failure
            // restores it.
            Panel_shoot_Member.SetActive(false);
            myuserList_in_group_mgr.userClass_temp.gameObject.SetActive(false);
            btnShoot_in_Panel_shoot_Member.interactable = false;
            btnShoot_in_Panel_shoot_Member.GetComponent<Image>().sprite = btn_Hand_in_group_mgr.img_btn_gray;
        }
    }


    /// <summary>
    /// Loads tournament opponent names, which getCurrTime_from_server starts after refreshing
    /// server time.
    /// </summary>
    public void start_displayUsersForTur()
    {
        StartCoroutine(get_displayUsersForTur());
        print("get_displayUsersForTur");
    }

    /// <summary>
    /// Opponent names come as ';'-separated text and are stored as nameHT1, nameHT2 and so on
    /// (index + 1), skipping the piece after the final ';'. Scores are then reset, the tournament
    /// timer started and the initial values set, in that order.
    /// </summary>
    IEnumerator get_displayUsersForTur()
    {
        string help = "";
        int Randomm = UnityEngine.Random.Range(1000, 30000);
        WWW hs_get = new WWW(MyDomain + displayUsersForTur + "id=" + Randomm);
        print("get_url:   " + hs_get);
        yield return hs_get;

        if (hs_get.error != null)
        {
            Debug.Log("There was an error getting the high score: " + hs_get.error);
            total_script_in_group_mgr.panel_check_net.SetActive(true);
        }
        else
        {
            help = hs_get.text;
            string[] substrings = help.Split(';');
            for (int i = 0; i < substrings.Length - 1; i++)
            {
                print("*********************************************");
                PlayerPrefs.SetString("nameHT" + (i + 1), substrings[i]);
                print(substrings[i]);
            }

            turnament_enferadi_Ma_in_group_mgr.reset_emtiazat_HTha();
            timer_turnoment_star_in_group_mgr.onClick_timer_Start();
            turnament_enferadi_Ma_in_group_mgr.set_meghdarAvalie();
        }
    }

    /// <summary>
    /// Refreshes server time and then loads tournament opponents.
    /// </summary>
    public void start_getCurrTime()
    {

        StartCoroutine(getCurrTime_from_server());
        print("getCurrTime_from_server");
    }
    /// <summary>
    /// Last server time text from getCurrTime. It is static, so other scripts can read it without a
    /// reference. Every getCurrTime_from_server variant overwrites it before its follow-up step.
    /// </summary>
    public static string timeServer2 = "0";
    /// <summary>
    /// Only success continues to start_displayUsersForTur.
    /// </summary>
    IEnumerator getCurrTime_from_server()
    {
        string help = "";
        int Randomm = UnityEngine.Random.Range(1000, 30000);
        WWW hs_get = new WWW(MyDomain + getCurrTime + "id=" + Randomm);
        yield return hs_get;
        print("get_url:   " + hs_get);
        if (hs_get.error != null)
        {
            Debug.Log("There was an error getting the high score: " + hs_get.error);
            total_script_in_group_mgr.panel_check_net.SetActive(true);
        }
        else
        {
            help = hs_get.text;
            print("help:   " + help);
            timeServer2 = help.ToString();

            print("getCurrTime_from_server:  " + timeServer2);
            start_displayUsersForTur();
        }

    }


    /// <summary>
    /// From level 2, the stored tournament rank is shown only when it is above 0 and below
    /// jameieTur_enferadi; otherwise the text is cleared. Server time is refreshed at every level.
    /// </summary>
    public void start_getCurrTime_reloadTur()
    {
        
        if (total_script_in_group_mgr.level >= 2)
        {
            if (PlayerPrefs.GetInt("myRank_Tur") > 0 && PlayerPrefs.GetInt("myRank_Tur") < total_script_in_group_mgr.jameieTur_enferadi)
            {
                Tur_mgr_in_group_mgr.txt_rotbeKarbar.text = PlayerPrefs.GetInt("myRank_Tur").ToString();
            }
            else
            {
                Tur_mgr_in_group_mgr.txt_rotbeKarbar.text = "";
            }
        }
        StartCoroutine(getCurrTime_from_server2());
        print("getCurrTime_from_server2");
    }

    /// <summary>
    /// After the time refresh, level 2 and above reloads the tournament and restarts its timer, and
    /// level 18 and above also loads the group battle. A failure only logs.
    /// </summary>
    IEnumerator getCurrTime_from_server2()
    {
        string help = "";
        int Randomm = UnityEngine.Random.Range(1000, 30000);
        WWW hs_get = new WWW(MyDomain + getCurrTime + "id=" + Randomm);
        yield return hs_get;
        print("get_url:   " + hs_get);
        if (hs_get.error != null)
        {
            Debug.Log("There was an error getting the high score: " + hs_get.error);
            
        }
        else
        {
            help = hs_get.text;
            print("help:   " + help);
            timeServer2 = help.ToString();

            if (total_script_in_group_mgr.level >= 2)
            {
                Tur_mgr_in_group_mgr.turnament_fardi_in_reload();
                timer_turnoment_star_in_group_mgr.staart_call();
            }
            if (total_script_in_group_mgr.level >= 18)
            {
                startdisplayMyGrpBattle();
            }
        }

    }


    /// <summary>
    /// Same rank display and time refresh as the reload variant, but the follow-up opens the
    /// tournament panel through show_panel_turnament_fardi_optionGen.
    /// </summary>
    public void start_getCurrTime_LoadOptionGen()
    {

        if (total_script_in_group_mgr.level >= 2)
        {
            if (PlayerPrefs.GetInt("myRank_Tur") > 0 && PlayerPrefs.GetInt("myRank_Tur") < total_script_in_group_mgr.jameieTur_enferadi)
            {
                Tur_mgr_in_group_mgr.txt_rotbeKarbar.text = PlayerPrefs.GetInt("myRank_Tur").ToString();
            }
            else
            {
                Tur_mgr_in_group_mgr.txt_rotbeKarbar.text = "";
            }
        }
        StartCoroutine(getCurrTime_from_server3());
        print("getCurrTime_from_server3");
    }

    /// <summary>
    /// Same level thresholds: 2 for the tournament, 18 for the group battle.
    /// </summary>
    IEnumerator getCurrTime_from_server3()
    {
        string help = "";
        int Randomm = UnityEngine.Random.Range(1000, 30000);
        WWW hs_get = new WWW(MyDomain + getCurrTime + "id=" + Randomm);
        yield return hs_get;
        print("get_url:   " + hs_get);
        if (hs_get.error != null)
        {
            Debug.Log("There was an error getting the high score: " + hs_get.error);
            
        }
        else
        {
            help = hs_get.text;
            print("help:   " + help);
            timeServer2 = help.ToString();

            if (total_script_in_group_mgr.level >= 2)
            {
                Tur_mgr_in_group_mgr.show_panel_turnament_fardi_optionGen();
                timer_turnoment_star_in_group_mgr.staart_call();
            }
            if (total_script_in_group_mgr.level >= 18)
            {
                startdisplayMyGrpBattle();
            }
        }

    }



    /// <summary>
    /// Below level 2 only the explanation panel opens and no request is made. From level 2 the rank
    /// text is set, the tournament icon panel is shown, and server time is refreshed before the
    /// tournament panel opens.
    /// </summary>
    public void start_getCurrTime_onClick_tur()
    {
        if (total_script_in_group_mgr.level >= 2)
        {
            if (PlayerPrefs.GetInt("myRank_Tur") > 0 && PlayerPrefs.GetInt("myRank_Tur") < total_script_in_group_mgr.jameieTur_enferadi)
            {
                Tur_mgr_in_group_mgr.txt_rotbeKarbar.text = PlayerPrefs.GetInt("myRank_Tur").ToString();
            }
            else
            {
                Tur_mgr_in_group_mgr.txt_rotbeKarbar.text = "";
            }
            Tur_mgr_in_group_mgr.Panel_iconturnoment_fardi.SetActive(true);

            StartCoroutine(getCurrTime_from_server4());
            print("getCurrTime_from_server3");
        }
        else
        {
            Panel_tozih_Active_Tur_setare.SetActive(true);
        }

    }

    /// <summary>
    /// The only variant that opens the connection panel on failure; success shows the tournament
    /// panel and restarts its timer.
    /// </summary>
    IEnumerator getCurrTime_from_server4()
    {
        string help = "";
        int Randomm = UnityEngine.Random.Range(1000, 30000);
        WWW hs_get = new WWW(MyDomain + getCurrTime + "id=" + Randomm);
        yield return hs_get;
        print("get_url:   " + hs_get);
        if (hs_get.error != null)
        {
            Debug.Log("There was an error getting the high score: " + hs_get.error);
            total_script_in_group_mgr.panel_check_net.SetActive(true);

        }
        else
        {
            help = hs_get.text;
            print("help:   " + help);
            timeServer2 = help.ToString();
            Tur_mgr_in_group_mgr.show_panel_turnament_fardi();
            timer_turnoment_star_in_group_mgr.staart_call();
        }

    }



    /// <summary>
    /// Posts the player's profile stats; Post_updateUser starts it after a successful update.
    /// </summary>
    public void startPost_Profile()
    {
        StartCoroutine(Post_Profile());
    }

    /// <summary>
    /// rankGrpUser, rankUserInGrp, recordWinOnline and rankLeaderKoli are sent as fixed numbers.
    /// The other values come from OptionGen and PlayerPrefs profile keys.
    /// int.Parse(OptionGen.myTeam) is outside the try block and throws on a non-numeric team.
    /// </summary>
    IEnumerator Post_Profile()
    {

        print("Post_Profile");
        code_user = PlayerPrefs.GetString("code_user");
        int rankGrpUser = 1;
        int rankUserInGrp = 2;
        int teamUser = int.Parse(OptionGen.myTeam);
        int bazikonhaUser = 0;
        // bazikonhaUser is a bit mask with one bit per player slot. A slot whose value modulo 1000
        // is positive adds 1, 2, 4, 8, 16 or 32. bazikon1 = 1003 and bazikonGirl1 = 2 give 1 + 8 =
        // 9, while bazikon2 = 2000 adds nothing. An exception is caught and logged, and the sum so
        // far is sent.
        try
        {
            if (OptionGen_in_group_mgr.bazikon1 % 1000 > 0)
            {
                bazikonhaUser += 1;
            }
            if (OptionGen_in_group_mgr.bazikon2 % 1000 > 0)
            {
                bazikonhaUser += 2;
            }
            if (OptionGen_in_group_mgr.bazikon3 % 1000 > 0)
            {
                bazikonhaUser += 4;
            }
            if (OptionGen_in_group_mgr.bazikonGirl1 % 1000 > 0)
            {
                bazikonhaUser += 8;
            }
            if (OptionGen_in_group_mgr.bazikonGirl2 % 1000 > 0)
            {
                bazikonhaUser += 16;
            }
            if (OptionGen_in_group_mgr.bazikonOstoreh1 % 1000 > 0)
            {
                bazikonhaUser += 32;
            }
        }
        catch (Exception)
        {
            Debug.Log("Horrible things happened!");
        }
        int sumOf_TedadeBaziOnline = OptionGen.itemOfOption_temp.Get<int>("sumOf_TedadeBazi");
        int sumOf_WinOnline = OptionGen.itemOfOption_temp.Get<int>("sumOf_Win");
        int sumOf_LostOnline = OptionGen.itemOfOption_temp.Get<int>("sumOf_Lost");
        int recordWinOnline = 6;

        int winPercentMarhaleii = PlayerPrefs.GetInt("winPercentMarhaleii_profile");
        int bordMarhaleii = PlayerPrefs.GetInt("akharinMarhale");
        int bakhtMarhaleii = PlayerPrefs.GetInt("bakhtMarhaleii_profile");
        int recordBordMarhaleii = PlayerPrefs.GetInt("recordBordMarhaleii_profile");
        int tedadGoalZadeMarhaleii = PlayerPrefs.GetInt("tedadGoalZadeMarhaleii_profile");
        int nerkhShootBeGoalMarhaleii = PlayerPrefs.GetInt("nerkhShootBeGoalMarhaleii_profile");
        int StarDaryaftShodeTotal = PlayerPrefs.GetInt("StarDaryaftShodeTotal_profile");
        int shekarAlmasTotal = PlayerPrefs.GetInt("shekarAlmasTotal_profile");
        int shekarStarDarZaminTotal = PlayerPrefs.GetInt("shekarStarDarZaminTotal_profile");
        int dribleTotal = PlayerPrefs.GetInt("dribleTotal_profile");
        int tedadmarhaleCUP = PlayerPrefs.GetInt("akharinMarhaleCUP");
        int rankLeaderKoli = 18;
        int this_vn = 19;
        string timeSubmit = "20";
        this_vn = OptionGen_in_group_mgr.this_vn;
        DateTime objDate = DateTime.Now;
        PersianCalendar pc = new PersianCalendar();
        CultureInfo persianCulture = new CultureInfo("fa-Ir");
        // timeSubmit uses the same year + two-digit month + two-digit day Persian format as the
        // tournament result, and the hash is over code_user and timeSubmit.
        int mah = pc.GetMonth(objDate);
        string help2;
        if (mah < 10)
        {
            help2 = "0" + mah.ToString();
        }
        else
        {
            help2 = mah.ToString();
        }

        int roz = pc.GetDayOfMonth(objDate);
        string help3;
        if (roz < 10)
        {
            help3 = "0" + roz.ToString();
        }
        else
        {
            help3 = roz.ToString();
        }
        timeSubmit = pc.GetYear(objDate) +help2 + help3;
        print("timeSubmit_profile:   " + timeSubmit);
        string hash;
        hash = HSController_in_group_mgr.Md5Sum(code_user + timeSubmit + secretKey_group);
        string post_url = addProfile + "code_user=" + code_user + "&rankGrpUser=" + rankGrpUser + "&rankUserInGrp=" + rankUserInGrp + "&teamUser=" + teamUser + "&bazikonhaUser=" + bazikonhaUser + "&sumOf_TedadeBaziOnline=" + sumOf_TedadeBaziOnline + "&sumOf_WinOnline=" + sumOf_WinOnline + "&sumOf_LostOnline=" + sumOf_LostOnline + "&recordWinOnline=" + recordWinOnline + "&winPercentMarhaleii=" + winPercentMarhaleii + "&bordMarhaleii=" + bordMarhaleii + "&bakhtMarhaleii=" + bakhtMarhaleii + "&recordBordMarhaleii=" + recordBordMarhaleii + "&tedadGoalZadeMarhaleii=" + tedadGoalZadeMarhaleii + "&nerkhShootBeGoalMarhaleii=" + nerkhShootBeGoalMarhaleii + "&StarDaryaftShodeTotal=" + StarDaryaftShodeTotal + "&shekarAlmasTotal=" + shekarAlmasTotal + "&shekarStarDarZaminTotal=" + shekarStarDarZaminTotal + "&dribleTotal=" + dribleTotal + "&tedadmarhaleCUP=" + tedadmarhaleCUP + "&rankLeaderKoli=" + rankLeaderKoli + "&this_vn=" + this_vn + "&timeSubmit=" + timeSubmit + "&hash=" + hash;
        print("post_url:   " + post_url);

        // Post the URL to the site and create a download object to get the result.
        WWW hs_post = new WWW(MyDomain + post_url);
        yield return hs_post; // Wait until the download is done

        if (hs_post.error != null)
        {
            print("There was an error posting the group: " + hs_post.error);
			total_script_in_group_mgr.panel_check_net.SetActive(true);
        }
    }

    /// <summary>
    /// Loads the profile of the member selected in the my-team list.
    /// </summary>
    public void my_displayProfile_in_myTeam()
    {
        code_user_for_Profile = myuserList_in_group_mgr.userClass_temp.code_user_cls;
        start_displayProfile();
        
    }
    /// <summary>
    /// Loads the profile of the user selected in the leaderboard list.
    /// </summary>
    public void my_displayProfile_in_LeaderBoard()
    {
        code_user_for_Profile = userleaderList_in_group_mgr.userClass_temp.code_user_cls;
        start_displayProfile();
    }
    /// <summary>
    /// Loads the player's own profile.
    /// </summary>
    public void my_displayProfile()
    {
        code_user_for_Profile = PlayerPrefs.GetString("code_user");

        start_displayProfile();
    }
    /// <summary>
    /// User whose profile get_displayProfile requests; one of the three my_displayProfile variants
    /// sets it first.
    /// </summary>
    public string code_user_for_Profile;
    /// <summary>
    /// Starts the profile request for code_user_for_Profile.
    /// </summary>
    public void start_displayProfile()
    {
        StartCoroutine(get_displayProfile());
    }

    /// <summary>
    /// On success the profile view is cleared before the records are applied.
    /// </summary>
    IEnumerator get_displayProfile()
    {
        string help = "";
        print(code_user_for_Profile);
        int Randomm = UnityEngine.Random.Range(1000, 30000);
        WWW hs_get = new WWW(MyDomain + displayProfile + "code_user=" + code_user_for_Profile + "&id=" + Randomm);
        print(hs_get);
        yield return hs_get;

        if (hs_get.error != null)
        {
            Debug.Log("There was an error search chat of group: " + hs_get.error);
            total_script_in_group_mgr.panel_check_net.SetActive(true);
        }
        else
        {
            
            // Seven image slots of each of the three team image arrays are turned off, and every
            // stat text is emptied, so nothing from a previously viewed profile remains. Each
            // array must have at least 7 entries. Then each '~' record goes to
            // profile_mgr.insatiate_profile with its index.
            for (int i = 0; i < 7; i++)
            {
                profile_mgr_in_group_mgr.Esteghal_img[i].SetActive(false); profile_mgr_in_group_mgr.Perspolis_img[i].SetActive(false); profile_mgr_in_group_mgr.Tractor_img[i].SetActive(false);
            }
            profile_mgr_in_group_mgr.txt_rankGrpUser.text = "";
            profile_mgr_in_group_mgr.txt_rankUserInGrp.text = "";
            profile_mgr_in_group_mgr.txt_sumOf_TedadeBaziOnline.text = "";
            profile_mgr_in_group_mgr.txt_sumOf_WinOnline.text = "";
            profile_mgr_in_group_mgr.txt_sumOf_LostOnline.text = "";
            profile_mgr_in_group_mgr.txt_recordWinOnline.text = "";
            profile_mgr_in_group_mgr.txt_winPercentMarhaleii.text = "";
            profile_mgr_in_group_mgr.txt_bordMarhaleii.text = "";
            profile_mgr_in_group_mgr.txt_bakhtMarhaleii.text = "";
            profile_mgr_in_group_mgr.txt_recordBordMarhaleii.text = "";
            profile_mgr_in_group_mgr.txt_tedadGoalZadeMarhaleii.text = "";
            profile_mgr_in_group_mgr.txt_nerkhShootBeGoalMarhaleii.text = "";
            profile_mgr_in_group_mgr.txt_StarDaryaftShodeTotal.text = "";
            profile_mgr_in_group_mgr.txt_shekarAlmasTotal.text = "";
            profile_mgr_in_group_mgr.txt_shekarStarDarZaminTotal.text = "";
            profile_mgr_in_group_mgr.txt_dribleTotal.text = "";
            profile_mgr_in_group_mgr.txt_tedadmarhaleCUP.text = "";
            profile_mgr_in_group_mgr.txt_rankLeaderKoli.text = "";
            panel_profileKarbar.SetActive(true);
            help = hs_get.text;

            string[] substrings1 = help.Split('~');
            for (int i = 0; i < substrings1.Length - 1; i++)
            {
                print("*********************************************");
                print(substrings1[i]);
                profile_mgr_in_group_mgr.insatiate_profile(substrings1[i], i);
            }
        }
    }






    //----------------myGrpBattle-------------

    public void startdisplayMyGrpBattle()
    {
        // Loads the group battle for the player's group.
        StartCoroutine(displayMyGrpBattle());
    }

    /// <summary>
    /// Waits 0.2 s, then fetches the battle for the PlayerPrefs group and passes each '~' record to
    /// myGrpBattle.set_myGrpBattle. The other battle requests read myGrpBattle.id_Battle and
    /// code_GRP2.
    /// </summary>
    IEnumerator displayMyGrpBattle()
    {
        yield return new WaitForSeconds(0.2f);
        code_GRP = PlayerPrefs.GetString("code_GRP");
        int Randomm = UnityEngine.Random.Range(1000, 30000);
        WWW hs_get = new WWW(MyDomain + myGrpBattle + "code_GRP=" + code_GRP + "&id=" + Randomm);
        print("post_url:   " + hs_get);
        yield return hs_get;

        if (hs_get.error != null)
        {
            Debug.Log("There was an error getting the my group: " + hs_get.error);
            total_script_in_group_mgr.panel_check_net.SetActive(true);
        }
        else
        {
            string help = hs_get.text;
            string[] substrings = help.Split('~');
            for (int i = 0; i < substrings.Length - 1; i++)
            {
                print("*********************************************");
                myGrpBattle_in_group_mgr.set_myGrpBattle(substrings[i]);
                print(substrings[i]);
            }
        }
    }

    /// <summary>
    /// Posts battle metrics only when at least one of metrix1, metrix2 or metrix3 in PlayerPrefs is
    /// above its *_updateServer copy. Otherwise it just re-enables the battle icon's Animator.
    /// </summary>
    public void startupdateUserInGrpBattle()
    {
        if (PlayerPrefs.GetInt("metrix1")  > PlayerPrefs.GetInt("metrix1_updateServer") || PlayerPrefs.GetInt("metrix2") > PlayerPrefs.GetInt("metrix2_updateServer") || PlayerPrefs.GetInt("metrix3") > PlayerPrefs.GetInt("metrix3_updateServer"))
        {
            StartCoroutine(Post_updateUserInGrpBattle());
        }
        else
        {
            timerToStartBattle_in_group_mgr.icon_GrpBattle_anim.GetComponent<Animator>().enabled = true;
        }
    }

    /// <summary>
    /// Sends the three metric totals, not their differences, for myGrpBattle.id_Battle. The hash is
    /// over code_user and id_Battle.
    /// </summary>
    IEnumerator Post_updateUserInGrpBattle()
    {

        long id_Battle = myGrpBattle_in_group_mgr.id_Battle;
        code_user = PlayerPrefs.GetString("code_user");
        int metrix1 = PlayerPrefs.GetInt("metrix1");
        int metrix2 = PlayerPrefs.GetInt("metrix2");
        int metrix3 = PlayerPrefs.GetInt("metrix3");
        string hash;
        hash = HSController_in_group_mgr.Md5Sum(code_user + id_Battle + secretKey_group);
        string post_url = updateUserInGrpBattle + "id_Battle=" + id_Battle + "&code_user=" + code_user + "&metrix1=" + metrix1 + "&metrix2=" + metrix2 + "&metrix3=" + metrix3 + "&hash=" + hash;
        print("post_url:   " + post_url);
        // Post the URL to the site and create a download object to get the result.
        WWW hs_post = new WWW(MyDomain + post_url);
        yield return hs_post; // Wait until the download is done

        if (hs_post.error != null)
        {
            print("There was an error Post_updateUserInGrpBattle: " + hs_post.error);
            total_script_in_group_mgr.panel_check_net.SetActive(true);
        }
        else
        {
            // Only the first metric that grew, checked in the order 1, 2, 3, gets its icon and
            // gain text. metrix2 at 7 with 4 last sent shows '3'.
            if (PlayerPrefs.GetInt("metrix1") > PlayerPrefs.GetInt("metrix1_updateServer"))
            {
                kasbeSetare_icon_Battle.SetActive(true);
                txt_tedadDaryaft_icon_Battle.text = (PlayerPrefs.GetInt("metrix1") - PlayerPrefs.GetInt("metrix1_updateServer")).ToString();
            }
            else if (PlayerPrefs.GetInt("metrix2") > PlayerPrefs.GetInt("metrix2_updateServer"))
            {
                onlineGame_icon_Battle.SetActive(true);
                txt_tedadDaryaft_icon_Battle.text = (PlayerPrefs.GetInt("metrix2") - PlayerPrefs.GetInt("metrix2_updateServer")).ToString();
            }
            else if (PlayerPrefs.GetInt("metrix3") > PlayerPrefs.GetInt("metrix3_updateServer"))
            {
                uziChalesh_icon_Battle.SetActive(true);
                txt_tedadDaryaft_icon_Battle.text = (PlayerPrefs.GetInt("metrix3") - PlayerPrefs.GetInt("metrix3_updateServer")).ToString();
            }
            // After 1.7 s the icon Animator is enabled and all three *_updateServer copies are set
            // to the current totals; the overlay hides after 1 s more. A failure leaves the copies
            // unchanged, so the next call sends again.
            anim_addMetric_off.SetActive(true);
            yield return new WaitForSeconds(1.7f);
            timerToStartBattle_in_group_mgr.icon_GrpBattle_anim.GetComponent<Animator>().enabled = true;
            PlayerPrefs.SetInt("metrix1_updateServer", PlayerPrefs.GetInt("metrix1"));
            PlayerPrefs.SetInt("metrix2_updateServer", PlayerPrefs.GetInt("metrix2"));
            PlayerPrefs.SetInt("metrix3_updateServer", PlayerPrefs.GetInt("metrix3"));
            yield return new WaitForSeconds(1f);
            anim_addMetric_off.SetActive(false);
        }
    }



    /// <summary>
    /// Entry point for the battle results, tried in order: no network opens the connection panel;
    /// no group ('....') opens the join-a-group panel; a small group is handled next; active_Battle
    /// 0 opens the not-started panel; otherwise the results panel opens and loads.
    /// </summary>
    public void start_displayResultMyGrpBattle()
    {
        
        // Checks reachability before any request is made.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            OptionGen_in_group_mgr.panel_check_net.SetActive(true);
        }
        else
        {
            if (PlayerPrefs.GetString("code_GRP") == "....")
            {
                Panel_join_Group_for_Battle.SetActive(true);
            }
            else if (PlayerPrefs.GetInt("number_of_member") < 10)
            {
                // number_of_member 0 is taken to mean the group is not loaded yet. The group is
                // fetched and niaz_be_read_member is set instead of showing a message. 1 to 9
                // members open the 10-members panel.
                if (PlayerPrefs.GetInt("number_of_member") == 0)
                {
                    startdisplayMyGroup();
                    niaz_be_read_member = true;
                }
                else
                {
                    Panel_10_member_need_for_Battle.SetActive(true);
                }
            }
            else
            {
                if (active_Battle == 0)
                {
                    panel_Battle_not_started.SetActive(true);
                }
                else
                {
                    panel_GrpBattle.SetActive(true);
                    StartCoroutine(Get_displayResultMyGrpBattle());
                    print("Get_displayResultMyGrpBattle");
                }
            }
        }
    }

    /// <summary>
    /// Fetches the two groups' metric totals for myGrpBattle.id_Battle.
    /// </summary>
    IEnumerator Get_displayResultMyGrpBattle()
    {

        long id_Battle = myGrpBattle_in_group_mgr.id_Battle;

        int Randomm = UnityEngine.Random.Range(1000, 30000);
        WWW hs_get = new WWW(MyDomain + displayResultMyGrpBattle + "id_Battle=" + id_Battle + "&id=" + Randomm);

        print("hs_get:   " + hs_get);
        yield return hs_get;

        if (hs_get.error != null)
        {
            Debug.Log("There was an error getting the high score: " + hs_get.error);
            total_script_in_group_mgr.panel_check_net.SetActive(true);
        }
        else
        {
            // The six score texts are set to '0' first so a metric missing from the reply shows
            // zero. Each '~' record goes to set_resultGrpBattle, and the colors are applied 1 s
            // later.
            resultGrpBattle_in_group_mgr.txt_My_metrix1.text = "0";
            resultGrpBattle_in_group_mgr.txt_My_metrix2.text = "0";
            resultGrpBattle_in_group_mgr.txt_My_metrix3.text = "0";

            resultGrpBattle_in_group_mgr.txt_harif_metrix1.text = "0";
            resultGrpBattle_in_group_mgr.txt_harif_metrix2.text = "0";
            resultGrpBattle_in_group_mgr.txt_harif_metrix3.text = "0";
            string help = hs_get.text;
            string[] substrings = help.Split('~');
            for (int i = 0; i < substrings.Length - 1; i++)
            {
                print("*********************************************");
                print(substrings[i]);
                resultGrpBattle_in_group_mgr.set_resultGrpBattle(substrings[i]);
            }

            yield return new WaitForSeconds(1f);

            resultGrpBattle_in_group_mgr.set_resultGrpBattle_color();
        }
    }


    /// <summary>
    /// meyar decides which of the three score columns and titles are visible. Any value other than
    /// 'metrix1', 'metrix2' or 'metrix3' leaves them unchanged but is still sent. The click sound
    /// plays only when ejaze_soundPlay is true; it is cleared here, so the call to
    /// startdisplayUsersOfGrpBattle(1) does not play it again.
    /// </summary>
    public void Show_UsersOfGrpBattle(string meyar)
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            OptionGen_in_group_mgr.panel_check_net.SetActive(true);
        }
        else
        {
            metrix = meyar;
            if (metrix == "metrix1")
            {
                Text_setareScore.SetActive(true);
                Text_onlineScore.SetActive(false);
                Text_uziScore.SetActive(false);
                title_setareScore.SetActive(true);
                title_onlineScore.SetActive(false);
                title_uziScore.SetActive(false);
            }
            else if (metrix == "metrix2")
            {
                Text_setareScore.SetActive(false);
                Text_onlineScore.SetActive(true);
                Text_uziScore.SetActive(false);
                title_setareScore.SetActive(false);
                title_onlineScore.SetActive(true);
                title_uziScore.SetActive(false);
            }
            else if (metrix == "metrix3")
            {
                Text_setareScore.SetActive(false);
                Text_onlineScore.SetActive(false);
                Text_uziScore.SetActive(true);
                title_setareScore.SetActive(false);
                title_onlineScore.SetActive(false);
                title_uziScore.SetActive(true);
            }
            leaderBord_GrpBattle.SetActive(true);
            // Runs only when no network problem was found.
            if (btn_Hand_in_group_mgr.ejaze_soundPlay == true)
            {
                btn_Hand_in_group_mgr.clip_number = 2;
                btn_Hand_in_group_mgr.ejaze_soundPlay = false;
                btn_Hand_in_group_mgr.StartCoroutine("sound_play");
            }
            startdisplayUsersOfGrpBattle(1);

        }
    }

    /// <summary>
    /// Clears the battle rows and picks the side. 1 lists the player's own group and highlights
    /// btn_myGrp with btn_halat[1]; any other value lists code_GRP2 and highlights btn_harif.
    /// </summary>
    public void startdisplayUsersOfGrpBattle(int MyGrp_or_HarifGrp)
    {
        clear_userLeaderBattle();
        MyGrp_or_HarifGrp_temp = MyGrp_or_HarifGrp;
        if (btn_Hand_in_group_mgr.ejaze_soundPlay == true)
        {
            btn_Hand_in_group_mgr.clip_number = 2;
            btn_Hand_in_group_mgr.ejaze_soundPlay = false;
            btn_Hand_in_group_mgr.StartCoroutine("sound_play");
        }

        // The sound rule is the same as in Show_UsersOfGrpBattle: it plays once per
        // ejaze_soundPlay true.
        if (MyGrp_or_HarifGrp == 1)
        {
            code_GRP_for_display = PlayerPrefs.GetString("code_GRP");
            btn_myGrp.GetComponent<Image>().sprite = btn_Hand_in_group_mgr.btn_halat[1];
            btn_harif.GetComponent<Image>().sprite = btn_Hand_in_group_mgr.btn_halat[0];
        }
        else
        {
           code_GRP_for_display = myGrpBattle_in_group_mgr.code_GRP2;
            btn_myGrp.GetComponent<Image>().sprite = btn_Hand_in_group_mgr.btn_halat[0];
            btn_harif.GetComponent<Image>().sprite = btn_Hand_in_group_mgr.btn_halat[1];
        }
        StartCoroutine(get_displayUsersOfGrpBattle());
    }

    /// <summary>
    /// Sends id_Battle, the chosen group and metric, waits 1 s after the reply, and passes each '~'
    /// record to userLeaderBattleList.set_radifha_usersLeaderBattle.
    /// </summary>
    IEnumerator get_displayUsersOfGrpBattle()
    {
        string help = "";
        long id_Battle = myGrpBattle_in_group_mgr.id_Battle;
        int Randomm = UnityEngine.Random.Range(1000, 30000);
        WWW hs_get = new WWW(MyDomain + displayUsersOfGrpBattle + "id_Battle=" + id_Battle + "&code_GRP=" + code_GRP_for_display + "&metrix=" + metrix + "&id=" + Randomm);
        print("post_url:   " + hs_get);
        yield return hs_get;

        if (hs_get.error != null)
        {
            Debug.Log("There was an error getting the search name group: " + hs_get.error);
            total_script_in_group_mgr.panel_check_net.SetActive(true);
        }
        else
        {

            help = hs_get.text;

            string[] substrings1 = help.Split('~');
            yield return new WaitForSeconds(1f);
            for (int i = 0; i < substrings1.Length - 1; i++)
            {
                print("*********************************************");
                print(substrings1[i]);
                userLeaderBattleList_in_group_mgr.set_radifha_usersLeaderBattle(substrings1[i], i);
            }
        }
    }


    //----------------myYTZcup-------------

    public void startdisplaymyYTZcup()
    {
        // Loads the player's YTZ cup entry.
        StartCoroutine(displaymyYTZcup());
    }

    /// <summary>
    /// Waits 0.2 s, then fetches the cup for code_user and passes each '~' record to
    /// myYTZcup.set_myYTZcup. The update and member requests read myYTZcup.id_YTZ.
    /// </summary>
    IEnumerator displaymyYTZcup()
    {
        yield return new WaitForSeconds(0.2f);
        code_user = PlayerPrefs.GetString("code_user");
        int Randomm = UnityEngine.Random.Range(1000, 30000);
        WWW hs_get = new WWW(MyDomain + myYTZcup + "code_user=" + code_user + "&id=" + Randomm);
        print("post_url:   " + hs_get);
        yield return hs_get;

        if (hs_get.error != null)
        {
            Debug.Log("There was an error getting the my group: " + hs_get.error);
            total_script_in_group_mgr.panel_check_net.SetActive(true);
        }
        else
        {
            string help = hs_get.text;
            string[] substrings = help.Split('~');
            for (int i = 0; i < substrings.Length - 1; i++)
            {
                print("*********************************************");
                myYTZcup_in_group_mgr.set_myYTZcup(substrings[i]);
                print(substrings[i]);
            }
        }
    }

    /// <summary>
    /// Same rule as the battle metrics, using the *_YTZ keys and their *_YTZ_updateServer copies.
    /// </summary>
    public void startupdateUserInYTZcup()
    {
        if (PlayerPrefs.GetInt("metrix1_YTZ") > PlayerPrefs.GetInt("metrix1_YTZ_updateServer") || PlayerPrefs.GetInt("metrix2_YTZ") > PlayerPrefs.GetInt("metrix2_YTZ_updateServer") || PlayerPrefs.GetInt("metrix3_YTZ") > PlayerPrefs.GetInt("metrix3_YTZ_updateServer"))
        {
            StartCoroutine(Post_updateUserInYTZcup());
        }
        else
        {
            timerToStartYTZcup_in_group_mgr.icon_YTZcup_anim.GetComponent<Animator>().enabled = true;
        }
    }

    /// <summary>
    /// Sends the three YTZ metric totals for myYTZcup.id_YTZ, with a hash over code_user and
    /// id_YTZ.
    /// </summary>
    IEnumerator Post_updateUserInYTZcup()
    {

        long id_YTZ = myYTZcup_in_group_mgr.id_YTZ;
        code_user = PlayerPrefs.GetString("code_user");
        int metrix1 = PlayerPrefs.GetInt("metrix1_YTZ");
        int metrix2 = PlayerPrefs.GetInt("metrix2_YTZ");
        int metrix3 = PlayerPrefs.GetInt("metrix3_YTZ");
        string hash;
        hash = HSController_in_group_mgr.Md5Sum(code_user + id_YTZ + secretKey_group);
        string post_url = updateUserInYTZcup + "id_YTZ=" + id_YTZ + "&code_user=" + code_user + "&metrix1_YTZ=" + metrix1 + "&metrix2_YTZ=" + metrix2 + "&metrix3_YTZ=" + metrix3 + "&hash=" + hash;
        print("post_url:   " + post_url);
        // Post the URL to the site and create a download object to get the result.
        WWW hs_post = new WWW(MyDomain + post_url);
        yield return hs_post; // Wait until the download is done

        if (hs_post.error != null)
        {
            print("There was an error Post_updateUserInYTZcup: " + hs_post.error);
            total_script_in_group_mgr.panel_check_net.SetActive(true);
        }
        else
        {
            // Shows the gain of the first grown YTZ metric, enables the cup icon Animator after
            // 1.7 s, and then stores the sent totals as the new *_YTZ_updateServer copies.
            if (PlayerPrefs.GetInt("metrix1_YTZ") > PlayerPrefs.GetInt("metrix1_YTZ_updateServer"))
            {
                kasbeSetare_icon_YTZ.SetActive(true);
                txt_tedadDaryaft_icon_YTZ.text = (PlayerPrefs.GetInt("metrix1_YTZ") - PlayerPrefs.GetInt("metrix1_YTZ_updateServer")).ToString();
            }
            else if (PlayerPrefs.GetInt("metrix2_YTZ") > PlayerPrefs.GetInt("metrix2_YTZ_updateServer"))
            {
                onlineGame_icon_YTZ.SetActive(true);
                txt_tedadDaryaft_icon_YTZ.text = (PlayerPrefs.GetInt("metrix2_YTZ") - PlayerPrefs.GetInt("metrix2_YTZ_updateServer")).ToString();
            }
            else if (PlayerPrefs.GetInt("metrix3_YTZ") > PlayerPrefs.GetInt("metrix3_YTZ_updateServer"))
            {
                uziChalesh_icon_YTZ.SetActive(true);
                txt_tedadDaryaft_icon_YTZ.text = (PlayerPrefs.GetInt("metrix3_YTZ") - PlayerPrefs.GetInt("metrix3_YTZ_updateServer")).ToString();
            }
            anim_addMetric_YTZ_off.SetActive(true);
            yield return new WaitForSeconds(1.7f);
            timerToStartYTZcup_in_group_mgr.icon_YTZcup_anim.GetComponent<Animator>().enabled = true;
            PlayerPrefs.SetInt("metrix1_YTZ_updateServer", PlayerPrefs.GetInt("metrix1_YTZ"));
            PlayerPrefs.SetInt("metrix2_YTZ_updateServer", PlayerPrefs.GetInt("metrix2_YTZ"));
            PlayerPrefs.SetInt("metrix3_YTZ_updateServer", PlayerPrefs.GetInt("metrix3_YTZ"));
            yield return new WaitForSeconds(1f);
            anim_addMetric_YTZ_off.SetActive(false);
        }
    }


    /// <summary>
    /// Plays the click sound under the same ejaze_soundPlay rule, then requests the cup's users.
    /// </summary>
    public void startdisplayUsersOfYTZcup()
    {
        if (btn_Hand_in_group_mgr.ejaze_soundPlay == true)
        {
            btn_Hand_in_group_mgr.clip_number = 2;
            btn_Hand_in_group_mgr.ejaze_soundPlay = false;
            btn_Hand_in_group_mgr.StartCoroutine("sound_play");
        }
        StartCoroutine(get_displayUsersOfYTZcup());
    }

    /// <summary>
    /// Requests the users of myYTZcup.id_YTZ and walks the '~' records after a 1 s wait.
    /// </summary>
    IEnumerator get_displayUsersOfYTZcup()
    {
        string help = "";
        long id_YTZ = myYTZcup_in_group_mgr.id_YTZ;
        int Randomm = UnityEngine.Random.Range(1000, 30000);
        WWW hs_get = new WWW(MyDomain + displayUsersOfYTZcup + "id_YTZ=" + id_YTZ + "&id=" + Randomm);
        print("post_url:   " + hs_get);
        yield return hs_get;

        if (hs_get.error != null)
        {
            Debug.Log("There was an error getting the search name group: " + hs_get.error);
            total_script_in_group_mgr.panel_check_net.SetActive(true);
        }
        else
        {

            help = hs_get.text;

            string[] substrings1 = help.Split('~');
            yield return new WaitForSeconds(1f);
            for (int i = 0; i < substrings1.Length - 1; i++)
            {
                print("*********************************************");
                print(substrings1[i]);
            }
        }
    }

    /// <summary>
    /// Fills the TV with four separate feed requests plus the declaration. insatiate_TV_Total_item
    /// gets the same feeds with one combined request.
    /// </summary>
    public void insatiate_TV_Total_item0()
    {
        start_displayTopGrpBattle();
        start_displayHonorLater();
        start_displayKharidBazikonLater();
        start_displayKharidPackLater();
        start_displayDeclaration();
    }
    /// <summary>
    /// Combined TV load followed by the declaration.
    /// </summary>
    public void insatiate_TV_Total_item()
    {
       
        start_displayTV_Total();
        start_displayDeclaration();
    }

    /// <summary>
    /// Starts the combined TV request.
    /// </summary>
    public void start_displayTV_Total()
    {
        StartCoroutine(get_displayTV_Total());
    }

    /// <summary>
    /// Any reply sets tv_mgr.Read_TV_done; a failure only logs.
    /// </summary>
    IEnumerator get_displayTV_Total()
    {
        string help = "";

        int Randomm = UnityEngine.Random.Range(1000, 30000);
        WWW hs_get = new WWW(MyDomain + displayTV_Total + "&id=" + Randomm);
        print(hs_get);
        yield return hs_get;

        if (hs_get.error != null)
        {
            Debug.Log("There was an error search chat of group: " + hs_get.error);
        }
        else
        {
            tv_mgr_in_group_mgr.Read_TV_done = true;
            help = hs_get.text;
            // The combined reply has four '|' sections. In order they go to insatiate_TopGrp,
            // insatiate_HonorLater, insatiate_KharidBazikonLater and insatiate_PackLater. Each
            // section is '~'-separated, and its record count (Length - 1) goes to the matching
            // tedadShow_* counter. substrings[1] to [3] are read unconditionally, so the reply
            // needs at least three '|'.
            string[] substrings = help.Split('|');
            string[] substrings1 = substrings[0].Split('~');

            total_script_in_group_mgr.tedadShow_batle_grup = substrings1.Length - 1;
            for (int i = 0; i < substrings1.Length - 1; i++)
            {
                print("*********************************************");
                print(substrings1[i]);
                tv_mgr_in_group_mgr.insatiate_TopGrp(substrings1[i], i);
            }
            string[] substrings2 = substrings[1].Split('~');
            total_script_in_group_mgr.tedadShow_chalesh_and_cup = substrings2.Length - 1;
            for (int i = 0; i < substrings2.Length - 1; i++)
            {
                print("*********************************************");
                print(substrings2[i]);
                tv_mgr_in_group_mgr.insatiate_HonorLater(substrings2[i], i);
            }
            string[] substrings3 = substrings[2].Split('~');
            total_script_in_group_mgr.tedadShow_kharid_bazikon = substrings3.Length - 1;
            for (int i = 0; i < substrings3.Length - 1; i++)
            {
                print("*********************************************");
                print(substrings3[i]);
                tv_mgr_in_group_mgr.insatiate_KharidBazikonLater(substrings3[i], i);
            }
            string[] substrings4 = substrings[3].Split('~');
            total_script_in_group_mgr.tedadShow_top_kharid = substrings4.Length - 1;
            for (int i = 0; i < substrings4.Length - 1; i++)
            {
                print("*********************************************");
                print(substrings4[i]);
                tv_mgr_in_group_mgr.insatiate_PackLater(substrings4[i], i);
            }
            yield return new WaitForSeconds(0.5f);
            // last_Seen_TV holds a number as a string. The TV icon animates when it is smaller
            // than tv_mgr.newest_event_time_TV. With no key the value '0' is stored and the icon
            // is left as it is this time.
            if (PlayerPrefs.HasKey("last_Seen_TV"))
            {
                if (long.Parse(PlayerPrefs.GetString("last_Seen_TV")) < tv_mgr_in_group_mgr.newest_event_time_TV)
                {
                    tv_mgr_in_group_mgr.Icon_TV_anim.SetActive(true);
                }
                else
                {
                    tv_mgr_in_group_mgr.Icon_TV_anim.SetActive(false);
                }
            }
            else
            {
                PlayerPrefs.SetString("last_Seen_TV", "0");
            }
        }
    }



    /// <summary>
    /// Separate feed for section 0 of the combined TV reply.
    /// </summary>
    public void start_displayTopGrpBattle()
    {
        StartCoroutine(get_displayTopGrpBattle());
    }

    /// <summary>
    /// Same parsing as section 0 of get_displayTV_Total, but a failure opens the connection panel.
    /// </summary>
    IEnumerator get_displayTopGrpBattle()
    {
        string help = "";

        int Randomm = UnityEngine.Random.Range(1000, 30000);
        WWW hs_get = new WWW(MyDomain + displayTopGrpBattle + "&id=" + Randomm);
        print(hs_get);
        yield return hs_get;

        if (hs_get.error != null)
        {
            Debug.Log("There was an error search chat of group: " + hs_get.error);
            total_script_in_group_mgr.panel_check_net.SetActive(true);
        }
        else
        {
            help = hs_get.text;

            string[] substrings1 = help.Split('~');

            total_script_in_group_mgr.tedadShow_batle_grup = substrings1.Length - 1;
            for (int i = 0; i < substrings1.Length - 1; i++)
            {
                print("*********************************************");
                print(substrings1[i]);
                tv_mgr_in_group_mgr.insatiate_TopGrp(substrings1[i], i);
            }
        }
    }


    /// <summary>
    /// Separate feed for section 1.
    /// </summary>
    public void start_displayHonorLater()
    {
        StartCoroutine(get_displayHonorLater());
    }

    /// <summary>
    /// Sets tedadShow_chalesh_and_cup and fills rows through insatiate_HonorLater.
    /// </summary>
    IEnumerator get_displayHonorLater()
    {
        string help = "";
        int Randomm = UnityEngine.Random.Range(1000, 30000);
        WWW hs_get = new WWW(MyDomain + displayHonorLater + "&id=" + Randomm);
        print(hs_get);
        yield return hs_get;

        if (hs_get.error != null)
        {
            Debug.Log("There was an error search chat of group: " + hs_get.error);
            total_script_in_group_mgr.panel_check_net.SetActive(true);
        }
        else
        {
            help = hs_get.text;

            string[] substrings1 = help.Split('~');
            total_script_in_group_mgr.tedadShow_chalesh_and_cup = substrings1.Length - 1;
            for (int i = 0; i < substrings1.Length - 1; i++)
            {
                print("*********************************************");
                print(substrings1[i]);
                tv_mgr_in_group_mgr.insatiate_HonorLater(substrings1[i], i);
            }
        }
    }

    /// <summary>
    /// Separate feed for section 2.
    /// </summary>
    public void start_displayKharidBazikonLater()
    {
        StartCoroutine(get_displayKharidBazikonLater());
    }

    /// <summary>
    /// Sets tedadShow_kharid_bazikon and fills rows through insatiate_KharidBazikonLater.
    /// </summary>
    IEnumerator get_displayKharidBazikonLater()
    {
        string help = "";
        int Randomm = UnityEngine.Random.Range(1000, 30000);
        WWW hs_get = new WWW(MyDomain + displayKharidBazikonLater + "&id=" + Randomm);
        print(hs_get);
        yield return hs_get;

        if (hs_get.error != null)
        {
            Debug.Log("There was an error search chat of group: " + hs_get.error);
            total_script_in_group_mgr.panel_check_net.SetActive(true);
        }
        else
        {
            help = hs_get.text;

            string[] substrings1 = help.Split('~');
            total_script_in_group_mgr.tedadShow_kharid_bazikon = substrings1.Length - 1;
            for (int i = 0; i < substrings1.Length - 1; i++)
            {
                print("*********************************************");
                print(substrings1[i]);
                tv_mgr_in_group_mgr.insatiate_KharidBazikonLater(substrings1[i], i);
            }
        }
    }

    /// <summary>
    /// Separate feed for section 3.
    /// </summary>
    public void start_displayKharidPackLater()
    {
        StartCoroutine(get_displayKharidPackLater());
    }

    /// <summary>
    /// Sets tedadShow_top_kharid and fills rows through insatiate_PackLater.
    /// </summary>
    IEnumerator get_displayKharidPackLater()
    {
        string help = "";
        int Randomm = UnityEngine.Random.Range(1000, 30000);
        WWW hs_get = new WWW(MyDomain + displayKharidPackLater + "&id=" + Randomm);
        print(hs_get);
        yield return hs_get;

        if (hs_get.error != null)
        {
            Debug.Log("There was an error search chat of group: " + hs_get.error);
            total_script_in_group_mgr.panel_check_net.SetActive(true);
        }
        else
        {
            help = hs_get.text;

            string[] substrings1 = help.Split('~');
            total_script_in_group_mgr.tedadShow_top_kharid = substrings1.Length - 1;
            for (int i = 0; i < substrings1.Length - 1; i++)
            {
                print("*********************************************");
                print(substrings1[i]);
                tv_mgr_in_group_mgr.insatiate_PackLater(substrings1[i], i);
            }
        }
    }








    /// <summary>
    /// Records any kind of purchase with a free-form category and type; both values are stored in
    /// fields before the coroutine starts.
    /// </summary>
    public void start_Post_KharidEverything(string kharidCategory_in, string kharid_type_in)
    {
        kharidCategory = kharidCategory_in;
        kharid_type = kharid_type_in;
        StartCoroutine(Post_CreateKharidEverything());
        print("Post_CreateKharidEverything");
    }

    /// <summary>
    /// Overwritten by every start_Post_KharidEverything call before the coroutine reads it.
    /// </summary>
    private string kharidCategory = "Default";
    /// <summary>
    /// The hash is over kharidCategory and kharid_type. The reply is only logged, and a failure
    /// opens no panel.
    /// </summary>
    IEnumerator Post_CreateKharidEverything()
    {

        code_user = PlayerPrefs.GetString("code_user");
        name_user = PlayerPrefs.GetString("username");

        code_GRP = PlayerPrefs.GetString("code_GRP");
        name_GRP = PlayerPrefs.GetString("name_GRP");

        string hash;
        hash = HSController_in_group_mgr.Md5Sum(kharidCategory + kharid_type + secretKey_group);
        string post_url = addKharidEverything + "code_user=" + code_user + "&name_user=" + WWW.EscapeURL(name_user) + "&code_GRP=" + code_GRP + "&name_GRP=" + WWW.EscapeURL(name_GRP) + "&kharidCategory=" + WWW.EscapeURL(kharidCategory) + "&kharid_type=" + WWW.EscapeURL(kharid_type) + "&hash=" + hash;
        print("post_url:   " + post_url);

        // Post the URL to the site and create a download object to get the result.
        WWW hs_post = new WWW(MyDomain + post_url);
        yield return hs_post; // Wait until the download is done

        if (hs_post.error != null)
        {
            print("There was an error posting the group: " + hs_post.error);
        }
        else
        {
            print("save addKharidEverything bar server---------------------- ");
        }
    }



    // Online

    public void start_Get_displayUsersForOnline()
    {
        // Requests the other player for an online match in the player's group.
        StartCoroutine(Get_displayUsersForOnline());
        print("Get_displayUsersForOnline");
    }


    /// <summary>
    /// Only the first '~' record is used.
    /// </summary>
    IEnumerator Get_displayUsersForOnline()
    {
        string help = "";
        code_GRP = PlayerPrefs.GetString("code_GRP");

        int Randomm = UnityEngine.Random.Range(1000, 30000);
        WWW hs_get = new WWW(MyDomain + displayUsersForOnline + "code_GRP=" + code_GRP + "&id=" + Randomm);

        yield return hs_get;

        if (hs_get.error != null)
        {
            Debug.Log("There was an error getting the high score: " + hs_get.error);
            total_script_in_group_mgr.panel_check_net.SetActive(true);
        }
        else
        {
            help = hs_get.text;
            string[] substrings1 = help.Split('~');
            print(substrings1[0]);

            // Its ';' fields are the other player's code, name, group code and group name, saved
            // as code_user2, name_user2, code_GRP2 and name_GRP2. Both goal counters reset to 0
            // for the new match. Fewer than four fields throws an index error.
            string[] substrings2 = substrings1[0].Split(';');

            PlayerPrefs.SetString("code_user2", substrings2[0].ToString());
            PlayerPrefs.SetString("name_user2", substrings2[1].ToString());
            total_script_in_group_mgr.OtherPlayerName = substrings2[1].ToString();
            PlayerPrefs.SetString("code_GRP2", substrings2[2].ToString());
            PlayerPrefs.SetString("name_GRP2", substrings2[3].ToString());
            PlayerPrefs.SetInt("tedadGoal1", 0);
            PlayerPrefs.SetInt("tedadGoal2", 0);
        }
    }


    /// <summary>
    /// Posts an online match result.
    /// </summary>
    public void start_Post_addOnlineResult()
    {
        StartCoroutine(Post_Create_addOnlineResult());
        print("Post_Create_addOnlineResult");
    }

    /// <summary>
    /// Sends this player as side 1 and the stored other player as side 2 with both goal counts. The
    /// hash is over the two goal counts; a failure only logs.
    /// </summary>
    IEnumerator Post_Create_addOnlineResult()
    {

        code_user = PlayerPrefs.GetString("code_user");
        name_user = PlayerPrefs.GetString("username");

        code_GRP = PlayerPrefs.GetString("code_GRP");
        name_GRP = PlayerPrefs.GetString("name_GRP");


        string code_user1 = code_user;
        string name_user1 = name_user;
        string code_user2 = PlayerPrefs.GetString("code_user2");
        string name_user2 = PlayerPrefs.GetString("name_user2");
        string code_GRP1 = code_GRP;
        string name_GRP1 = name_GRP;
        string code_GRP2 = PlayerPrefs.GetString("code_GRP2");
        string name_GRP2 = PlayerPrefs.GetString("name_GRP2");
        int tedadGoal1 = PlayerPrefs.GetInt("tedadGoal1");
        int tedadGoal2 = PlayerPrefs.GetInt("tedadGoal2");

        string hash;
        hash = HSController_in_group_mgr.Md5Sum(tedadGoal1.ToString() + tedadGoal2.ToString() + secretKey_group);
        string post_url = addOnlineResult + "code_user1=" + code_user1 + "&name_user1=" + WWW.EscapeURL(name_user1) + "&code_user2=" + code_user2 + "&name_user2=" + WWW.EscapeURL(name_user2) + "&code_GRP1=" + code_GRP1 + "&name_GRP1=" + WWW.EscapeURL(name_GRP1) + "&code_GRP2=" + code_GRP2 + "&name_GRP2=" + WWW.EscapeURL(name_GRP2) + "&tedadGoal1=" + tedadGoal1 + "&tedadGoal2=" + tedadGoal2 + "&hash=" + hash;

        print("post_url:   " + post_url);

        // Post the URL to the site and create a download object to get the result.
        WWW hs_post = new WWW(MyDomain + post_url);
        yield return hs_post; // Wait until the download is done

        if (hs_post.error != null)
        {
            print("There was an error posting the group: " + hs_post.error);
        }
        else
        {
            print("save addOnlineResult bar server---------------------- ");
        }
    }


    // tvGroup
    public void start_displayHonorGrpLater()
    {
        // Group TV honors feed.
        StartCoroutine(get_displayHonorGrpLater());
    }

    /// <summary>
    /// Sets tedadShow_chalesh_and_cup_G and fills rows through
    /// tvGroup_mgr.insatiate_MyGrpHonorLater.
    /// </summary>
    IEnumerator get_displayHonorGrpLater()
    {
        string help = "";
        int Randomm = UnityEngine.Random.Range(1000, 30000);
        code_GRP = PlayerPrefs.GetString("code_GRP");
        WWW hs_get = new WWW(MyDomain + displayHonorGrpLater + "code_GRP=" + code_GRP + "&id=" + Randomm);
        print(hs_get);
        yield return hs_get;

        if (hs_get.error != null)
        {
            Debug.Log("There was an error search chat of group: " + hs_get.error);
            total_script_in_group_mgr.panel_check_net.SetActive(true);
        }
        else
        {
            help = hs_get.text;

            string[] substrings1 = help.Split('~');
            total_script_in_group_mgr.tedadShow_chalesh_and_cup_G = substrings1.Length - 1;
            for (int i = 0; i < substrings1.Length - 1; i++)
            {
                print("*********************************************");
                print(substrings1[i]);
                tvGroup_mgr_in_group_mgr.insatiate_MyGrpHonorLater(substrings1[i], i);
            }
        }
    }

    public void start_displayKharidPackGrpLater()
    {
        StartCoroutine(get_displayKharidPackGrpLater());
    }

    /// <summary>
    /// Sets tedadShow_top_kharid_G and fills rows through insatiate_MyGrpPackLater.
    /// </summary>
    IEnumerator get_displayKharidPackGrpLater()
    {
        string help = "";
        int Randomm = UnityEngine.Random.Range(1000, 30000);
        code_GRP = PlayerPrefs.GetString("code_GRP");
        WWW hs_get = new WWW(MyDomain + displayKharidPackGrpLater + "code_GRP=" + code_GRP + "&id=" + Randomm);
        print(hs_get);
        yield return hs_get;

        if (hs_get.error != null)
        {
            Debug.Log("There was an error search chat of group: " + hs_get.error);
            total_script_in_group_mgr.panel_check_net.SetActive(true);
        }
        else
        {
            help = hs_get.text;

            string[] substrings1 = help.Split('~');
            total_script_in_group_mgr.tedadShow_top_kharid_G = substrings1.Length - 1;
            for (int i = 0; i < substrings1.Length - 1; i++)
            {
                print("*********************************************");
                print(substrings1[i]);
                tvGroup_mgr_in_group_mgr.insatiate_MyGrpPackLater(substrings1[i], i);
            }
        }
    }

    public void start_displayKharidOptionGrpLater()
    {
        StartCoroutine(get_displayKharidOptionGrpLater());
    }

    /// <summary>
    /// Sets tedadShow_kharid_option_G and fills rows through insatiate_MyGrpOptionLater.
    /// </summary>
    IEnumerator get_displayKharidOptionGrpLater()
    {
        string help = "";
        int Randomm = UnityEngine.Random.Range(1000, 30000);
        code_GRP = PlayerPrefs.GetString("code_GRP");
        WWW hs_get = new WWW(MyDomain + displayKharidOptionGrpLater + "code_GRP=" + code_GRP + "&id=" + Randomm);
        print(hs_get);
        yield return hs_get;

        if (hs_get.error != null)
        {
            Debug.Log("There was an error search chat of group: " + hs_get.error);
            total_script_in_group_mgr.panel_check_net.SetActive(true);
        }
        else
        {
            help = hs_get.text;

            string[] substrings1 = help.Split('~');
            total_script_in_group_mgr.tedadShow_kharid_option_G = substrings1.Length - 1;
            for (int i = 0; i < substrings1.Length - 1; i++)
            {
                print("*********************************************");
                print(substrings1[i]);
                tvGroup_mgr_in_group_mgr.insatiate_MyGrpOptionLater(substrings1[i], i);
            }
        }
    }

    public void start_displayMyGrpOnlineResult()
    {
        StartCoroutine(get_displayMyGrpOnlineResult());
    }

    /// <summary>
    /// Sets tedadShow_baziOnline_G and fills rows through insatiate_MyGrpOnlineResult.
    /// </summary>
    IEnumerator get_displayMyGrpOnlineResult()
    {
        string help = "";
        int Randomm = UnityEngine.Random.Range(1000, 30000);
        code_GRP = PlayerPrefs.GetString("code_GRP");
        WWW hs_get = new WWW(MyDomain + displayMyGrpOnlineResult + "code_GRP=" + code_GRP + "&id=" + Randomm);
        print(hs_get);
        yield return hs_get;

        if (hs_get.error != null)
        {
            Debug.Log("There was an error search chat of group: " + hs_get.error);
            total_script_in_group_mgr.panel_check_net.SetActive(true);
        }
        else
        {
            help = hs_get.text;

            string[] substrings1 = help.Split('~');
            total_script_in_group_mgr.tedadShow_baziOnline_G = substrings1.Length - 1;
            for (int i = 0; i < substrings1.Length - 1; i++)
            {
                print("*********************************************");
                print(substrings1[i]);
                tvGroup_mgr_in_group_mgr.insatiate_MyGrpOnlineResult(substrings1[i], i);
            }
        }
    }

    /// <summary>
    /// Fills the group TV with four separate requests; insatiate_TV_Group_Total_item uses one
    /// combined request.
    /// </summary>
    public void insatiate_TV_Group_Total_item0()
    {

        start_displayMyGrpOnlineResult();
        start_displayHonorGrpLater();
        start_displayKharidOptionGrpLater();
        start_displayKharidPackGrpLater();
    }
    /// <summary>
    /// Combined group TV load.
    /// </summary>
    public void insatiate_TV_Group_Total_item()
    {

        start_displayTV_Total_Grp();
    }

    public void start_displayTV_Total_Grp()
    {
        StartCoroutine(get_displayTV_Total_Grp());
    }

    /// <summary>
    /// Combined group TV reply for the PlayerPrefs group.
    /// </summary>
    IEnumerator get_displayTV_Total_Grp()
    {
        string help = "";

        int Randomm = UnityEngine.Random.Range(1000, 30000);
        code_GRP = PlayerPrefs.GetString("code_GRP");
        WWW hs_get = new WWW(MyDomain + displayTV_Total_Grp + "code_GRP=" + code_GRP + "&id=" + Randomm);
        print(hs_get);
        yield return hs_get;

        if (hs_get.error != null)
        {
            Debug.Log("There was an error search chat of group: " + hs_get.error);
            total_script_in_group_mgr.panel_check_net.SetActive(true);
        }
        else
        {
            // All four group counters are zeroed before parsing. The sections, in order, are
            // online results, honors, option purchases and pack purchases, and the reply needs at
            // least three '|'.
            total_script_in_group_mgr.tedadShow_baziOnline_G = 0;
            total_script_in_group_mgr.tedadShow_chalesh_and_cup_G = 0;
            total_script_in_group_mgr.tedadShow_kharid_option_G = 0;
            total_script_in_group_mgr.tedadShow_top_kharid_G = 0;
            help = hs_get.text;
            string[] substrings = help.Split('|');
            string[] substrings1 = substrings[0].Split('~');

            total_script_in_group_mgr.tedadShow_baziOnline_G = substrings1.Length - 1;
            for (int i = 0; i < substrings1.Length - 1; i++)
            {
                print("*********************************************");
                print(substrings1[i]);
                tvGroup_mgr_in_group_mgr.insatiate_MyGrpOnlineResult(substrings1[i], i);
            }
            string[] substrings2 = substrings[1].Split('~');
            total_script_in_group_mgr.tedadShow_chalesh_and_cup_G = substrings2.Length - 1;
            for (int i = 0; i < substrings2.Length - 1; i++)
            {
                print("*********************************************");
                print(substrings2[i]);
                tvGroup_mgr_in_group_mgr.insatiate_MyGrpHonorLater(substrings2[i], i);
            }
            string[] substrings3 = substrings[2].Split('~');
            total_script_in_group_mgr.tedadShow_kharid_option_G = substrings3.Length - 1;
            for (int i = 0; i < substrings3.Length - 1; i++)
            {
                print("*********************************************");
                print(substrings3[i]);
                tvGroup_mgr_in_group_mgr.insatiate_MyGrpOptionLater(substrings3[i], i);
            }
            string[] substrings4 = substrings[3].Split('~');
            total_script_in_group_mgr.tedadShow_top_kharid_G = substrings4.Length - 1;
            for (int i = 0; i < substrings4.Length - 1; i++)
            {
                print("*********************************************");
                print(substrings4[i]);
                tvGroup_mgr_in_group_mgr.insatiate_MyGrpPackLater(substrings4[i], i);
            }
            yield return new WaitForSeconds(0.5f);
            // Same new-event rule as the main TV, using last_Seen_TV_Grp against
            // newest_event_time_TV_G.
            if (PlayerPrefs.HasKey("last_Seen_TV_Grp"))
            {
                if (long.Parse(PlayerPrefs.GetString("last_Seen_TV_Grp")) < tvGroup_mgr_in_group_mgr.newest_event_time_TV_G)
                {
                    tvGroup_mgr_in_group_mgr.Icon_TV_anim_Grp.SetActive(true);
                }
                else
                {
                    tvGroup_mgr_in_group_mgr.Icon_TV_anim_Grp.SetActive(false);
                }
            }
            else
            {
                PlayerPrefs.SetString("last_Seen_TV_Grp", "0");
            }
        }
    }

    //----------declaration------------


    public void start_displayDeclaration()
    {
        // Loads the declaration text shown on the TV.
        StartCoroutine(get_displayDeclaration());
    }

    /// <summary>
    /// Sends user, group, level, team, balances, version and the PlayerPrefs active_Battle, a local
    /// that hides the field of the same name. A failure only logs.
    /// </summary>
    IEnumerator get_displayDeclaration()
    {
        string help = "";
        code_user = PlayerPrefs.GetString("code_user");
        code_GRP = PlayerPrefs.GetString("code_GRP");
        level = total_script_in_group_mgr.level;
        int teamUser = int.Parse(OptionGen.myTeam);
        int active_Battle = PlayerPrefs.GetInt("active_Battle");
        int this_vn = OptionGen_in_group_mgr.this_vn;
        int Randomm = UnityEngine.Random.Range(1000, 30000);
        WWW hs_get = new WWW(MyDomain + displayDeclaration + "code_user=" + code_user + "&code_GRP=" + code_GRP + "&level=" + level + "&teamUser=" + teamUser + "&coin_new=" + OptionGen.itemOfOption_temp.Get<int>("coinNumber") + "&gem_new=" + OptionGen.itemOfOption_temp.Get<int>("gemNumber") + "&active=" + active_Battle + "&this_vn=" + this_vn + "&id=" + Randomm);
        print(hs_get);
        yield return hs_get;

        if (hs_get.error != null)
        {
            Debug.Log("There was an error search chat of group: " + hs_get.error);
        }
        else
        {
            help = hs_get.text;
            // MessageHa and tedadCh_MassageUP_TV are reset before setDeclaration handles each
            // record. The built MessageHa is then shown, and start_motionMessage is called.
            tv_mgr_in_group_mgr.MessageHa = "";
            total_script_in_group_mgr.tedadCh_MassageUP_TV = 0;

            string[] substrings1 = help.Split('~');
            for (int i = 0; i < substrings1.Length - 1; i++)
            {
                print("*********************************************");
                print(substrings1[i]);
                tv_mgr_in_group_mgr.setDeclaration(substrings1[i], i);
            }

            tv_mgr_in_group_mgr.txt_Declaration.text = tv_mgr_in_group_mgr.MessageHa;
            massageUP_TV_in_group_mgr.start_motionMessage();
        }
    }

    //----------sale_mgr--MyAndGroupPacks----------//

    public void start_getCurrTime_just()
    {

        // Refreshes server time, then loads the player's packs.
        StartCoroutine(getCurrTime_from_server_just());
    }
    /// <summary>
    /// Only success continues to start_displayUserPackAndStatus, and a failure only logs.
    /// </summary>
    IEnumerator getCurrTime_from_server_just()
    {
        string help = "";
        int Randomm = UnityEngine.Random.Range(1000, 30000);
        WWW hs_get = new WWW(MyDomain + getCurrTime + "id=" + Randomm);
        yield return hs_get;
        print("get_url:   " + hs_get);
        if (hs_get.error != null)
        {
            Debug.Log("There was an error getting the high score: " + hs_get.error);
        }
        else
        {
            help = hs_get.text;
            print("help:   " + help);
            timeServer2 = help.ToString();

            start_displayUserPackAndStatus();
        }

    }

    /// <summary>
    /// Loads offers for the player.
    /// </summary>
    public void start_displayUserPackAndStatus()
    {
        StartCoroutine(get_displayUserPackAndStatus());
    }

    /// <summary>
    /// Sends the same parameters as the declaration request plus rank_Tur_Star_curr and
    /// percent_Chalesh_progres_curr.
    /// </summary>
    IEnumerator get_displayUserPackAndStatus()
    {
        string help = "";
        code_user = PlayerPrefs.GetString("code_user");
        code_GRP = PlayerPrefs.GetString("code_GRP");
        level = total_script_in_group_mgr.level;
        int teamUser = int.Parse(OptionGen.myTeam);
        int active_Battle = PlayerPrefs.GetInt("active_Battle");
        int this_vn = OptionGen_in_group_mgr.this_vn;
        int Randomm = UnityEngine.Random.Range(1000, 30000);
        WWW hs_get = new WWW(MyDomain + displayUserPackAndStatus + "code_user=" + code_user + "&code_GRP=" + code_GRP + "&level=" + level + "&teamUser=" + teamUser + "&coin_new=" + OptionGen.itemOfOption_temp.Get<int>("coinNumber") + "&gem_new=" + OptionGen.itemOfOption_temp.Get<int>("gemNumber") + "&active=" + active_Battle + "&rank_Tur_Star_curr=" + rank_Tur_Star_curr + "&percent_Chalesh_progres_curr=" + total_script_in_group_mgr.percent_Chalesh_progres_curr + "&this_vn=" + this_vn + "&id=" + Randomm);
        print(hs_get);
        yield return hs_get;

        if (hs_get.error != null)
        {
            Debug.Log("There was an error search chat of group: " + hs_get.error);
        }
        else
        {
            help = hs_get.text;
            // A reply of exactly 'user_not_found' adds no offers. Otherwise each '~' record goes
            // to sale_mgr.insatiate_Panel_offer with its index.
            if (help != "user_not_found")
            {
                string[] substrings1 = help.Split('~');
                for (int i = 0; i < substrings1.Length - 1; i++)
                {
                    print("*********************************************");
                    print(substrings1[i]);
                    sale_mgr_in_group_mgr.insatiate_Panel_offer(substrings1[i], i);
                }
            }
        }
    }
}
