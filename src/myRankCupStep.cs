using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// Reads the player's own cup-ladder record and checks it against the values saved on the phone.
/// </summary>
public class myRankCupStep : MonoBehaviour {


    //------------------- مخزن اسم و مشخصات هر کاربر در جدول  -------------------------------
    public group_mgr group_mgr_in_myRankCupStep;

    public Text txt_myRank;

    //..................................................................................

    public void set_myRank(string record) {
        string[] word = record.Split(';');

        for (int i = 0; i < word.Length - 1; i++) {
            print(word[i]);
        }

        int myRank = int.Parse(word[0]);
        // The rank is saved under "myRankCup" for other screens.
        PlayerPrefs.SetInt("myRankCup", myRank);
        print("role:   " + myRank);

        txt_myRank.text = myRank.ToString();


        /////////////////////////////////////////////////////////////////////////
        // بررسی کنیم همخوانت فیلد کد کاربر در سرور بالنبسبت فیلد کد کاربر در گوشی است دارد یا نه
        string code_user_in_player_prefs = PlayerPrefs.GetString("code_user");
        string code_user_recive = word[1].ToString();
        print("code_user_recive:   " + code_user_recive);
        // A user code that doesn't match is only logged. Parsing and saving carry on anyway.
        if (code_user_in_player_prefs != code_user_recive) {
            print("error:   ");
        }



        // بررسی کنیم که آیا رانک فعلی در سرور با فیلد در گوشی یکی هست از فیلد رکورد تطبیق گرنده است
        int myCup_recive = int.Parse(word[2]);
        print("myCup_recive:   " + myCup_recive);
        // "cupNmber" is read as a string and parsed. If it is missing or not a number, int.Parse
        // throws. A differing cup count marks the user for an update.
        if (myCup_recive != int.Parse(PlayerPrefs.GetString("cupNmber"))) {
            PlayerPrefs.SetString("niaz_be_updateUser", "yes");
        }










    }




}
