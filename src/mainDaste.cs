using UnityEngine;

public class mainDaste : MonoBehaviour
{
    public void startDaste()
    {
        if (PlayerPrefs.GetInt("counter_daste") == 0)
        {
            PlayerPrefs.SetInt("counter_daste", 1);
        }
        set_factorHA();
    }

    // One more lost try of the current level: the next try is made easier.
    public void tekrarAnjamShod()
    {
        PlayerPrefs.SetInt("CurentTekrarMarhale", PlayerPrefs.GetInt("CurentTekrarMarhale") + 1);
        PlayerPrefs.SetInt("counterBakht_hit_point", PlayerPrefs.GetInt("counterBakht_hit_point") + 1);
        set_factorHA();
    }

    // The level is won: its number of tries is kept and the next level starts fresh.
    public void check_daste_endMarhale()
    {
        PlayerPrefs.SetInt("Ekhtelaf_tekrarAnjamSHode", PlayerPrefs.GetInt("CurentTekrarMarhale"));
        PlayerPrefs.SetInt("CurentTekrarMarhale", 0);
        PlayerPrefs.SetInt("counterBakht_hit_point", 0);
        PlayerPrefs.SetInt("counter_daste", PlayerPrefs.GetInt("counter_daste") + 1);
        set_factorHA();
    }

    // More time, fewer free kicks and a later defensive wall for each lost try.
    void set_factorHA()
    {
        int tekrar = PlayerPrefs.GetInt("CurentTekrarMarhale");
        PlayerPrefs.SetInt("factorTekrarMarhale_zaman", tekrar * 5);
        PlayerPrefs.SetInt("factorTekrarMarhale_zarbeAzad", tekrar);
        PlayerPrefs.SetInt("factorTekrarMarhale_divarDefaii", tekrar);
    }
}
