using UnityEngine;

/// <summary>
/// The level's mission list and the panels around a level's end: the replay offer and the
/// no-lives panel.
/// </summary>
public class mamuriatHaa : MonoBehaviour
{
    public GameObject listMamuruat;
    public GameObject tekrarMarhale;
    public GameObject kambubJoon;
    public bool ejaze_tekrarMarhale = true;

    /// <summary>
    /// The missions are accepted: the list closes and this attempt may offer one replay.
    /// </summary>
    public void OkMamuriat()
    {
        listMamuruat.SetActive(false);
        ejaze_tekrarMarhale = true;
    }

    /// <summary>
    /// Keeps the stars won on this level; the main page adds them to the star chest and moves to
    /// the next level.
    /// </summary>
    public void showStar()
    {
        total_script Total_script = GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();
        PlayerPrefs.SetInt("starMarhaleGHabl", Total_script.tedadStarDaryafSHode);
    }

    /// <summary>
    /// After lives were bought in the level, the no-lives panel gives way to the replay offer.
    /// </summary>
    public void rafe_Kambud()
    {
        total_script Total_script = GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();
        kambubJoon.SetActive(false);
        Total_script.omrePlayerMarhaleii = PlayerPrefs.GetInt("heartPlayerMarhaleii");
        tekrarMarhale.SetActive(true);
    }

    public void showOptionPanel()
    {
        total_script Total_script = GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();
        Total_script.Panel_hamlei_option_marhaleii.SetActive(true);
        Total_script.instanstiate_panel_hamlei_marhaleii();
    }
}
