/*
 * Adds server-granted coins, gems and stage progress to the local player, then starts an option
 * sync on btn_Handeler.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class userCtrl : MonoBehaviour {

    public OptionGen OptionGen_in_userCtrl;

    //task chest controller
    public btn_Handeler btn_Handeler_in_userCtrl;

    public void set_userCtrl(string record) {
        // Field order: 0 user code, 1 coin amount, 2 gem amount, 3 stage increment. Rewards apply
        // only when field 0 equals the stored code_user; other records are ignored.
        string[] word = record.Split(';');

        for (int i = 0; i < word.Length - 1; i++) {
            print(word[i]);
        }


        //---------------------------
        //--------------------------------------------------------------------
        if (PlayerPrefs.GetString("code_user") == word[0].ToString()) {
            //------------ سکه و جم دریافتی
            OptionGen.itemOfOption_temp["coinNumber"] = OptionGen.itemOfOption_temp.Get<int>("coinNumber") + int.Parse(word[1]);
            // Amounts are added, not set: 120 coins plus a field of 30 shows 150.
            OptionGen_in_userCtrl.txt_coin.text = OptionGen.itemOfOption_temp.Get<int>("coinNumber").ToString();
            OptionGen.itemOfOption_temp["gemNumber"] = OptionGen.itemOfOption_temp.Get<int>("gemNumber") + int.Parse(word[2]);
            OptionGen_in_userCtrl.txt_gem.text = OptionGen.itemOfOption_temp.Get<int>("gemNumber").ToString();

            PlayerPrefs.SetInt("akharinMarhale", PlayerPrefs.GetInt("akharinMarhale") + int.Parse(word[3]));

            // The coroutine is started by name on btn_Handeler, so it runs there and must exist
            // under that exact name.
            btn_Handeler_in_userCtrl.StartCoroutine("update_options_on_server_and_Read_bedoon_rangarang");


        }
        //--------------------------------------------------------------------





    }



}
