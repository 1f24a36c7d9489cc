using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds the member rows of a group that someone else is viewing. It also keeps a running group
/// score.
/// </summary>
public class userList_in_GRPList : MonoBehaviour {
    public groupList groupList_in_userList;
    public group_mgr group_mgr_userList2;
    List<userClass> users = new List<userClass>();

    public userClass usersPrefab;//------------ prefab class user in usre list 

    /// <summary>
    /// shomare_record is the 0-based position of the row. Records must come in rank order, starting
    /// at 0, with no earlier rows skipped.
    /// </summary>
    public void set_radifha_USERS_in_GRPinfo(string record, int shomare_record) {

        string[] word = record.Split(';');

        for (int i = 0; i < word.Length - 1; i++) {
            print(word[i]);
        }


        //--------------- ساخت شی یوزر و داشتن دسترسی به کلاس آن -----------------------
        userClass newUSER = Instantiate(usersPrefab) as userClass;
        // A new list starts at record 0, so users[shomare_record] below is newUSER.
        if (shomare_record == 0) users.Clear();
        users.Add(newUSER);

        newUSER.code_user_cls = word[0].ToString();
        newUSER.name_user_cls = word[1].ToString();
        newUSER.code_GRP_cls = word[2].ToString();
        newUSER.name_GRP_cls = word[3].ToString();
        newUSER.cup_cls = int.Parse(word[4]);
        newUSER.level_cls = int.Parse(word[5]);
        newUSER.role_cls = int.Parse(word[6]);

        //--------------- محاسبه  جمع امتیازات کاربران درون گروه --------------------------
        group_mgr_userList2.Emtiaz_sum = group_mgr_userList2.Emtiaz_sum + users[shomare_record].level_cls + users[shomare_record].cup_cls;


        //--------------- کد مربوط به قرار گیری و مرتب سازی شی های یوزر در آبجکت فرزند -------------
        newUSER.transform.SetParent(transform);
        RectTransform RectTransform_temp = newUSER.GetComponent<RectTransform>();
        Vector2 Vector2_temp = new Vector2(1f, 1f);
        // Sets scale to 1, because reparenting under a scaled canvas can leave the row scaled.
        RectTransform_temp.localScale = Vector2_temp;

        //--------------- نوشتن و فعال سازی های لازم در رابطه با اجزای کلاس یوزر -------------
        newUSER.txt_USER.text = word[1].ToString();
        newUSER.txt_cup.text = word[4].ToString();
        newUSER.txt_level.text = word[5].ToString();

        newUSER.txt_helps.text = word[7].ToString();

        //// user-jahesh   ---------------modir----------------
        if (int.Parse(word[6]) == 1) {
            newUSER.img_Modir_role.gameObject.SetActive(true);
        }
        else {
            newUSER.img_Modir_role.gameObject.SetActive(false);
        }


        //--------- ثبت و ثبت تصاویر مدال های هر کاربر برای  نمایش /////////////
        newUSER.txt_Rank.text = "";
        // The medal comes from the row position, not from a rank sent by the server.
        if ((shomare_record + 1) == 1) {
            newUSER.bg_rank.sprite = group_mgr_userList2.bg_rank_arr[0];
        }
        else if ((shomare_record + 1) == 2) {
            newUSER.bg_rank.sprite = group_mgr_userList2.bg_rank_arr[1];
        }
        else if ((shomare_record + 1) == 3) {
            newUSER.bg_rank.sprite = group_mgr_userList2.bg_rank_arr[2];
        }
        else if ((shomare_record + 1) >= 4) {
            newUSER.bg_rank.gameObject.SetActive(false);
            newUSER.txt_Rank.text = (shomare_record+1).ToString();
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


        //------------ نوشتن امتیاز گروه -------------
        groupList_in_userList.txt_GrpEmtiaz.text = group_mgr_userList2.Emtiaz_sum.ToString();

    }


}
