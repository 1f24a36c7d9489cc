/*
 * Runs the daily challenge on a Unity scene: on start it decides from saved PlayerPrefs whether
 * today's challenge icon is shown, then picks that weekday's challenge. The first run on a new day
 * also resets the challenge and starts its timer. When the reward is claimed, coins are added and
 * synced to the server, the leaderboard result is filled in and posted, and today is stored as
 * done. This hides the icon on later starts that same day.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public class chalesh_mgr : MonoBehaviour {

    public ruzane_chalesh ruzane_chalesh_in_chalesh_mgr;
    public group_mgr group_mgr_in_chalesh_mgr;
    public timer_chalesh timer_chalesh_in_chalesh_mgr;
    public OptionGen OptionGen_in_chalesh_mgr;

    public btn_Handeler btn_Handeler_in_chalesh_mgr;

    private string dayOfweekCurrent;
    /// <summary>
    /// Weekday number from Saturday = 1 to Friday = 7. It is set here but not read anywhere in this
    /// class.
    /// </summary>
    private int dayOfweekCurrentint;

    // Use this for initialization
    void Start()
    {
        DateTime dt = DateTime.Now;

        // if user register and challenge of today not done yet
        if (PlayerPrefs.GetInt("akharinMarhale") >= 1 && PlayerPrefs.GetInt("numChalesh_done") != dt.DayOfYear)
        {
            // Only reached when the player has at least level 1 and the day stored as done is not
            // today.
            panel_icon_chalesh.SetActive(true);

            //-------------------------------
            if (PlayerPrefs.GetInt("last_Daily_chalesh") != dt.DayOfYear)
            {
                // Storing today makes the reset below run once per day, however many times Start
                // runs.
                PlayerPrefs.SetInt("last_Daily_chalesh", dt.DayOfYear);
                // Saves the purchase count at the challenge start; daryaft_jayeze subtracts it to
                // count purchases made during the challenge.
                PlayerPrefs.SetInt("tedaKharidGhablChalesh", PlayerPrefs.GetInt("kharid_chandom"));

                ruzane_chalesh_in_chalesh_mgr.reset_ChaleshRuzane();
                timer_chalesh_in_chalesh_mgr.onClick_timer_Start();

            }
            //-------------------------------

            PersianCalendar p = new PersianCalendar();
            var persianCalendar = new CultureInfo("fa-Ir");
            //-----------------------------

            dayOfweekCurrent = p.GetDayOfWeek(dt).ToString();
            print("dayOfweekCurrent:  " + dayOfweekCurrent);
            //-----------------------------
            if (dayOfweekCurrent == "Saturday")
            {
                dayOfweekCurrentint = 1;
                ruzane_chalesh_in_chalesh_mgr.shanbe_chalesh();
            }
            else if (dayOfweekCurrent == "Sunday")
            {
                dayOfweekCurrentint = 2;
                ruzane_chalesh_in_chalesh_mgr.yekShanbe_chalesh();
            }
            else if (dayOfweekCurrent == "Monday")
            {
                dayOfweekCurrentint = 3;
                ruzane_chalesh_in_chalesh_mgr.doShanbe_chalesh();
            }
            else if (dayOfweekCurrent == "Tuesday")
            {
                dayOfweekCurrentint = 4;
                ruzane_chalesh_in_chalesh_mgr.seShanbe_chalesh();
            }
            else if (dayOfweekCurrent == "Wednesday")
            {
                dayOfweekCurrentint = 5;
                ruzane_chalesh_in_chalesh_mgr.charShanbe_chalesh();
            }
            else if (dayOfweekCurrent == "Thursday")
            {
                dayOfweekCurrentint = 6;
                ruzane_chalesh_in_chalesh_mgr.panjShanbe_chalesh();
            }
            else if (dayOfweekCurrent == "Friday")
            {
                dayOfweekCurrentint = 7;

                // Friday has no challenge, so the icon shown above is hidden again.
                panel_icon_chalesh.SetActive(false);
                
            }
        }

        //----
        else if (PlayerPrefs.GetInt("numChalesh_done") == dt.DayOfYear)
        {
            panel_icon_chalesh.SetActive(false);
        }
    }
    private int reward = 0;
    public GameObject panel_icon_chalesh;
    public Button btn_daryaft_jayeze;

    public GameObject Panel_tozih_Active_chalesh_Ruzane;
    //==
    public void daryaft_jayeze()
    {
        if (PlayerPrefs.GetInt("akharinMarhale") <= 40)
        {
            group_mgr_in_chalesh_mgr.btn_avatar_profile.GetComponent<motion_zaraban_ba_stop>().ejzeScale = true;
        }
        
        btn_daryaft_jayeze.interactable = false;

        reward = 100;

        // Example: 250 stored coins become 350 with the 100 reward.
        OptionGen.itemOfOption_temp["coinNumber"] = OptionGen.itemOfOption_temp.Get<int>("coinNumber") + reward;
        PlayerPrefs.SetInt("animateCoins", reward);


        //
        PlayerPrefs.SetString("niaz_be_updateUser", "yes");
        // Pushes the updated coin total to the server.
        OptionGen_in_chalesh_mgr.update_options_on_server();

        // update leaderbord
        group_mgr_in_chalesh_mgr.name_Tur_Chalesh = "Chalesh_" + dayOfweekCurrent;
        group_mgr_in_chalesh_mgr.numSetare = -1;

        group_mgr_in_chalesh_mgr.rewardTurChalesh = reward;

        group_mgr_in_chalesh_mgr.rank_Tur_Chalesh = 1;
        group_mgr_in_chalesh_mgr.total_Time_Tur = 24;

        //--------------------------------------------
        group_mgr_in_chalesh_mgr.numKharid = PlayerPrefs.GetInt("kharid_chandom") - PlayerPrefs.GetInt("tedaKharidGhablChalesh");
        //--------------------------------------------


        PlayerPrefs.SetString("timer_on_chalesh", "false");

        DateTime dt = DateTime.Now;
        // Marks the challenge as done today, so the next Start hides the icon.
        PlayerPrefs.SetInt("numChalesh_done", dt.DayOfYear);


        btn_Handeler_in_chalesh_mgr.run_animation_coin_almas_heart();


        group_mgr_in_chalesh_mgr.start_Post_CreateTurChaleshResult();

        
        // Stops the countdown by the coroutine name "timer_dec" on the timer component.
        timer_chalesh_in_chalesh_mgr.StopCoroutine("timer_dec");
    }

    //--------------------------
    public void show_chalesh_Ruzane()
    {
        // Players at level 6 or above see the challenge description; others see the panel
        // explaining how to unlock it.
        if (PlayerPrefs.GetInt("akharinMarhale") >= 6)
            ruzane_chalesh_in_chalesh_mgr.tozih_chalesh.SetActive(true);
        else
            Panel_tozih_Active_chalesh_Ruzane.SetActive(true);
    }

}
