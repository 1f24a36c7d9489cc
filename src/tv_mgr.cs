/*
 * Fills rows of a TV panel from semicolon-separated server records. Group results, honors, player
 * purchases and pack purchases each have a fill method, and setDeclaration appends announcement
 * text for the scrolling ticker. Each fill method splits the record, writes names into Text slots,
 * turns on icon objects and picks a row background sprite. The row index shomare_record selects
 * the slot in parallel arrays created with seven entries. The honor and purchase methods raise
 * newest_event_time_TV, which ShowTV saves through setLastSeenTv, and row 0 of each also sets its
 * tab's "updated ... ago" label.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class tv_mgr : MonoBehaviour
{
    public total_script total_script_in_tv_mgr;
    public group_mgr group_mgr_in_tv_mgr;
    public tv_mainAnim tv_mainAnim_in_tv_mgr;

    public GameObject Icon_TV_anim;

    /// <summary>
    /// ShowTV reads this to choose between opening the news and starting a load; this class never
    /// sets it.
    /// </summary>
    public bool Read_TV_done;// agar dadeha ra az server gereft. irgadan meghdaree mide.       
    /// <summary>
    /// These count the score comparisons won by the left and right group in the current record.
    /// Each insatiate_TopGrp call zeroes them first, so they never carry over between rows.
    /// </summary>
    private int counter_Left_total_result;
    private int counter_Right_total_result;

    #region record_TopGrp
    /// <summary>
    /// These are the row slots for the group-result tab. Every array here is indexed by
    /// shomare_record, so all four need an entry at that index.
    /// </summary>
    public Text[] Left_txt_GrpName_arr = new Text[7];
    public Text[] Left_txt_tedadM_arr = new Text[7];
    public Text[] Right_txt_GrpName_arr = new Text[7];
    public Text[] Right_txt_tedadM_arr = new Text[7];

    public Image[] bg_rank2_TopGrp_arr = new Image[7];
    /// <summary>
    /// The record needs at least eleven fields: 1 and 2 are group codes matched against the saved
    /// code_GRP, 3 and 4 are the group names, 5 to 7 the left scores and 8 to 10 the right scores.
    /// There is no try block, so a short record throws IndexOutOfRangeException and a non-numeric
    /// score throws FormatException out of this call before any text of the row is written.
    /// </summary>
    public void insatiate_TopGrp(string record, int shomare_record)
    {
        string[] splitedArray = record.Split(char.Parse(";"));
        // Logs every field except the last to the console, one line each.
        for (int i = 0; i < (splitedArray.Length) - 1; i++)
        {
            print(splitedArray[i]);
        }

        counter_Left_total_result = 0;
        counter_Right_total_result = 0;

        // Each of the three score pairs gives a point to the higher side and nothing on a tie.
        // Example: left 3, 1, 2 against right 1, 1, 2 gives left 1 and right 0.
        if (int.Parse(splitedArray[5]) > (int.Parse(splitedArray[8]))) { counter_Left_total_result = counter_Left_total_result + 1; } else if (int.Parse(splitedArray[5]) < (int.Parse(splitedArray[8]))) { counter_Right_total_result = counter_Right_total_result + 1; }
        if (int.Parse(splitedArray[6]) > (int.Parse(splitedArray[9]))) { counter_Left_total_result = counter_Left_total_result + 1; } else if (int.Parse(splitedArray[6]) < (int.Parse(splitedArray[9]))) { counter_Right_total_result = counter_Right_total_result + 1; }
        if (int.Parse(splitedArray[7]) > (int.Parse(splitedArray[10]))) { counter_Left_total_result = counter_Left_total_result + 1; } else if (int.Parse(splitedArray[7]) < (int.Parse(splitedArray[10]))) { counter_Right_total_result = counter_Right_total_result + 1; }


        // The row shows these win counts, not the raw scores.
        Left_txt_tedadM_arr[shomare_record].text = (counter_Left_total_result.ToString());
        Right_txt_tedadM_arr[shomare_record].text = (counter_Right_total_result.ToString());

        Left_txt_GrpName_arr[shomare_record].text = ((splitedArray[3]).ToString());
        Right_txt_GrpName_arr[shomare_record].text = ((splitedArray[4]).ToString());


        // If either group code matches the saved code_GRP, the row gets the player's own
        // highlight, so the player's group is marked on whichever side it appears.
        if ((((splitedArray[1]).ToString()) == (PlayerPrefs.GetString("code_GRP"))) || (((splitedArray[2]).ToString()) == (PlayerPrefs.GetString("code_GRP"))))//mohit goroohe ja minevisim
        {
            bg_rank2_TopGrp_arr[shomare_record].sprite = group_mgr_in_tv_mgr.bg_row_leaderBoard_me;
        }
        else//gorooh digar
        {
            bg_rank2_TopGrp_arr[shomare_record].sprite = group_mgr_in_tv_mgr.bg_row_leaderBoard_other;
        }

    }
    #endregion

    //////////////Honor/////////////////
    #region HonorLater
    public Text[] Honor_txt_UserName_arr = new Text[7];
    public Text[] Honor_txt_GrpName_arr = new Text[7];


    /// <summary>
    /// These are the icons for the honor types; insatiate_HonorLater turns on at most one per row,
    /// in the array that matches field 2.
    /// </summary>
    public GameObject[] CUP_obj_arr = new GameObject[7];
    public GameObject[] almas_obj_arr = new GameObject[7];
    public GameObject[] drible_obj_arr = new GameObject[7];
    public GameObject[] starInGamePlay_obj_arr = new GameObject[7];
    public GameObject[] bordPayapey_obj_arr = new GameObject[7];
    public GameObject[] aghayeGoal_obj_arr = new GameObject[7];
    public GameObject[] SeStar_obj_arr = new GameObject[7];

    public Image[] bg_rank2_Honor_arr = new Image[7];
    /// <summary>
    /// Reads fields 0 (user code, checked against the saved code_user), 1 (user name), 2 (honor
    /// type), 4 (group name) and 5 (event time in seconds, compared with the server time). Field 3
    /// is not read.
    /// </summary>
    public void insatiate_HonorLater(string record, int shomare_record)
    {
        // split zade shodeh
        string[] splitedArray = record.Split(char.Parse(";"));
        // shomarandeh baraye print khoroji 
        for (int i = 0; i < (splitedArray.Length) - 1; i++)
        {
            print(splitedArray[i]);
        }

        // Only row 0 sets the tab's update label, so the label's age comes from the record passed
        // in for that row.
        if (shomare_record == 0)
        {
            show_time_Tab_TV(txt_UpdateTimeHonor, ((splitedArray[5]).ToString()));
        }


        // A time that isn't a valid long is logged and skipped, leaving newest_event_time_TV
        // unchanged, and the rest of the row still fills. For row 0, a missing field 5 has already
        // thrown above, outside this try.
        try
        {
            if (newest_event_time_TV < (long.Parse(splitedArray[5])))
            {
                newest_event_time_TV = (long.Parse(splitedArray[5]));
            }
        }
        catch (System.Exception)
        {
            Debug.Log("Horrible things happened!");   
        }


        Honor_txt_UserName_arr[shomare_record].text = ((splitedArray[1]).ToString());
        Honor_txt_GrpName_arr[shomare_record].text = ((splitedArray[4]).ToString());




        // Field 2 is compared exactly, case included, and an unlisted value turns no icon on. Only
        // SetActive(true) is called here; nothing in this method turns the other icons in the row
        // off.
        if (splitedArray[2] == ("Cup_Step"))
        {
            CUP_obj_arr[shomare_record].SetActive(true);

        }
        else if (splitedArray[2] == ("Chalesh_Saturday1"))
        {
            almas_obj_arr[shomare_record].SetActive(true);
        }
        else if (splitedArray[2] == ("Chalesh_Sunday1"))
        {
            drible_obj_arr[shomare_record].SetActive(true);
        }
        else if (splitedArray[2] == ("Chalesh_Monday1"))
        {
            starInGamePlay_obj_arr[shomare_record].SetActive(true);
        }
        else if (splitedArray[2] == ("Chalesh_Tuesday1"))
        {
            bordPayapey_obj_arr[shomare_record].SetActive(true);
        }
        else if (splitedArray[2] == ("Chalesh_Wednesday1"))
        {
            aghayeGoal_obj_arr[shomare_record].SetActive(true);
        }
        else if (splitedArray[2] == ("Chalesh_Thursday1"))
        {
            SeStar_obj_arr[shomare_record].SetActive(true);
        }



        // When field 0 equals the saved code_user, the row is marked as the player's own.
        if (((splitedArray[0]).ToString()) == (PlayerPrefs.GetString("code_user")))//agar moe jazve ina bood
        {
            bg_rank2_Honor_arr[shomare_record].sprite = group_mgr_in_tv_mgr.bg_row_leaderBoard_me;
        }
        else//agar kase digar bood
        {
            bg_rank2_Honor_arr[shomare_record].sprite = group_mgr_in_tv_mgr.bg_row_leaderBoard_other;
        }
    }
    #endregion


    //////////////KharidBazikon/////////////////
    #region KharidBazikonLater
    public Text[] Bazikon_txt_UserName_arr = new Text[7];
    public Text[] Bazikon_txt_GrpName_arr = new Text[7];

    /// <summary>
    /// Holds one object per player slot; the record values "bazikon1" to "bazikon6" pick arrays 1
    /// to 6.
    /// </summary>
    public GameObject[] Bazikon0_arr = new GameObject[7];
    public GameObject[] Bazikon1_arr = new GameObject[7];
    public GameObject[] Bazikon2_arr = new GameObject[7];
    public GameObject[] Bazikon3_arr = new GameObject[7];
    public GameObject[] Bazikon4_arr = new GameObject[7];
    public GameObject[] Bazikon5_arr = new GameObject[7];
    public GameObject[] Bazikon6_arr = new GameObject[7];


    /// <summary>
    /// These are the variant overlays for each slot, chosen by field 5: "BazikonP", "BazikonE" and
    /// "BazikonT" select the Perspolis, Esteghlal and Tractor arrays of the same slot number.
    /// </summary>
    public GameObject[] Bazikon1Perspolis_arr = new GameObject[7];
    public GameObject[] Bazikon1Esteghlal_arr = new GameObject[7];
    public GameObject[] Bazikon1Tractor_arr = new GameObject[7];

    public GameObject[] Bazikon2Perspolis_arr = new GameObject[7];
    public GameObject[] Bazikon2Esteghlal_arr = new GameObject[7];
    public GameObject[] Bazikon2Tractor_arr = new GameObject[7];


    public GameObject[] Bazikon3Perspolis_arr = new GameObject[7];
    public GameObject[] Bazikon3Esteghlal_arr = new GameObject[7];
    public GameObject[] Bazikon3Tractor_arr = new GameObject[7];


    public GameObject[] Bazikon4Perspolis_arr = new GameObject[7];
    public GameObject[] Bazikon4Esteghlal_arr = new GameObject[7];
    public GameObject[] Bazikon4Tractor_arr = new GameObject[7];


    public GameObject[] Bazikon5Perspolis_arr = new GameObject[7];
    public GameObject[] Bazikon5Esteghlal_arr = new GameObject[7];
    public GameObject[] Bazikon5Tractor_arr = new GameObject[7];


    public GameObject[] Bazikon6Perspolis_arr = new GameObject[7];
    public GameObject[] Bazikon6Esteghlal_arr = new GameObject[7];
    public GameObject[] Bazikon6Tractor_arr = new GameObject[7];

    public Image[] bg_rank2_KharidBazikon_arr = new Image[7];

    /// <summary>
    /// Reads fields 0 (user code), 1 (user name), 3 (group name), 4 (player slot), 5 (variant) and
    /// 6 (event time); field 2 is not read. Example: slot "bazikon3" with variant "BazikonP" turns
    /// on Bazikon3_arr and Bazikon3Perspolis_arr at the row index.
    /// </summary>
    public void insatiate_KharidBazikonLater(string record, int shomare_record)
    {
        // split zade shodeh
        string[] splitedArray = record.Split(char.Parse(";"));
        // shomarandeh baraye print khoroji 
        for (int i = 0; i < (splitedArray.Length) - 1; i++)
        {
            print(splitedArray[i]);
        }

        if (shomare_record == 0)
        {
            show_time_Tab_TV(txt_UpdateTimeKharidBazikon, ((splitedArray[6]).ToString()));
        }

        // Handles the time the same way as the honor tab, here on field 6.
        try
        {
            if (newest_event_time_TV < (long.Parse(splitedArray[6])))
            {
                newest_event_time_TV = (long.Parse(splitedArray[6]));
            }
        }
        catch (System.Exception)
        {
            Debug.Log("Horrible things happened!");   
        }


        Bazikon_txt_UserName_arr[shomare_record].text = ((splitedArray[1]).ToString());
        Bazikon_txt_GrpName_arr[shomare_record].text = ((splitedArray[3]).ToString());

        // The slot object turns on even when field 5 matches none of the three variants, and an
        // unknown slot turns nothing on.
        if (((splitedArray[4]).ToString()) == ("bazikon1"))
        {
            Bazikon1_arr[shomare_record].SetActive(true);
            if (((splitedArray[5]).ToString()) == ("BazikonE"))
            {
                Bazikon1Esteghlal_arr[shomare_record].SetActive(true);
            }
            else if (((splitedArray[5]).ToString()) == ("BazikonP"))
            {
                Bazikon1Perspolis_arr[shomare_record].SetActive(true);
            }
            else if (((splitedArray[5]).ToString()) == ("BazikonT"))
            {

                Bazikon1Tractor_arr[shomare_record].SetActive(true);
            }


        }
        else if (((splitedArray[4]).ToString()) == ("bazikon2"))
        {
            Bazikon2_arr[shomare_record].SetActive(true);
            if (((splitedArray[5]).ToString()) == ("BazikonE"))
            {
                Bazikon2Esteghlal_arr[shomare_record].SetActive(true);
            }
            else if (((splitedArray[5]).ToString()) == ("BazikonP"))
            {
                Bazikon2Perspolis_arr[shomare_record].SetActive(true);
            }
            else if (((splitedArray[5]).ToString()) == ("BazikonT"))
            {

                Bazikon2Tractor_arr[shomare_record].SetActive(true);
            }


        }
        else if (((splitedArray[4]).ToString()) == ("bazikon3"))
        {
            Bazikon3_arr[shomare_record].SetActive(true);
            if (((splitedArray[5]).ToString()) == ("BazikonE"))
            {
                Bazikon3Esteghlal_arr[shomare_record].SetActive(true);
            }
            else if (((splitedArray[5]).ToString()) == ("BazikonP"))
            {
                Bazikon3Perspolis_arr[shomare_record].SetActive(true);
            }
            else if (((splitedArray[5]).ToString()) == ("BazikonT"))
            {
                Bazikon3Tractor_arr[shomare_record].SetActive(true);
            }

        }
        else if (splitedArray[4] == ("bazikon4"))
        {
            Bazikon4_arr[shomare_record].SetActive(true);
            if (((splitedArray[5]).ToString()) == ("BazikonE"))
            {
                Bazikon4Esteghlal_arr[shomare_record].SetActive(true);
            }
            else if (((splitedArray[5]).ToString()) == ("BazikonP"))
            {
                Bazikon4Perspolis_arr[shomare_record].SetActive(true);
            }
            else if (((splitedArray[5]).ToString()) == ("BazikonT"))
            {
                Bazikon4Tractor_arr[shomare_record].SetActive(true);
            }

        }
        else if (((splitedArray[4]).ToString()) == ("bazikon5"))
        {
            Bazikon5_arr[shomare_record].SetActive(true);
            if (((splitedArray[5]).ToString()) == ("BazikonE"))
            {
                Bazikon5Esteghlal_arr[shomare_record].SetActive(true);
            }
            else if (((splitedArray[5]).ToString()) == ("BazikonP"))
            {
                Bazikon5Perspolis_arr[shomare_record].SetActive(true);
            }
            else if (((splitedArray[5]).ToString()) == ("BazikonT"))
            {
                Bazikon5Tractor_arr[shomare_record].SetActive(true);
            }

        }
        else if (((splitedArray[4]).ToString()) == ("bazikon6"))
        {
            Bazikon6_arr[shomare_record].SetActive(true);
            if (((splitedArray[5]).ToString()) == ("BazikonE"))
            {
                Bazikon6Esteghlal_arr[shomare_record].SetActive(true);
            }
            else if (((splitedArray[5]).ToString()) == ("BazikonP"))
            {
                Bazikon6Perspolis_arr[shomare_record].SetActive(true);
            }
            else if (((splitedArray[5]).ToString()) == ("BazikonT"))
            {
                Bazikon6Tractor_arr[shomare_record].SetActive(true);
            }

        }

        if (((splitedArray[0]).ToString()) == (PlayerPrefs.GetString("code_user")))//agar moe jazve ina bood
        {
            bg_rank2_KharidBazikon_arr[shomare_record].sprite = group_mgr_in_tv_mgr.bg_row_leaderBoard_me;
        }
        else//agar kase digar bood
        {
            bg_rank2_KharidBazikon_arr[shomare_record].sprite = group_mgr_in_tv_mgr.bg_row_leaderBoard_other;
        }
    }
    #endregion

    //////////////KharidPack/////////////////
    #region PackLater
    public Text[] Pack_txt_UserName_arr = new Text[7];
    public Text[] Pack_txt_GrpName_arr = new Text[7];


    /// <summary>
    /// Holds the pack panels; field 4 of a pack record selects at most one of these per row by
    /// exact name match.
    /// </summary>
    public GameObject[] Panel_baste_ebtedaei_arr = new GameObject[7];
    public GameObject[] Panel_baste_jazab_arr = new GameObject[7];
    public GameObject[] Panel_baste_khafan_arr = new GameObject[7];
    public GameObject[] Panel_baste_uzi_arr = new GameObject[7];
    public GameObject[] Panel_baste_Herfeiha_arr = new GameObject[7];
    public GameObject[] Panel_baste_syberiai_arr = new GameObject[7];


    public Image[] bg_rank2_Pack_arr = new Image[7];
    /// <summary>
    /// Reads fields 0 (user code), 1 (user name), 3 (group name), 4 (pack name) and 5 (event time).
    /// The label, time and highlight logic match the honor tab.
    /// </summary>
    public void insatiate_PackLater(string record, int shomare_record)
    {
        // split zade shodeh
        string[] splitedArray = record.Split(char.Parse(";"));
        // shomarandeh baraye print khoroji 
        for (int i = 0; i < (splitedArray.Length) - 1; i++)
        {
            print(splitedArray[i]);
        }

        if (shomare_record == 0)
        {
            show_time_Tab_TV(txt_UpdateTimeKharidPack, ((splitedArray[5]).ToString()));
        }

        try
        {
            if (newest_event_time_TV < (long.Parse(splitedArray[5])))
            {
                newest_event_time_TV = (long.Parse(splitedArray[5]));
            }
        }
        catch (System.Exception)
        {
            Debug.Log("Horrible things happened!");   
        }


        Pack_txt_UserName_arr[shomare_record].text = ((splitedArray[1]).ToString());
        Pack_txt_GrpName_arr[shomare_record].text = ((splitedArray[3]).ToString());


        // As with the other tabs, only SetActive(true) is called here, and a pack name outside the
        // six listed turns nothing on.
        if (splitedArray[4] == ("baste_ebtedaei"))
        {
            Panel_baste_ebtedaei_arr[shomare_record].SetActive(true);
        }
        else if (splitedArray[4] == ("baste_jazab"))
        {
            Panel_baste_jazab_arr[shomare_record].SetActive(true);
        }
        else if (splitedArray[4] == ("baste_khafan"))
        {
            Panel_baste_khafan_arr[shomare_record].SetActive(true);
        }
        else if (splitedArray[4] == ("baste_uzi"))
        {
            Panel_baste_uzi_arr[shomare_record].SetActive(true);
        }
        else if (splitedArray[4] == ("baste_Herfeiha"))
        {
            Panel_baste_Herfeiha_arr[shomare_record].SetActive(true);
        }
        else if (splitedArray[4] == ("baste_syberiai"))
        {
            Panel_baste_syberiai_arr[shomare_record].SetActive(true);
        }




        if (((splitedArray[0]).ToString()) == (PlayerPrefs.GetString("code_user")))//agar moe jazve ina bood
        {
            bg_rank2_Pack_arr[shomare_record].sprite = group_mgr_in_tv_mgr.bg_row_leaderBoard_me;
        }
        else//agar kase digar bood
        {
            bg_rank2_Pack_arr[shomare_record].sprite = group_mgr_in_tv_mgr.bg_row_leaderBoard_other;
        }
    }
    #endregion


    #region setDeclaration
    public Text txt_Declaration;
    /// <summary>
    /// Holds the largest event time in seconds seen across honor, player and pack records. It
    /// starts at 0 and this class only ever raises it.
    /// </summary>
    public long newest_event_time_TV = 0;

    public string MessageHa;

    /// <summary>
    /// Reads only field 1, the announcement text. Each call puts four spaces before the old text
    /// and four before the new part, so the front padding grows: starting empty, "A" then "B" gives
    /// twelve spaces, "A", four spaces, "B".
    /// </summary>
    public void setDeclaration(string record, int shomare_record)
    {
        // split zade shodeh
        string[] splitedArray = record.Split(char.Parse(";"));
        // shomarandeh baraye print khoroji 
        for (int i = 0; i < (splitedArray.Length) - 1; i++)
        {
            print(splitedArray[i]);
        }

        {
            // Adds only the announcement's own length, not the padding, to tedadCh_MassageUP_TV;
            // massageUP_TV multiplies that count by 0.25 to lengthen its scroll time.
            total_script_in_tv_mgr.tedadCh_MassageUP_TV = total_script_in_tv_mgr.tedadCh_MassageUP_TV + ((splitedArray[1]).ToString()).Length;
            MessageHa = ("    " + MessageHa + "    " + ((splitedArray[1]).ToString()));
        }


    }
    #endregion


    public Text txt_UpdateTimeHonor;
    public Text txt_UpdateTimeKharidBazikon;
    public Text txt_UpdateTimeKharidPack;
    /// <summary>
    /// Computes the age as server time (group_mgr.timeServer2) minus the event time, both in
    /// seconds, and shows only its largest nonzero unit. A zero or negative age, or a value that
    /// won't parse, leaves the label unchanged, and parse errors are only logged.
    /// </summary>
    public void show_time_Tab_TV(Text txt_UpdateTime, string time_payam)
    {
        try
        {
            long serverTime = long.Parse(group_mgr.timeServer2);
            long startTime = long.Parse(time_payam);
            long time = serverTime - startTime;
            if (time > 0)
            {
                // to native DateTime structure 
                TimeSpan t = TimeSpan.FromSeconds(double.Parse(time.ToString()));
                // Building a DateTime from the age counts forward from 1 January of year 1, so
                // year, month and day are one-based, hence the minus one below; hour, minute and
                // second are used as they are. Example: 90000 s is 1 day 1 hour, which lands on
                // day 2, so the label reads 1 day. 10800 s stays on day 1 and reads 3 hours, and
                // 40 days lands in February and reads 1 month.
                DateTime d = new DateTime(t.Ticks);
                if (d.Year > 1)
                {
                    txt_UpdateTime.text = "آپدیت: " + (d.Year - 1).ToString() + " سال پیش ";
                }
                else if (d.Month > 1)
                {
                    txt_UpdateTime.text = "آپدیت: " + (d.Month - 1).ToString() + " ماه پیش ";
                }
                else if (d.Day > 1)
                {
                    txt_UpdateTime.text = "آپدیت: " + (d.Day - 1).ToString() + " روز پیش ";
                }
                else if (d.Hour > 0)
                {
                    txt_UpdateTime.text = "آپدیت: " + (d.Hour.ToString()) + " ساعت پیش ";
                }
                else if (d.Minute > 0)
                {
                    txt_UpdateTime.text = "آپدیت: " + (d.Minute.ToString()) + " دقیق پیش ";
                }
                else if (d.Second > 0)
                {
                    txt_UpdateTime.text = "آپدیت: " + (d.Second.ToString()) + " ثانیه پیش ";
                }
            }
        }
        catch (System.Exception)
        {
            Debug.Log("Horrible things happened!");   
        }
    }




    /// <summary>
    /// When the data has been read, shows the news and records newest_event_time_TV as last seen.
    /// Otherwise, shows the network check panel and asks group_mgr to start the TV load.
    /// </summary>
    public void ShowTV()
    {
        if (Read_TV_done == true)
        {
            tv_mainAnim_in_tv_mgr.showAkhbar();
            setLastSeenTv();
        }
        else
        {
            total_script_in_tv_mgr.panel_check_net.SetActive(true);
            group_mgr_in_tv_mgr.start_displayTV_Total();
        }
    }

    //////////////////////////////////////////
    public void setLastSeenTv()
    {
        // Saves the value as a string under "last_Seen_TV", so readers must parse it back to a
        // long.
        PlayerPrefs.SetString("last_Seen_TV", newest_event_time_TV.ToString());
    }
}
