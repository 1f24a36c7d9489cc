using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The web high-score tables: all-time, this week and last week, each with a top list and the
/// player's own row, filled from HSController's replies. Also holds the player's invite code.
/// </summary>
public class btnRelateBacktory : MonoBehaviour
{
    public static string code_invite_in_RelateBacktory;

    public Text[] txt_name_Top, txt_cup_Top;
    public Text[] txt_name_Top_haftegi, txt_cup_Top_haftegi;
    public Text[] txt_name_Top_haftegi_gozashte, txt_cup_Top_haftegi_gozashte;

    public Text txt_rank_My, txt_name_My, txt_cup_My;
    public Text txt_rank_My_haftegi, txt_name_My_haftegi, txt_cup_My_haftegi;
    public Text txt_rank_My_haftegi_gozashte, txt_name_My_haftegi_gozashte, txt_cup_My_haftegi_gozashte;

    /// <summary>
    /// A top-list record is "name;cup": it goes to row shomare_record, while the table has rows.
    /// </summary>
    public void set_radifhaye_Top_leaderboard_in_ui(int shomare_record, string record)
    {
        set_radif(txt_name_Top, txt_cup_Top, shomare_record, record);
    }

    public void set_radifhaye_Top_leaderboard_in_ui_haftegi(int shomare_record, string record)
    {
        set_radif(txt_name_Top_haftegi, txt_cup_Top_haftegi, shomare_record, record);
    }

    public void set_radifhaye_Top_leaderboard_in_ui_haftegi_gozashte(int shomare_record, string record)
    {
        set_radif(txt_name_Top_haftegi_gozashte, txt_cup_Top_haftegi_gozashte, shomare_record, record);
    }

    /// <summary>
    /// The player's record is "rank;name;cup".
    /// </summary>
    public void set_radifhaye_My_leaderboard_in_ui(string record)
    {
        set_radif_My(txt_rank_My, txt_name_My, txt_cup_My, record);
    }

    public void set_radifhaye_My_leaderboard_in_ui_haftegi(string record)
    {
        set_radif_My(txt_rank_My_haftegi, txt_name_My_haftegi, txt_cup_My_haftegi, record);
    }

    // Started by name; waits a frame so last week's top list is filled first.
    IEnumerator set_radifhaye_My_leaderboard_in_ui_haftegi_gozashte(string record)
    {
        yield return null;
        set_radif_My(txt_rank_My_haftegi_gozashte, txt_name_My_haftegi_gozashte, txt_cup_My_haftegi_gozashte, record);
    }

    void set_radif(Text[] txt_name, Text[] txt_cup, int shomare_record, string record)
    {
        string[] word = record.Split(';');
        if (shomare_record < txt_name.Length)
        {
            txt_name[shomare_record].text = word[0];
            txt_cup[shomare_record].text = word[1];
        }
    }

    void set_radif_My(Text txt_rank, Text txt_name, Text txt_cup, string record)
    {
        string[] word = record.Split(';');
        txt_rank.text = word[0];
        txt_name.text = word[1];
        txt_cup.text = word[2];
    }
}
