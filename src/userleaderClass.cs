/*
 * Holds one leaderboard row's UI parts, plus the user code, name, group name and level parsed for
 * it, which userleaderList fills and its tap handler reads.
 */
using UnityEngine;
using UnityEngine.UI;

public class userleaderClass : MonoBehaviour
{
    /// <summary>
    /// such items in user list  in group list
    /// </summary>
    public Text txt_Rank;
    public Image bg_rank;
    public Image bg_rank2;
    public Text txt_USER;
    public Text txt_GRP;
    public Text txt_cup;
     public Image kadr_cup;
    public Text txt_level;
    //kafsh
    public Image kafsh_boronzi;
    public Image kafsh_noghreii;
    public Image kafsh_gold;

    public Button btn_user_touch;

    public string code_user_cls;
    public string name_user_cls;
    public string name_GRP_cls;
    public int level_cls;
}
