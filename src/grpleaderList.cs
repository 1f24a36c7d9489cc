/*
 * Builds one group leaderboard row per call from a semicolon-separated record. It clones the row
 * prefab under this object and picks a medal sprite or a rank number from the record's zero-based
 * position. The row whose group code matches the one saved in PlayerPrefs is highlighted, and all
 * sprites come from the shared group_mgr.
 */
using UnityEngine;
using UnityEngine.UI;  //---- for access to ui.Text
using Backtory.Analytics;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class grpleaderList : MonoBehaviour 
{
    public group_mgr group_mgr_grpleaderList;
    public grpleaderClass grpleaderPrefab;

    /// <summary>
    /// Reads tokens[0] as the group code, tokens[1] as the name and tokens[2] as the score, so a
    /// record with fewer than three fields throws.
    /// </summary>
    public void set_radifha_grpleader(string record, int shomare_record)
    {
        string[] tokens = record.Split(';');
        for (int i = 0; i < tokens.Length - 1; i++)
        {
            print(tokens[i]);
        }

        grpleaderClass new_grpleader = Instantiate(grpleaderPrefab) as grpleaderClass;
        new_grpleader.transform.SetParent(transform);
        RectTransform rt = new_grpleader.GetComponent<RectTransform>();
        Vector2 scaleVector = new Vector2(1, 1);
        rt.localScale = scaleVector;

        new_grpleader.txt_Rank.text = "";
        // shomare_record is zero-based: 0, 1 and 2 get the three medal sprites, 4 shows "5" as
        // text. A negative value matches no branch and leaves the badge as the prefab has it.
        if ((shomare_record + 1) == 1)
        {
            new_grpleader.bg_rank.sprite = group_mgr_grpleaderList.bg_rank_arr[0];
        }
        else if ((shomare_record + 1) == 2)
        {
            new_grpleader.bg_rank.sprite = group_mgr_grpleaderList.bg_rank_arr[1];
        }
        else if ((shomare_record + 1) == 3)
        {
            new_grpleader.bg_rank.sprite = group_mgr_grpleaderList.bg_rank_arr[2];
        }
        else if ((shomare_record + 1) >= 4)
        {
            new_grpleader.bg_rank.gameObject.SetActive(false);
            new_grpleader.txt_Rank.text = (shomare_record + 1) + "";
        }

        if (tokens[0] + "" == PlayerPrefs.GetString("code_GRP"))
        {
            new_grpleader.bg_rank2.sprite = group_mgr_grpleaderList.bg_row_leaderBoard_me;
        }
        else
        {
            new_grpleader.bg_rank2.sprite = group_mgr_grpleaderList.bg_row_leaderBoard_other;
        }


        new_grpleader.txt_GRP.text = tokens[1] + "";

        new_grpleader.txt_Score.text = tokens[2] + "";
    }
	
}
