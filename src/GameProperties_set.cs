/*
 * Parses a semicolon-separated record of game settings, copies its first two values into fields of
 * OptionGen and total_script, and saves four of them to PlayerPrefs. Token 4 can show the
 * Instagram icon, and token 5 is a message shown in a dialog once per distinct text, tracked
 * through the PlayerPrefs key instaDisc.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

public class GameProperties_set : MonoBehaviour {
    public OptionGen OptionGen_in_GameProperties_set;
    public total_script total_script_in_GameProperties_set;
    private int online_status;
    private int GrpBattle_status;
    private int instaBtnStatus;
    public GameObject icon_instagram;
    public GameObject Panel_dialog_instagram;
    public Text txt_dialog;
    private string instaDisc = "--";

    public void set_GameProperties(string record) {
        string[] tokens = record.Split(';');
        // The body reads tokens 0 to 5 by fixed index, not by m, so the record needs at least six
        // tokens or int.Parse and the index will throw.
        for (int m = 0; m < tokens.Length - 1; m++) {
            print ("j::  " + tokens [m]);
            OptionGen_in_GameProperties_set.vn_kamtarin = int.Parse (tokens [0]);
            total_script_in_GameProperties_set.N_marhale_cup = int.Parse (tokens [1]);
            online_status = int.Parse (tokens [2]);
            GrpBattle_status = int.Parse (tokens [3]);
            instaBtnStatus = int.Parse(tokens[4]);
            // At 0 or below the icon is left as it is and the stored text is reset to "-", so any
            // later real message counts as new.
            if (instaBtnStatus >= 1)
            {
                icon_instagram.SetActive(true);
            }
            else PlayerPrefs.SetString("instaDisc", "-");
            instaDisc = tokens[5].ToString();
            // The stored text is "hi": token "hi" shows nothing; token "sale" opens the dialog and
            // stores "sale".
            if(instaDisc!="-" && PlayerPrefs.GetString("instaDisc") != instaDisc)
            {
                Panel_dialog_instagram.SetActive(true);
                txt_dialog.text = instaDisc;
                PlayerPrefs.SetString("instaDisc", instaDisc);
            }

            print ("vn_kamtarin::  " + OptionGen_in_GameProperties_set.vn_kamtarin);
            print("N_marhale_cup::  " + total_script_in_GameProperties_set.N_marhale_cup);
            PlayerPrefs.SetInt ("N_marhale_cup",total_script_in_GameProperties_set.N_marhale_cup);
            PlayerPrefs.SetInt ("vn_kamtarin",OptionGen_in_GameProperties_set.vn_kamtarin);
            PlayerPrefs.SetInt ("online_status",online_status);
            PlayerPrefs.SetInt ("GrpBattle_status",GrpBattle_status);
            print ("GrpBattle_status::  " +PlayerPrefs.GetInt ("GrpBattle_status"));



		}

	}
}
