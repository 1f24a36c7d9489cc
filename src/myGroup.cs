/*
 * Holds the player's group as parsed from a server record and shows it in the group header and in
 * the info and edit panels. set_myGroup must run first: it fills the fields both panel methods
 * read, and it saves the name and member count to PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;  //---- for access to ui.Text
using Backtory.Analytics;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class myGroup : MonoBehaviour 
{
    public groupCreate groupCreate_in_myGroup;
    public btn_Handeler btn_Handeler_in_myGroup;
    public group_mgr group_mgr_in_myGroup;
    public Text txt_group;
    public Text txt_group_inHeader_myGRP;
    public Text txt_tedadOnline;
    public Text txt_number_of_member;
    public Image img_avator;
    public Image img_avator_inHeader_myGRP;
    public Text txt_GrpName_in_panel_info, txt_GrpDisc_in_panel_info, txt_GrpEmtiaz_in_panel_info,
                txt_GrpHelp_counter_in_panel_info, txt_GrpLevelNeed_in_panel_info, txt_GrpType_in_panel_info, number_of_member2_in_panel_info;
    public Text txt_GrpName_in_panel_info_GRP_edit;
    public InputField disc_GRP_Input;
    public Text txt_GrpLevelNeed_in_ppanel_info_GRP_edit;
    public Toggle tgl_public, tgl_private;
    public Button btn_UpdateGroups_edit, btn_edit_in_panel_info;

    public string name_GRP;
    public int avator;
    public string disc_GRP;
    public int level_need;
    public int type_GRP;
    public int number_of_member;
    public int help_counter;
    public int week_num_help;
    

    public void set_myGroup(string record)
    {
        // Fields are read as 1 name, 2 avatar, 3 description, 4 level needed, 5 type, 6 member
        // count, 7 help count and 8 into week_num_help. Fewer than nine fields, or non-numeric
        // numbers, throw.
        string[] tokens = record.Split(';');

        for (int i = 0; i < tokens.Length - 1; i++)
        {
            print(tokens[i]);
        }

        txt_group.text = tokens[1];
        txt_group_inHeader_myGRP.text = tokens[1];

        // The display is capped at 50: a count of 62 shows "50/50" and "1/50", while
        // number_of_member keeps 62.
        if(int.Parse(tokens[6]) > 50)
        {
            txt_number_of_member.text = "50" + "/50";
            txt_tedadOnline.text = "1" + "/" + "50";
        }
        else
        {
            txt_number_of_member.text = tokens[6] + "/50";
            txt_tedadOnline.text = "1" + "/" + tokens[6];
        }
       
        name_GRP = tokens[1] + "";
        PlayerPrefs.SetString("name_GRP", name_GRP);
        avator = int.Parse(tokens[2]);
        
        disc_GRP = tokens[3] + "";
        level_need = int.Parse(tokens[4]);
        type_GRP = int.Parse(tokens[5]);
        number_of_member = int.Parse(tokens[6]);

        PlayerPrefs.SetInt("number_of_member", number_of_member);

        // Runs before tokens 7 and 8 are parsed, so help_counter and week_num_help still hold the
        // previous record's values at this point.
        if (group_mgr_in_myGroup.niaz_be_read_member == true)
        {
            group_mgr_in_myGroup.start_displayResultMyGrpBattle();
        }

        help_counter = int.Parse(tokens[7]);
        week_num_help = int.Parse(tokens[8]);
    }

    public void instantiate_panel_info_GRP()
    {
        // img_btn_temp is overwritten by every heartList help click, so this sprite is whichever
        // one was saved last.
        btn_UpdateGroups_edit.GetComponent<Image>().sprite = btn_Handeler_in_myGroup.img_btn_temp;
        // Only role 1 sees the edit button.
        if (PlayerPrefs.GetInt("role") == 1)
        {
            btn_edit_in_panel_info.gameObject.SetActive(true);
        }
        else
        {
            btn_edit_in_panel_info.gameObject.SetActive(false);
        }

        txt_GrpName_in_panel_info.text = name_GRP;
        groupCreate_in_myGroup.set_GRP_avator_panel_info_GRP_edit(avator);
        txt_GrpDisc_in_panel_info.text = disc_GRP;
        txt_GrpHelp_counter_in_panel_info.text = help_counter + "";
        txt_GrpLevelNeed_in_panel_info.text = level_need + "";
        // Type 0 shows the first label and any other value the second; the edit panel maps them to
        // tgl_public and tgl_private the same way.
        if(type_GRP == 0)
        {
            txt_GrpType_in_panel_info.text = "عمومی";
            
        }
        else
        {
            txt_GrpType_in_panel_info.text = "خصوصی";
           
        }


        // Starts a member update when the stored count differs from group_mgr's summed count, for
        // example 12 against 13. A summed count of 0 never triggers it.
        if (number_of_member != group_mgr_in_myGroup.number_of_member_sumTedadUserha && group_mgr_in_myGroup.number_of_member_sumTedadUserha != 0)
        {
            group_mgr_in_myGroup.startupdateGroup_member();
        }
    }

    public void instantiate_panel_info_GRP_edit()
    {
      btn_UpdateGroups_edit.interactable = true;
      txt_GrpName_in_panel_info_GRP_edit.text = name_GRP;
      groupCreate_in_myGroup.set_GRP_avator_panel_info_GRP_edit(avator);
      disc_GRP_Input.text = disc_GRP;
      txt_GrpLevelNeed_in_ppanel_info_GRP_edit.text = level_need + "";
      // Copies level_need into group_mgr as well as into the form.
      group_mgr_in_myGroup.level_need = level_need;
      if(type_GRP == 0)
      {
            tgl_public.isOn = true;
      }
      else
      {
            tgl_private.isOn = true;
      }
    }
}
