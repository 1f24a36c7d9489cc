/*
 * Holds references to one row's UI parts in a group member list, plus the record values parsed for
 * that row, which list scripts fill and click handlers read back.
 */
using UnityEngine;



using UnityEngine.UI;



public class userClass : MonoBehaviour
{
    /// <summary>
    /// such items in user list  in group list
    /// </summary>
    public Text txt_Rank;
    public Image bg_rank;

    public Image bg_rank2;

    public Text txt_USER;

    public Image img_Modir_role;

    public Text txt_cup;
     public Image bg_cup;

    public Text txt_helps;

    public Text txt_level;
     public Button btn_user_touch;
     public Button btn_shoot;

    public Image bg_adminControl;

    //kafsh
    public Image kafsh_boronzi;
    public Image kafsh_noghreii;
    public Image kafsh_gold;


    /// <summary>
    /// Plain copies of the record fields; changing them does not update the texts above.
    /// </summary>
    public string code_user_cls;
    public string name_user_cls;
    public string code_GRP_cls;
    public string name_GRP_cls;
    public int cup_cls;
    public int level_cls;
    public int role_cls;
}
