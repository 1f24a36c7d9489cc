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

        generat_mamuriat(level, Total_script.minGoal_marhale >= faseleZarbeAzad && level >= 5);
        Main_marhaleHA_Script.generatMinGoal_anjamShod();
    }

    // The missions by the name that pays their star; each one's target sits in mamuriat[2 + its index].
    static readonly string[] mamuriat_name = { "gusheDarvaze2", "gusheDarvaze3", "Drible", "ShekarSetare", "ShekarAlmas", "shootSarii" };

    /// <summary>
    /// The missions for stars 2 and 3. A level keeps them until it is won, like its goal count
    /// (goalZade_payani clears set_mamuriatHA). As the tutorial brings them in, star 2 is picking up
    /// stars from level 4 and star 3 a goal corner at level 6; past level 6 each star draws one of
    /// the missions it can pay. The diamond needs a free kick among the level's rounds.
    /// </summary>
    void generat_mamuriat(int level, bool zarbeAzad)
    {
        if (PlayerPrefs.GetInt("set_mamuriatHA") == 0)
        {
            string star2 = level >= 4 ? "ShekarSetare" : "";
            string star3 = level >= 6 ? "gusheDarvaze3" : "";
            if (level > 6)
            {
                star2 = mamuriat_name[pick_mamuriat(0, "", zarbeAzad)];
                star3 = mamuriat_name[pick_mamuriat(1, star2, zarbeAzad)];
            }
            for (int k = 2; k < 8; k++)
            {
                PlayerPrefs.SetInt("mamuriat" + k, 0);
            }
            foreach (string name in new[] { star2, star3 })
            {
                int k = 2 + System.Array.IndexOf(mamuriat_name, name);
                if (name == "gusheDarvaze2" || name == "gusheDarvaze3")
                {
                    // tens digit: the hits needed; ones digit: the corner rule (1-8)
                    PlayerPrefs.SetInt("mamuriat" + k, 10 + Random.Range(1, 9));
                }
                else if (name == "Drible")
                {
                    PlayerPrefs.SetInt("mamuriat" + k, Total_script.minGoal_marhale);
                }
                else if (name != "")
                {
                    PlayerPrefs.SetInt("mamuriat" + k, 1);
                }
            }
            PlayerPrefs.SetString("mamuriatStar_2", star2);
            PlayerPrefs.SetString("mamuriatStar_3", star3);
            PlayerPrefs.SetInt("set_mamuriatHA", 1);
        }
        Total_script.mamuriatStar_2 = PlayerPrefs.GetString("mamuriatStar_2");
        Total_script.mamuriatStar_3 = PlayerPrefs.GetString("mamuriatStar_3");
        for (int k = 2; k < 8; k++)
        {
            Total_script.mamuriat[k] = PlayerPrefs.GetInt("mamuriat" + k);
        }
    }

    // A mission for star 2 or 3: not the other star's corner, nor the mission star 2 already has.
    int pick_mamuriat(int corner, string taken, bool zarbeAzad)
    {
        int n;
        do
        {
            n = Random.Range(0, mamuriat_name.Length);
        }
        while (n == 1 - corner || mamuriat_name[n] == taken || (n == 4 && !zarbeAzad));
        return n;
    }
}
