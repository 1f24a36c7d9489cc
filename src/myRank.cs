/*
 * Fills the local player's own row in a ranking table from one semicolon-separated record: a medal
 * or rank number, the name, the group, the level and the cup count.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class myRank : MonoBehaviour {


    //------------------- مخزن اسم و مشخصات هر کاربر در جدول  -------------------------------
    public group_mgr group_mgr_in_myRank;

    private int Rank;//بر می گرداند rank من را
    public Text txt_Rank_Me;
    public Image bg_rank_Me;

    public Text txt_USER_Me;


    public Text txt_GRP_Me;
    private int cup;
    public Text txt_cup_Me;
    public Image kadr_cup;

    private int level;
    public Text txt_level_Me;
    //..................................................................................

    public void set_myRank(string record, int shomare_record) {
        // Field order used below: 0 rank, 2 name, 3 group, 4 level, 5 cup; field 1 is not read.
        string[] word = record.Split(';');

        for (int i = 0; i < word.Length-1; i++) {
            print(word[i]);
        }

        Rank = int.Parse(word[0]);
        txt_Rank_Me.text = "";
        // Ranks 1 to 3 take medal sprites 0 to 2 from group_mgr. Rank 5 hides the medal and prints
        // "5". A rank below 1 matches no branch and leaves the text empty.
        if (Rank == 1) {
            bg_rank_Me.sprite = group_mgr_in_myRank.bg_rank_arr[0];
        }
        else if (Rank == 2) {
            bg_rank_Me.sprite = group_mgr_in_myRank.bg_rank_arr[1];
        }
        else if (Rank == 3) {
            bg_rank_Me.sprite = group_mgr_in_myRank.bg_rank_arr[2];
        }
        else if (Rank >= 4) {
            bg_rank_Me.gameObject.SetActive(false);
            txt_Rank_Me.text = Rank.ToString();
        }

        txt_USER_Me.text = word[2].ToString();

        // "...." marks a player with no group, so the group text is hidden.
        if (word[3].ToString() != "....") {
            txt_GRP_Me.text = word[3].ToString();
        }
        else {
            txt_GRP_Me.text = "";
            txt_GRP_Me.gameObject.SetActive(false);

        }
       
        //-------------------------------------

        txt_cup_Me.text = word[5].ToString();

        // A cup count of 0 hides the cup frame. int.Parse throws if the field is not a number.
        if (int.Parse(word[5]) == 0) {
            kadr_cup.gameObject.SetActive(false);
        }

        //-------------------------------------
        txt_level_Me.text = word[4].ToString();
        level = int.Parse(word[4]);
        //-------------------------------------

    }






}
