/*
 * Fills the local player's group-ranking row from one semicolon-separated record: a medal or rank
 * number, the group name and the group score.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class myRankGRP : MonoBehaviour {


    //------------------- مخزن اسم و مشخصات هر کاربر در جدول  -------------------------------
    public group_mgr group_mgr_in_myRankGRP;

    private int RankGRP;//بر می گرداند RankGRP من را
    public Text txt_RankGRP_Me;
    public Image bg_RankGRP_Me;


    public Text txt_GRP_Me;

    private int scoreGRP1;
    public Text txt_scoreGRP1_Me;

    //..................................................................................

    public void set_myRankGRP(string record, int shomare_record) {
        // Field order: 0 rank, 2 group name, 3 score; field 1 is not read.
        string[] word = record.Split(';');

        for (int i = 0; i < word.Length - 1; i++) {
            print(word[i]);
        }

        RankGRP = int.Parse(word[0]);
        txt_RankGRP_Me.text = "";
        // Ranks 1 to 3 use medal sprites 0 to 2 from group_mgr. From 4 up the medal is hidden and
        // the number is shown, so 7 gives "7". Ranks below 1 leave the text empty.
        if (RankGRP == 1) {
            bg_RankGRP_Me.sprite = group_mgr_in_myRankGRP.bg_rank_arr[0];
        }
        else if (RankGRP == 2) {
            bg_RankGRP_Me.sprite = group_mgr_in_myRankGRP.bg_rank_arr[1];
        }
        else if (RankGRP == 3) {
            bg_RankGRP_Me.sprite = group_mgr_in_myRankGRP.bg_rank_arr[2];
        }
        else if (RankGRP >= 4) {
            bg_RankGRP_Me.gameObject.SetActive(false);
            txt_RankGRP_Me.text = RankGRP.ToString();
        }



        // "...." means there is no group name, so the text object is hidden.
        if (word[2].ToString() != "....") {
            txt_GRP_Me.text = word[2].ToString();
        }
        else {
            txt_GRP_Me.text = "";
            txt_GRP_Me.gameObject.SetActive(false);

        }


        //-------------------------------------
        txt_scoreGRP1_Me.text = word[3].ToString();
        scoreGRP1 = int.Parse(word[3]);
        //-------------------------------------



    }






}
