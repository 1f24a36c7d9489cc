/*
 * Builds a leaderboard one row per call from semicolon-separated records. Each call spawns a
 * userleaderClass row under this object, sets its medal or rank number and highlights the local
 * player. It fills the name, group, cup, level and shoe, then wires the row so a tap opens a
 * two-button panel with that member's name.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class userleaderList : MonoBehaviour {
    public group_mgr group_mgr_userleaderList;

    public userleaderClass usersLeaderPrefab;//------------ prefab class user in users leader list
    public GameObject Panel_user_2btn;
    public Text txt_Member_Panel_2btn;
    /// <summary>
    /// The last row tapped; it holds the member the open panel refers to.
    /// </summary>
    public userleaderClass userClass_temp;
    
    
    public void set_radifha_usersLeader(string record, int shomare_record) {

        // Field order: 0 user code, 1 name, 3 group name, 4 cup, 5 level, 6 shoe; field 2 is not
        // read. The shoe is field 6 here, while the group lists read it from field 9.
        string[] word = record.Split(';');

        for (int i = 0; i < word.Length - 1; i++) {
            print(word[i]);
        }


        //--------------- ساخت شی یوزر و داشتن دسترسی به کلاس آن -----------------------
        userleaderClass newUSER = Instantiate(usersLeaderPrefab) as userleaderClass;

        //--------------- کد مربوط به قرار گیری و مرتب سازی شی های یوزر در آبجکت فرزند -------------
        newUSER.transform.SetParent(transform);
        // Parenting keeps the world scale by default, so the local scale is reset to 1.
        RectTransform RectTransform_temp = newUSER.GetComponent<RectTransform>();
        Vector2 Vector2_temp = new Vector2(1f, 1f);
        RectTransform_temp.localScale = Vector2_temp;

        //--------------- نوشتن و فعال سازی های لازم در رابطه با اجزای کلاس یوزر -------------
        newUSER.txt_Rank.text = "";
        // The rank comes from the record's position, not from the data: record 0 gets medal 0, and
        // record 3 shows "4".
        if ((shomare_record + 1) == 1) {
            newUSER.bg_rank.sprite = group_mgr_userleaderList.bg_rank_arr[0];
        }
        else if ((shomare_record + 1) == 2) {
            newUSER.bg_rank.sprite = group_mgr_userleaderList.bg_rank_arr[1];
        }
        else if ((shomare_record + 1) == 3) {
            newUSER.bg_rank.sprite = group_mgr_userleaderList.bg_rank_arr[2];
        }
        else if ((shomare_record + 1) >= 4) {
            newUSER.bg_rank.gameObject.SetActive(false);
            newUSER.txt_Rank.text = (shomare_record + 1).ToString();
        }


        newUSER.code_user_cls = word[0].ToString();
        // The local player's row uses the highlighted background.
        if (newUSER.code_user_cls == PlayerPrefs.GetString("code_user")) {
            newUSER.bg_rank2.sprite = group_mgr_userleaderList.bg_row_leaderBoard_me;
        }
        else {
            newUSER.bg_rank2.sprite = group_mgr_userleaderList.bg_row_leaderBoard_other;
        }

        newUSER.txt_USER.text = word[1].ToString();
        newUSER.name_user_cls = word[1].ToString();


        if (word[3].ToString() != "....") {
            newUSER.txt_GRP.text = word[3].ToString();
            newUSER.name_GRP_cls = word[3].ToString();
        }
        else {
            newUSER.txt_GRP.text = "";
            // The stored group name keeps "...." even though the text is hidden.
            newUSER.name_GRP_cls = word[3].ToString();
            newUSER.txt_GRP.gameObject.SetActive(false);

        }
        //////////////////// show cup text ////////////////////
        newUSER.txt_cup.text = word[4].ToString();
        // A cup count of zero hides the cup frame.
        if (int.Parse(word[4]) == 0) {
            newUSER.kadr_cup.gameObject.SetActive(false);
        }
        //////////////////// show level text ////////////////////
        newUSER.txt_level.text = word[5].ToString();
        newUSER.level_cls = int.Parse(word[5]);
        //..... user-jahesh   ---------------kafsh----------------
        if (int.Parse(word[6]) == 1) {
            newUSER.kafsh_boronzi.gameObject.SetActive(true);
        }
        else if (int.Parse(word[6]) == 2) {
            newUSER.kafsh_noghreii.gameObject.SetActive(true);
        }
        else if (int.Parse(word[6]) == 3) {
            newUSER.kafsh_gold.gameObject.SetActive(true);
        }

        // The lambda captures this row, so each button opens the panel for its own member.
        newUSER.btn_user_touch.onClick.AddListener(() => btn_user_touch_shod(newUSER));

    }

    public void btn_user_touch_shod(userleaderClass user_click) {
        print("btn_user_touch_shod");
        userClass_temp = user_click;
        Panel_user_2btn.SetActive(true);
        txt_Member_Panel_2btn.text = userClass_temp.name_user_cls;
    }




}
