using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The clan battle score board: the three battle scores of the player's group and of the rival.
/// </summary>
public class resultGrpBattle : MonoBehaviour
{
    public Text txt_My_metrix1, txt_My_metrix2, txt_My_metrix3;
    public Text txt_harif_metrix1, txt_harif_metrix2, txt_harif_metrix3;

    public int sum_My_metrix1, sum_My_metrix2, sum_My_metrix3;
    public int sum_harif_metrix1, sum_harif_metrix2, sum_harif_metrix3;
    public int Count_User_My;
    public int Count_User_harif;

    /// <summary>
    /// One record per group: 0 group code, 1 to 3 the group's sums of metrix1 to metrix3, 4 the
    /// number of its members in the battle. The player's own group code picks the side.
    /// </summary>
    public void set_resultGrpBattle(string record)
    {
        string[] word = record.Split(';');
        for (int i = 0; i < word.Length - 1; i++)
        {
            print(word[i]);
        }

        if (word[0] == PlayerPrefs.GetString("code_GRP"))
        {
            sum_My_metrix1 = int.Parse(word[1]);
            sum_My_metrix2 = int.Parse(word[2]);
            sum_My_metrix3 = int.Parse(word[3]);
            Count_User_My = int.Parse(word[4]);

            txt_My_metrix1.text = word[1];
            txt_My_metrix2.text = word[2];
            txt_My_metrix3.text = word[3];
        }
        else
        {
            sum_harif_metrix1 = int.Parse(word[1]);
            sum_harif_metrix2 = int.Parse(word[2]);
            sum_harif_metrix3 = int.Parse(word[3]);
            Count_User_harif = int.Parse(word[4]);

            txt_harif_metrix1.text = word[1];
            txt_harif_metrix2.text = word[2];
            txt_harif_metrix3.text = word[3];
        }
    }

    /// <summary>
    /// Compares the shown scores of each metric: the side behind turns red, the side ahead or
    /// level stays white.
    /// </summary>
    public void set_resultGrpBattle_color()
    {
        rang_metrix(txt_My_metrix1, txt_harif_metrix1);
        rang_metrix(txt_My_metrix2, txt_harif_metrix2);
        rang_metrix(txt_My_metrix3, txt_harif_metrix3);
    }

    void rang_metrix(Text txt_My, Text txt_harif)
    {
        int my = int.Parse(txt_My.text);
        int harif = int.Parse(txt_harif.text);
        txt_My.color = (my < harif) ? Color.red : Color.white;
        txt_harif.color = (harif < my) ? Color.red : Color.white;
    }
}
