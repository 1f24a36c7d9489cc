/*
 * Holds the UI references of one group leaderboard row, filled in by grpleaderList.
 */
using UnityEngine;
using UnityEngine.UI;  //---- for access to ui.Text
using Backtory.Analytics;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class grpleaderClass : MonoBehaviour 
{
    public Text txt_Rank, txt_GRP, txt_Score;
    public Image bg_rank;
    public Image bg_rank2;

}
