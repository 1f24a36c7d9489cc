using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One member row of the clan battle leaderboard; userLeaderBattleList fills it.
/// </summary>
public class userLeaderBattleClass : MonoBehaviour
{
    public Text txt_Rank;
    public Image bg_rank;
    public Text txt_USER;
    public Text txt_metrixScore;

    public Image fill_green_impression;
    public Image fill_red_impression;
    public Text txt_percent_impression;

    public Button btn_user_touch;

    public string code_user_cls;
    public string name_user_cls;
    public int metrixScore_cls;
}
