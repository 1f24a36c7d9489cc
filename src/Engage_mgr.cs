/*
 * Picks which scripted tutorial event to show, based on the player's saved level and the screen
 * that is open. Start loads the level from PlayerPrefs and scans the static eventEg_arr table to
 * fill in unlock levels and a start flag on total_script. what_is_curr_stp works out the current
 * step from which panel is active and passes it, with the saved level, to cal_Eg_stp_va_event.
 * That method finds the first matching table row, calls the step's handler with the row's event
 * name and usually records the row's done code in PlayerPrefs so the event does not fire again.
 * setHalet_Amoozesh_Eg_for_vazite_uzi reads the same table to set the tutorial flag on
 * total_script.
 */
using UnityEngine;
using ArabicSupport;

using UnityEngine.UI;

using UnityEngine.SceneManagement;

using DG.Tweening;








public class Engage_mgr : MonoBehaviour
{
    /// <summary>
    /// Shared game state: Start writes level, niaz_be_start_aval_zamin and three unlock levels into
    /// it, and setHalet_Amoozesh_Eg_for_vazite_uzi writes halet_Amoozesh_Eg.
    /// </summary>
    public total_script total_script_in_Engage_mgr;

    /// <summary>
    /// Per-step handlers; cal_Eg_stp_va_event calls the mainform, mamoriat, learnOption and
    /// selectBazikon handlers with a row's event name.
    /// </summary>
    public mainform_Eg_stp mainform_Eg_in_Engage_mgr;
    public mamoriat_Eg_stp mamoriat_Eg_in_Engage_mgr;
    public selectBazikon_Eg_stp selectBazikon_Eg_in_Engage_mgr;
    public moarefi_Eg_stp moarefi_Eg_in_Engage_mgr;
    public learnOption_Eg_stp learnOption_Eg_in_Engage_mgr;
    public gamePlay_Eg_stp gamePlay_Eg_in_Engage_mgr;
    public reload_Eg_stp reload_Eg_in_Engage_mgr;


    /// <summary>
    /// what_is_curr_stp tests these panels in this order, and the first active one decides
    /// Engage_stp, so a listMamuriat panel open over the main screen counts as mamoriat_stp.
    /// </summary>
    public GameObject Panel_listMamuriat;

    public GameObject Panel_background_mainScreen;
    public GameObject main_form;
    public GameObject Panel_option_off;
    public GameObject Panel_gamePlayMarahel;
    public GameObject Panel_payanMarhale;


    /// <summary>
    /// Overlay that gamePlay_Eg_stp switches on while the shoot tutorial is shown and off again
    /// when it closes.
    /// </summary>
    public GameObject Panel_Sorting;



    /// <summary>
    /// Step name last found by what_is_curr_stp; it keeps its previous value when none of the
    /// panels is active, and is null before the first match.
    /// </summary>
    string Engage_stp;

    /// <summary>
    /// One table row: a level, a screen step, the event name handed to that step's handler, and a
    /// done code checked against the stored progress value.
    /// </summary>
    struct eventEg_struc
    {
        public int marhale;
        public string Eg_stp;
        public string eventEg;
        /// <summary>
        /// Compared with PlayerPrefs "eventEg_arr.done". The positive codes grow with the level and
        /// within a level (51 then 52), so one stored number marks how far the player has got. Rows
        /// that leave done at 0 pass only if the stored value is below 0.
        /// </summary>
        public int done;


    }

    /// <summary>
    /// cal_Eg_stp_va_event and setHalet scan this from the front, so for a given level and step the
    /// earlier row is tried first; Start scans it from the back. Rows with a negative marhale carry
    /// negative done codes, so they pass the done test only when the stored value is lower still.
    /// </summary>
    static eventEg_struc[] eventEg_arr = new eventEg_struc[]
    {

        new eventEg_struc{marhale = 1,Eg_stp = "mainScreen_stp", eventEg = "btn_marhalei" ,done = 11},
        new eventEg_struc{marhale = 1,Eg_stp = "learnOption_stp", eventEg = "faAlShodan_gitar" ,done = 12},



        new eventEg_struc{marhale = 2,Eg_stp = "mainScreen_stp", eventEg = "SandughSetare_Eg",done = 21 },
        new eventEg_struc{marhale = 2,Eg_stp = "mamoriat_stp", eventEg = "goal_baraye_kasb_setare",done = 22},



        new eventEg_struc{marhale = 3,Eg_stp = "moarefi_stp", eventEg = "drible_zidani",done = 31},
        new eventEg_struc{marhale = 3,Eg_stp = "learnOption_stp", eventEg = "faAlShodan_cr7" ,done = 32},



        new eventEg_struc{marhale = 4,Eg_stp = "mamoriat_stp", eventEg = "shekar_setare"    ,done = 41},



        new eventEg_struc{marhale = 5,Eg_stp = "mainScreen_stp", eventEg = "Separ_sade1",done = 51},
        new eventEg_struc{marhale = 5,Eg_stp = "learnOption_stp_aval_raand", eventEg = "Amoozesh_separ",done = 52},



        new eventEg_struc{marhale = 6,Eg_stp = "mamoriat_stp", eventEg = "goshe_darvaze",done = 61},
        new eventEg_struc{marhale = 6,Eg_stp = "learnOption_stp", eventEg = "faAlShodan_gitar",done = 62},


        new eventEg_struc{marhale = 7,Eg_stp = "mainScreen_stp", eventEg = "sandugh_marhaleii",done = 71},


        new eventEg_struc{marhale = 8,Eg_stp = "learnOption_stp", eventEg = "faAlShodan_Ball_atashi",done = 81},



        new eventEg_struc{marhale = 9,Eg_stp = "mainScreen_stp", eventEg = "darvazeban_hang",done = 91},
        new eventEg_struc{marhale = 9,Eg_stp = "learnOption_stp_aval_raand", eventEg = "Amoozesh_darvazeban_hang",done = 92},



        new eventEg_struc{marhale = -1,Eg_stp = "mainScreen_stp", eventEg = "baazKardan_sanugh_setare",done = -1},



        new eventEg_struc{marhale = 12,Eg_stp = "mainScreen_stp", eventEg = "like_market",done = 121},
        new eventEg_struc{marhale = 12,Eg_stp = "learnOption_stp", eventEg = "faAlShodan_gun",done = 122},



        new eventEg_struc{marhale = 14,Eg_stp = "learnOption_stp", eventEg = "faAlShodan_cr7",done = 141},



        new eventEg_struc{marhale = 17,Eg_stp = "learnOption_stp", eventEg = "faAlShodan_gitar",done = 171},



        new eventEg_struc{marhale = 18,Eg_stp = "mainScreen_stp", eventEg = "Amoozesh_Daryaft_heart_in_inbox",done = 181},
        new eventEg_struc{marhale = 18,Eg_stp = "mainScreen_stp", eventEg = "Eshare_be_join_group_btn",done = 182},



        new eventEg_struc{marhale = 19,Eg_stp = "learnOption_stp", eventEg = "faAlShodan_Ball_atashi",done = 191},



        new eventEg_struc{marhale = 21,Eg_stp = "learnOption_stp", eventEg = "faAlShodan_cr7",done = 212},



        new eventEg_struc{marhale = 24,Eg_stp = "learnOption_stp", eventEg = "faAlShodan_tractor",done = 241},



        new eventEg_struc{marhale = 26,Eg_stp = "mainScreen_stp", eventEg = "Separ_ghodrati1",done = 261},
        new eventEg_struc{marhale = 26,Eg_stp = "learnOption_stp_aval_raand", eventEg = "Amoozesh_Separ_ghodrati1",done = 262},



        new eventEg_struc{marhale = 28,Eg_stp = "learnOption_stp", eventEg = "faAlShodan_gun",done = 281},



        new eventEg_struc{marhale = 29,Eg_stp = "learnOption_stp", eventEg = "faAlShodan_Ball_atashi",done = 291},



        new eventEg_struc{marhale = -2,Eg_stp = "mainScreen_stp", eventEg = "gift_roozane",done = -2},



        new eventEg_struc{marhale = 33,Eg_stp = "learnOption_stp", eventEg = "faAlShodan_gitar",done = 331},


        new eventEg_struc{marhale = 37,Eg_stp = "learnOption_stp", eventEg = "faAlShodan_Ball_atashi",done = 371},



        new eventEg_struc{marhale = 39,Eg_stp = "learnOption_stp", eventEg = "faAlShodan_tractor",done = 391},



        new eventEg_struc{marhale = 46,Eg_stp = "learnOption_stp", eventEg = "faAlShodan_f14",done = 461},



        new eventEg_struc{marhale = 47,Eg_stp = "learnOption_stp", eventEg = "faAlShodan_cr7",done = 471},




        new eventEg_struc{marhale = 48,Eg_stp = "learnOption_stp", eventEg = "faAlShodan_Ball_atashi",done = 481},



        new eventEg_struc{marhale = 52,Eg_stp = "learnOption_stp", eventEg = "faAlShodan_gitar",done = 521},




        new eventEg_struc{marhale = 63,Eg_stp = "learnOption_stp", eventEg = "faAlShodan_gun",done = 631},









        new eventEg_struc{marhale = 0,Eg_stp = "mainScreen_stp", eventEg = "-"},
        new eventEg_struc{marhale = 0,Eg_stp = "mamoriat_stp", eventEg = "1"},
        new eventEg_struc{marhale = 0,Eg_stp = "moarefi_stp", eventEg = "1"},
        new eventEg_struc{marhale = 0,Eg_stp = "learnOption_stp", eventEg = "1"},
        new eventEg_struc{marhale = 0,Eg_stp = "gamePlay_stp", eventEg = "1"},
        new eventEg_struc{marhale = 0,Eg_stp = "reload_stp", eventEg = "1"},







    };


    void Start()
    {
        // The level is copied first because the loop below compares each row's marhale against it.
        total_script_in_Engage_mgr.level = PlayerPrefs.GetInt("akharinMarhale");



        // Runs back to front, so if an event name sat in several rows, the row nearest the start
        // would be written last and win. Each of the three unlock names occurs once, giving
        // Separ_sade1 5, darvazeban_hang 9 and Separ_ghodrati1 26.
        for (int i = eventEg_arr.Length - 1; i >= 0; i--)
        {
            if (eventEg_arr[i].eventEg == "faAlShodan_roghan" || eventEg_arr[i].eventEg == "faAlShodan_doodza" || eventEg_arr[i].eventEg == "faAlShodan_enfejari" || eventEg_arr[i].eventEg == "faAlShodan_bazikon_tavahomi")//---------------aine if ba hamaon eventhayeiy mokhtalefi ke niaze in k eyne avale zamin be start dashte bashand mitavan por kard..hargah komak khast age dar eventhaeii niaz bud ke eyne av ale zamin niaz darad, an rashm da avale if entekhab namay
            {

                // Only a row for the saved level sets the flag; this code never sets it back to
                // false.
                if (eventEg_arr[i].marhale == total_script_in_Engage_mgr.level)
                {
                    total_script_in_Engage_mgr.niaz_be_start_aval_zamin = true;
                    print("******niaz_be_start_aval_zamin***************");
                }
            }






            if (eventEg_arr[i].eventEg == "Separ_sade1")
            {
                total_script_in_Engage_mgr.Separ_sade1_level_unlock = eventEg_arr[i].marhale;
            }
            else if (eventEg_arr[i].eventEg == "Separ_ghodrati1")
            {
                total_script_in_Engage_mgr.Separ_ghodrati1_level_unlock = eventEg_arr[i].marhale;
            }
            else if (eventEg_arr[i].eventEg == "darvazeban_hang")
            {
                total_script_in_Engage_mgr.darvazeban_hang_level_unlock = eventEg_arr[i].marhale;
            }





        }








    }
    private void Update()
    {

    }

    public void what_is_curr_stp()
    {
        int level = total_script_in_Engage_mgr.level;


        // Order matters: the checks run top to bottom and stop at the first active panel, so
        // overlapping panels resolve to the earliest one listed.
        if (Panel_listMamuriat.activeInHierarchy == true)
        {
            Engage_stp = "mamoriat_stp";

        }
        else if (Panel_background_mainScreen.activeInHierarchy == true)
        {
            Engage_stp = "mainScreen_stp";

        }
        else if (main_form.activeInHierarchy == true)
        {
            Engage_stp = "selectBazikon_stp";

        }
        else if (Panel_option_off.activeInHierarchy == true)
        {
            Engage_stp = "moarefi_stp";

        }
        else if (Panel_gamePlayMarahel.activeInHierarchy == true)
        {
            Engage_stp = "gamePlay_stp";

        }
        else if (Panel_payanMarhale.activeInHierarchy == true)
        {
            Engage_stp = "payanMarhale_stp";

        }

        print("Engage_stp***************" + Engage_stp);

        // Takes the level straight from PlayerPrefs rather than from total_script.level.
        cal_Eg_stp_va_event(PlayerPrefs.GetInt("akharinMarhale"), Engage_stp);


    }


    /// <summary>
    /// Walks the table in order and acts on the first row that meets four tests. Its level and step
    /// must match. The scene must fit the step: build index 1 for mainScreen and mamoriat, 2 for
    /// the learnOption and selectBazikon steps. Its done code must beat the stored one. The method
    /// then returns, so at most one event fires per call. Steps such as gamePlay_stp or
    /// payanMarhale_stp match none of the branches.
    /// </summary>
    public void cal_Eg_stp_va_event(int level, string Eg_stp)
    {
        Scene sceneName = SceneManager.GetActiveScene();

        for (int i = 0; i < eventEg_arr.Length; i++)
        {





            // Example: at level 2 on the main screen in scene 1, with 12 stored, the
            // SandughSetare_Eg row passes because 21 > 12, so mainform_Engage runs and 21 is
            // stored. A repeat call then fails 21 > 21 and shows nothing.
            if (eventEg_arr[i].marhale == level && eventEg_arr[i].Eg_stp == Eg_stp && Eg_stp == "mainScreen_stp" && sceneName.buildIndex == 1 && (eventEg_arr[i].done > PlayerPrefs.GetInt("eventEg_arr.done")))
            {

                mainform_Eg_in_Engage_mgr.mainform_Engage(eventEg_arr[i].eventEg);
                // The stored done value is a single global number, not one per level, so a higher
                // code saved at a later level also fails every earlier row.
                PlayerPrefs.SetInt("eventEg_arr.done", eventEg_arr[i].done); print("Engage_stp***************" + Engage_stp);




                return;
            }
            else if (eventEg_arr[i].marhale == level && eventEg_arr[i].Eg_stp == Eg_stp && Eg_stp == "mamoriat_stp" && sceneName.buildIndex == 1 && (eventEg_arr[i].done > PlayerPrefs.GetInt("eventEg_arr.done")))
            {
                mamoriat_Eg_in_Engage_mgr.Mamuriat_Engage(eventEg_arr[i].eventEg);
                PlayerPrefs.SetInt("eventEg_arr.done", eventEg_arr[i].done); print("Engage_stp***************" + Engage_stp);
                return;

            }
            else if (eventEg_arr[i].marhale == level && eventEg_arr[i].Eg_stp == Eg_stp && Eg_stp == "learnOption_stp_aval_raand" && sceneName.buildIndex == 2 && (eventEg_arr[i].done > PlayerPrefs.GetInt("eventEg_arr.done")))
            {

                // Example: at level 5, after Separ_sade1 stored 51, the Amoozesh_separ row's 52
                // passes and 52 is stored.
                learnOption_Eg_in_Engage_mgr.learnOption_Engage(eventEg_arr[i].eventEg);
                PlayerPrefs.SetInt("eventEg_arr.done", eventEg_arr[i].done); print("Engage_stp***************" + Engage_stp);
                return;

            }
            else if (eventEg_arr[i].marhale == level && eventEg_arr[i].Eg_stp == Eg_stp && Eg_stp == "learnOption_stp" && sceneName.buildIndex == 2 && (eventEg_arr[i].done > PlayerPrefs.GetInt("eventEg_arr.done")))
            {

                // Unlike the other branches, this one does not store the done code, so the event
                // can show again each time this step is checked at the same level.
                learnOption_Eg_in_Engage_mgr.learnOption_Engage(eventEg_arr[i].eventEg);
                print("Engage_stp***************" + Engage_stp);
                return;

            }
            else if (eventEg_arr[i].marhale == level && eventEg_arr[i].Eg_stp == Eg_stp && Eg_stp == "selectBazikon_stp" && sceneName.buildIndex == 2 && (eventEg_arr[i].done > PlayerPrefs.GetInt("eventEg_arr.done")))
            {
                selectBazikon_Eg_in_Engage_mgr.selectBazikon_Engage(eventEg_arr[i].eventEg);
                PlayerPrefs.SetInt("eventEg_arr.done", eventEg_arr[i].done); print("Engage_stp***************" + Engage_stp);
                return;

            }
        }
    }


    public void sandoogh_Amoozesh_dadeShod()
    {
        PlayerPrefs.SetString("SandooghSetare", "Amoozesh_dadeShod");
    }



    public void instanstiate_shodi_marhalei_Engage()
    {
        learnOption_Eg_in_Engage_mgr.instanstiate_shodi_marhalei();
    }


    /// <summary>
    /// Sets the tutorial-state flag when a learnOption_stp or learnOption_stp_aval_raand row at
    /// this level names one of the teaching events. The flag is only ever set to true, never
    /// cleared.
    /// </summary>
    public void setHalet_Amoozesh_Eg_for_vazite_uzi(int level)
    {
        // This value is fixed, so the test inside the loop always passes and rows of both
        // learnOption kinds reach the switch.
        string Eg_stp = "learnOption_stp";
        print("setHalet_Amoozesh_Eg_for_vazite_uzi--------------------------");
        for (int i = 0; i < eventEg_arr.Length; i++)
        {
            if (eventEg_arr[i].marhale == level && (eventEg_arr[i].Eg_stp == Eg_stp || eventEg_arr[i].Eg_stp == "learnOption_stp_aval_raand"))
            {
                if (Eg_stp == "learnOption_stp")
                {
                    // Example: level 5 reaches Amoozesh_separ and sets the flag, while level 1
                    // reaches faAlShodan_gitar, which leaves it unchanged. Every matching row at a
                    // level goes through the switch, and any one of them can set the flag.
                    switch (eventEg_arr[i].eventEg)
                    {
                        case "faAlShodan_gitar":
                            break;
                        case "faAlShodan_cr7":
                            break;
                        case "faAlShodan_f14":
                            break;
                        case "faAlShodan_tractor":
                            break;
                        case "faAlShodan_gun":
                            break;
                        case "Amoozesh_separ":
                            total_script_in_Engage_mgr.halet_Amoozesh_Eg = true;
                            break;
                        case "Amoozesh_Separ_ghodrati1":
                            total_script_in_Engage_mgr.halet_Amoozesh_Eg = true;
                            break;
                        case "Amoozesh_darvazeban_hang":
                            print("Amoozesh_darvazeban_hang--------------------------");
                            total_script_in_Engage_mgr.halet_Amoozesh_Eg = true;
                            break;
                        case "faAlShodan_doodza":

                            total_script_in_Engage_mgr.halet_Amoozesh_Eg = true;
                            break;
                        case "faAlShodan_roghan":
                            total_script_in_Engage_mgr.halet_Amoozesh_Eg = true;
                            break;
                        case "faAlShodan_enfejari":
                            total_script_in_Engage_mgr.halet_Amoozesh_Eg = true;
                            break;
                        case "faAlShodan_layser":
                            total_script_in_Engage_mgr.halet_Amoozesh_Eg = true;
                            break;
                        case "faAlShodan_chizkhorkardan":
                            total_script_in_Engage_mgr.halet_Amoozesh_Eg = true;
                            break;
                        case "faAlShodan_kalagh":
                            total_script_in_Engage_mgr.halet_Amoozesh_Eg = true;
                            break;
                        case "faAlShodan_ghat_bargh":
                            total_script_in_Engage_mgr.halet_Amoozesh_Eg = true;
                            break;
                        case "faAlShodan_bazikon_tavahomi":
                            total_script_in_Engage_mgr.halet_Amoozesh_Eg = true;
                            break;

                        default:
                            break;
                    }




                }


            }
        }
    }






}
