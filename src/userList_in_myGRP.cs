/*
 * Builds the member list of the player's own group, one row per call, from semicolon-separated
 * server records. Each call spawns a userClass row, adds its level and cup to the group score and
 * member count kept on group_mgr, and sets the row's medal, manager badge and shoe. When the local
 * player is the manager, the rows at ranks 1 and 2 decide the stored successor code. Tapping a row
 * opens a member panel through btn_user_touch_shod.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

public class userList_in_myGRP : MonoBehaviour {
    public group_mgr group_mgr_userList;
    /// <summary>
    /// Rows of the current list in record order; an index equals shomare_record when records arrive
    /// from 0 upward.
    /// </summary>
    List<userClass> users = new List<userClass>();

    public myGroup myGroup_in_userList;
    public sandoogh sandoogh_in_userList;

    /// <summary>
    /// Successor code. It stays ".." unless a manager sees another member at rank 1 or 2.
    /// </summary>
    public string code_user_jaaneshin_admin = "..";
    public userClass usersPrefab;//------------ prefab class user in usere list 
    public GameObject Panel_user_3btn;
    public Text txt_Member_Panel_3btn;
    public Button btn_shoot;
    public userClass userClass_temp;

    public void set_radifha_myUSERS_in_GRPinfo(string record, int shomare_record) {

        // Field order: 0 user code, 1 name, 2 group code, 3 group name, 4 cup, 5 level, 6 role, 7
        // helps, 9 shoe; field 8 is not read.
        string[] word = record.Split(';');

        for (int i = 0; i < word.Length - 1; i++) {
            print(word[i]);
        }


        //--------------- ساخت شی یوزر و داشتن دسترسی به کلاس آن -----------------------
        userClass newUSER = Instantiate(usersPrefab) as userClass;
        // Record 0 starts a new list, so users[shomare_record] below is the row just made.
        if (shomare_record == 0) users.Clear();
        users.Add(newUSER);
        newUSER.code_user_cls = word[0].ToString();
        // The local player's own row gets the highlighted background.
        if (newUSER.code_user_cls == PlayerPrefs.GetString("code_user")) {
            newUSER.bg_rank2.sprite = group_mgr_userList.bg_row_leaderBoard_me;
        }
        else {
            newUSER.bg_rank2.sprite = group_mgr_userList.bg_row_leaderBoard_other;
        }

        newUSER.name_user_cls = word[1].ToString();
        newUSER.code_GRP_cls = word[2].ToString();
        newUSER.name_GRP_cls = word[3].ToString();
        newUSER.cup_cls = int.Parse(word[4]);
        if (int.Parse(word[4]) == 0) {
            newUSER.bg_cup.gameObject.SetActive(false);
        }
        newUSER.level_cls = int.Parse(word[5]);
        newUSER.role_cls = int.Parse(word[6]);

        //--------------- محاسبه  جمع امتیازات کاربران درون گروه --------------------------
        group_mgr_userList.Emtiaz_sum = group_mgr_userList.Emtiaz_sum + users[shomare_record].level_cls + users[shomare_record].cup_cls;
        group_mgr_userList.number_of_member_sumTedadUserha = group_mgr_userList.number_of_member_sumTedadUserha + 1;

        //--------------- کد مربوط به قرار گیری و مرتب سازی شی های یوزر در آبجکت فرزند -------------
        newUSER.transform.SetParent(transform);
        // SetParent keeps the world scale by default, so the local scale is forced back to 1.
        RectTransform RectTransform_temp = newUSER.GetComponent<RectTransform>();
        Vector2 Vector2_temp = new Vector2(1f, 1f);
        RectTransform_temp.localScale = Vector2_temp;

        //--------------- نوشتن و فعال سازی های لازم در رابطه با اجزای کلاس یوزر -------------
        newUSER.txt_USER.text = word[1].ToString();
        newUSER.txt_cup.text = word[4].ToString();
        newUSER.txt_level.text = word[5].ToString();

        newUSER.txt_helps.text = word[7].ToString();

        //// user-jahesh   ---------------modir----------------
        if (int.Parse(word[6]) == 1) {
            // Role 1 marks the manager. If that row is the local player, role 1 is also saved, so
            // the rank checks below and the touch handler treat them as manager.
            newUSER.img_Modir_role.gameObject.SetActive(true);
            if (newUSER.code_user_cls == PlayerPrefs.GetString("code_user")) {
                PlayerPrefs.SetInt("role", 1);
            }
        }
        else {
            newUSER.img_Modir_role.gameObject.SetActive(false);
        }

        //--------- ثبت و ثبت تصاویر مدال های هر کاربر برای  نمایش /////////////
        newUSER.txt_Rank.text = "";
        if ((shomare_record + 1) == 1) {
            newUSER.bg_rank.sprite = group_mgr_userList.bg_rank_arr[0];
            // At ranks 1 and 2 a manager records the other member as successor. Rank 2 is handled
            // later and overwrites rank 1. A manager in first place therefore gets the rank-2
            // member, and a manager in second place keeps the rank-1 member.
            if (PlayerPrefs.GetInt("role") == 1 && newUSER.code_user_cls != PlayerPrefs.GetString("code_user")) {
                code_user_jaaneshin_admin = users[shomare_record].code_user_cls;
                PlayerPrefs.SetString("code_user_jaaneshin_admin", users[shomare_record].code_user_cls);
            }
        }
        else if ((shomare_record + 1) == 2) {
            newUSER.bg_rank.sprite = group_mgr_userList.bg_rank_arr[1];
            if (PlayerPrefs.GetInt("role") == 1 && newUSER.code_user_cls != PlayerPrefs.GetString("code_user")) {
                newUSER.btn_user_touch.onClick.AddListener(() => btn_user_touch_shod(newUSER));
                code_user_jaaneshin_admin = users[shomare_record].code_user_cls;
                PlayerPrefs.SetString("code_user_jaaneshin_admin", users[shomare_record].code_user_cls);
            }
        }
        else if ((shomare_record + 1) == 3) {
            newUSER.bg_rank.sprite = group_mgr_userList.bg_rank_arr[2];
        }
        else if ((shomare_record + 1) >= 4) {
            // From rank 4 on, the medal is hidden and the number is written, so record 5 shows
            // "6".
            newUSER.bg_rank.gameObject.SetActive(false);
            newUSER.txt_Rank.text = (shomare_record + 1).ToString();
        }





        //... نمایش کفش هر کاربر
        if (int.Parse(word[9]) == 1) {
            newUSER.kafsh_boronzi.gameObject.SetActive(true);
        }
        else if (int.Parse(word[9]) == 2) {
            newUSER.kafsh_noghreii.gameObject.SetActive(true);
        }
        else if (int.Parse(word[9]) == 3) {
            newUSER.kafsh_gold.gameObject.SetActive(true);
        }

        // فعال سازی دیالوگ برای کاربر های عادی یا جانشین با کد یکسان 
        newUSER.btn_user_touch.onClick.AddListener(() => btn_user_touch_shod(newUSER));


        //------------ نوشتن امتیاز گروه -------------
        myGroup_in_userList.txt_GrpEmtiaz_in_panel_info.text = group_mgr_userList.Emtiaz_sum.ToString();
        myGroup_in_userList.number_of_member2_in_panel_info.text = group_mgr_userList.number_of_member_sumTedadUserha.ToString();


    }



    public void btn_user_touch_shod(userClass user_click) {
        userClass_temp = user_click;
        



        // The shoot button appears only for a manager looking at someone else's row.
        if (PlayerPrefs.GetInt("role") == 1 && userClass_temp.code_user_cls != PlayerPrefs.GetString("code_user")) {
            btn_shoot.gameObject.SetActive(true);
        }
        else {
            btn_shoot.gameObject.SetActive(false);
        }

        Panel_user_3btn.SetActive(true);
        txt_Member_Panel_3btn.text = userClass_temp.name_user_cls;

        // Each tap also asks sandoogh for the server time.
        sandoogh_in_userList.getTime_date_from_server();
    }



}
