using UnityEngine;

public class taraaz : MonoBehaviour
{
    public total_script Total_script;
    public Main_marhaleHA Main_marhaleHA_Script;

    public void generat_minGoal()
    {
        int level = Total_script.level;
        // A level keeps its goal count and time until it is won; goalZade_payani clears the saved
        // values. Each lost try (mainDaste) adds to the time.
        if (PlayerPrefs.GetInt("akharinMarhaleMinGoal") <= 0)
        {
            int minGoal = 1 + level / 10;
            if (minGoal > 5)
            {
                minGoal = 5;
            }
            PlayerPrefs.SetInt("akharinMarhaleMinGoal", minGoal);
            PlayerPrefs.SetInt("time_AkharinMarhale", minGoal * 25 + PlayerPrefs.GetInt("factorTekrarMarhale_zaman"));
        }
        Total_script.minGoal_marhale = PlayerPrefs.GetInt("akharinMarhaleMinGoal");
        Total_script.timeMarhale = PlayerPrefs.GetInt("time_AkharinMarhale");

        // Round types: an open-play round is 0, a free kick is -1. From level 5 every few rounds
        // is a free kick, fewer of them after lost tries.
        int faseleZarbeAzad = 3 + PlayerPrefs.GetInt("factorTekrarMarhale_zarbeAzad");
        for (int i = 0; i < Total_script.tarkib_RandGOAL.Length; i++)
        {
            if (level >= 5 && i > 1 && i % faseleZarbeAzad == 0)
            {
                Total_script.tarkib_RandGOAL[i] = -1;
            }
            else
            {
                Total_script.tarkib_RandGOAL[i] = 0;
            }
        }

        Main_marhaleHA_Script.generatMinGoal_anjamShod();
    }
}
