/*
 * Applies the server's record of the local player's group membership. It saves the role and, when
 * the group code has changed, adopts the new group and reloads the group list after a delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

public class myUser : MonoBehaviour
{
    public group_mgr group_mgr_in_myUser;
    public OptionGen OptionGen_in_myUser;
    public btn_Handeler btn_Handeler_in_myUser;
    public total_script total_script_in_myUser;

    public void set_myUser(string record) {

        
        // Field order: 0 group code, 1 group name, 2 role.
        string[] word = record.Split(';');

        for (int i = 0; i < word.Length-1; i++) {
            print(word[i]);
        }

        group_mgr_in_myUser.role = int.Parse(word[2]);
        PlayerPrefs.SetInt("role", group_mgr_in_myUser.role);
        print("role:   " + group_mgr_in_myUser.role);

        //کنترل کنیم که آیا کد گروه تغیر کرده. اگر تغیر کرده بودیم کد گروه جدید گوشی را آپدیت کنیم و درخواست پیشنهادات گروه را از سرور برای گوشی ارسال کنیم
        if (PlayerPrefs.GetString("code_GRP") != word[0].ToString()) {
            // Only roles -2 and 9 adopt a new group code. With any other role a changed code is
            // ignored and the stored name stays. The four read counters on btn_Handeler are reset
            // to 0 before the reload.
            if (int.Parse(word[2]) == -2 || int.Parse(word[2]) == 9) {
                PlayerPrefs.SetString("code_GRP", word[0].ToString());
                group_mgr_in_myUser.name_GRP = word[1].ToString();
                PlayerPrefs.SetString("name_GRP", group_mgr_in_myUser.name_GRP);
                btn_Handeler_in_myUser.read_chat = 0;
                btn_Handeler_in_myUser.read_myTeam = 0;
                btn_Handeler_in_myUser.read_GRP_pishnahadi = 0;
                btn_Handeler_in_myUser.read_UsersOf_myGroup = 0;

                StartCoroutine(delay_reload_GRP());

            }
        }
        

        
        print("name_GRP:   " + group_mgr_in_myUser.name_GRP);




    }

    /// <summary>
    /// Waits one second before calling show_Scrol_Group. The coroutine runs on this component, so
    /// deactivating its GameObject stops the reload.
    /// </summary>
    private System.Collections.IEnumerator delay_reload_GRP() {
        yield return new WaitForSeconds(1f);
        btn_Handeler_in_myUser.show_Scrol_Group();
    }


}
