/*
 * Reads a fixed set of integer statistics from PlayerPrefs into local variables inside the private
 * chekList method of this MonoBehaviour, and every key it reads ends in _profile.
 */
using UnityEngine;
using UnityEngine.UI;
using Backtory.Core;
using Backtory.Core.Exceptions;       // for signup  login
using Backtory.AccessControl;    // for signup  login
using Backtory.Synchronization;  //for database  and storage
using Backtory.Logging.Android;

public class cheknevisProfile : MonoBehaviour {
    /// <summary>
    /// Each GetInt call is independent of the others, so the order of the reads does not matter,
    /// and adding or removing a key affects only its own line.
    /// </summary>
    private void chekList() {
        // PlayerPrefs.GetInt returns 0 for a key that has never been saved, so on a fresh install
        // every local here starts at 0 and no read fails.
        int Name_teamGRP_profile = PlayerPrefs.GetInt("name_GRP_profile");
        int Rank_GRPUser_profile = PlayerPrefs.GetInt("rankGrpUser_profile");
        int RankUserInGRP_profile = PlayerPrefs.GetInt("rankUserInGrp_profile");

        int sumOf_TedadeBaziOnline_profile = PlayerPrefs.GetInt("sumOf_TedadeBaziOnline_profile");
        int sumOf_WinOnline_profile = PlayerPrefs.GetInt("sumOf_WinOnline_profile");
        int sumOf_LostOnline_profile = PlayerPrefs.GetInt("sumOf_LostOnline_profile");
        int recordWinOnline_profile = PlayerPrefs.GetInt("recordWinOnline_profile");
 

        int winPercentMarhaleii_profile = PlayerPrefs.GetInt("winPercentMarhaleii_profile");
        int bordMarhaleii_profile = PlayerPrefs.GetInt("bordMarhaleii_profile");
        int bakhtMarhaleii_profile = PlayerPrefs.GetInt("bakhtMarhaleii_profile");

        int recordBordMarhaleii_profile = PlayerPrefs.GetInt("recordBordMarhaleii_profile");
        int tedadGoalZadeMarhaleii_profile = PlayerPrefs.GetInt("tedadGoalZadeMarhaleii_profile");

        int nerkhShootBeGoalMarhaleii_profile = PlayerPrefs.GetInt("nerkhShootBeGoalMarhaleii_profile");

        int StarDaryaftShodeTotal_profile = PlayerPrefs.GetInt("StarDaryaftShodeTotal_profile");
        int shekarAlmasTotal_profile = PlayerPrefs.GetInt("shekarAlmasTotal_profile");
        int shekarStarDarZaminTotal_profile = PlayerPrefs.GetInt("shekarStarDarZaminTotal_profile");
        int dribleTotal_profile = PlayerPrefs.GetInt("dribleTotal_profile");

        int tedadmarhaleCUP_profile = PlayerPrefs.GetInt("tedadmarhaleCUP_profile");

        int rankLeaderKoli_profile = PlayerPrefs.GetInt("rankLeaderKoli_profile");

    }
}
