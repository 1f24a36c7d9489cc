using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the rows of a group list (suggested or searched) and the info panel of a tapped group.
/// </summary>
public class groupList : MonoBehaviour
{
    public group_mgr group_mgr_in_groupList;
    public btn_Handeler btn_Handeler_in_groupList;
    public groupClass groupPrefab;
    public groupClass group_cls_temp;

    public GameObject panel_info_GRP_and_member;
    public Text txt_GrpName, txt_GrpDisc, txt_GrpLevelNeed, txt_GrpType, txt_number_of_member, txt_GrpEmtiaz;

    /// <summary>
    /// Record fields by ';': 0 code, 1 name, 2 avatar, 3 description, 4 level needed, 5 type
    /// (0 public), 6 member count, as in the player's own group record.
    /// </summary>
    public void set_radifha_GRP(string record, int shomare_record)
    {
        string[] word = record.Split(';');
        for (int i = 0; i < word.Length - 1; i++)
        {
            print(word[i]);
        }

        groupClass newGRP = Instantiate(groupPrefab) as groupClass;
        newGRP.transform.SetParent(transform);
        RectTransform RectTransform_temp = newGRP.GetComponent<RectTransform>();
        Vector2 Vector2_temp = new Vector2(1f, 1f);
        RectTransform_temp.localScale = Vector2_temp;

        newGRP.code_GRP_cls = word[0];
        newGRP.name_GRP_cls = word[1];
        newGRP.avator_cls = int.Parse(word[2]);
        newGRP.disc_GRP_cls = word[3];
        newGRP.level_need_cls = int.Parse(word[4]);
        newGRP.type_GRP_cls = int.Parse(word[5]);
        newGRP.number_of_member_cls = int.Parse(word[6]);

        newGRP.txt_GRP.text = word[1];
        newGRP.txt_level_need.text = word[4];
        newGRP.txt_number_of_member.text = word[6] + "/50";
        newGRP.txt_ozviat.text = "عضویت";

        newGRP.btn_GRP_touch.onClick.AddListener(() => btn_GRP_touch_shod(newGRP));
        newGRP.btn_ozvit.onClick.AddListener(() => btn_ozvit_click(newGRP));
    }

    /// <summary>
    /// Opens the info panel of the tapped group and loads its members into it.
    /// </summary>
    public void btn_GRP_touch_shod(groupClass group_click)
    {
        group_cls_temp = group_click;

        txt_GrpName.text = group_cls_temp.name_GRP_cls;
        txt_GrpDisc.text = group_cls_temp.disc_GRP_cls;
        txt_GrpLevelNeed.text = group_cls_temp.level_need_cls + "";
        if (group_cls_temp.type_GRP_cls == 0)
        {
            txt_GrpType.text = "عمومی";
        }
        else
        {
            txt_GrpType.text = "خصوصی";
        }
        txt_number_of_member.text = group_cls_temp.number_of_member_cls + "/50";
        txt_GrpEmtiaz.text = "0";
        panel_info_GRP_and_member.SetActive(true);

        group_mgr_in_groupList.code_GRP = group_cls_temp.code_GRP_cls;
        group_mgr_in_groupList.startSearchUsersOfGroup();
    }

    /// <summary>
    /// Keeps the row's button sprite so group_mgr can put it back if the request fails.
    /// </summary>
    public void btn_ozvit_click(groupClass group_click)
    {
        group_cls_temp = group_click;
        btn_Handeler_in_groupList.img_btn_temp = group_cls_temp.btn_ozvit.GetComponent<Image>().sprite;
        group_mgr_in_groupList.startUserJoinGroup_new();
    }
}

/// <summary>
/// One row of a group list, holding the group's record for the join flow in group_mgr.
/// </summary>
public class groupClass : MonoBehaviour
{
    public Text txt_GRP;
    public Text txt_level_need;
    public Text txt_number_of_member;
    public Button btn_GRP_touch;
    public Text txt_ozviat;
    public Button btn_ozvit;

    public string code_GRP_cls;
    public string name_GRP_cls;
    public int avator_cls;
    public string disc_GRP_cls;
    public int level_need_cls;
    public int type_GRP_cls;
    public int number_of_member_cls;
}
