/*
 * Turns a step key string into an on-screen guide step and later undoes it. mainform_Engage stores
 * the key and either runs the direct level-entry sequence or starts delay_mainform_Engage, which
 * finds the matching key. Most matched steps turn on the shared Panel_Sorting from Engage_mgr,
 * show a guide panel or pointer image, and set overrideSorting on the target Canvas so it takes
 * its own sort order apart from its parent. The close methods reverse one step each, and act only
 * while Panel_Sorting is still active. Some steps also add option counts through unlockOption or
 * show a league unlock panel from total_script.
 */
using System.Collections;

using DG.Tweening;

using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Only Eg_stp_temp is assigned inside this class. Each public reference must be set from outside
/// before its step runs, or the step fails when it reaches that reference.
/// </summary>
public class mainform_Eg_stp : MonoBehaviour
{
    //declaration of define Class
    public Engage_mgr Engage_mgr_in_mainform_Eg_stp;
    /// <summary>
    /// Used for options_value_masraf, goal_imgs, Option_Name_arr and update_options_on_server. The
    /// static OptionGen.itemOfOption_temp is reached through the type, not through this reference.
    /// </summary>
    public OptionGen OptionGen_in_mainform_Eg_stp;
    /// <summary>
    /// Read for level, str_lig_title and the league unlock panel and text. Written for the three
    /// mode flags in vorood_be_bazi_marhaleii_sai.
    /// </summary>
    public total_script total_script_in_mainform_Eg_stp;
    /// <summary>
    /// Used only after the inbox step closes, to swap Panel_halate_marhaleii for Scrol_inbox.
    /// </summary>
    public btn_Handeler btn_Handeler_in_mainform_Eg_stp;
    /// <summary>
    /// Used only by the tournoment_setare branch.
    /// </summary>
    public Tur_mgr Tur_mgr_in_mainform_Eg_stp;
    /// <summary>
    /// Its hamleiha_arr supplies the slot in options_value_masraf that unlockOption increases.
    /// </summary>
    public sandoogh sandoogh_in_mainform_Eg_stp;
    //End declaration of define Class
    
    
    //********************SandughSetare variables
    public GameObject Panel_sandugh_Setare;
    /// <summary>
    /// Shown with Panel_sandugh_Setare for SandughSetare_Eg. The baazKardan_sanugh_setare step
    /// raises the same chest panel without this guide.
    /// </summary>
    public GameObject Panel_Amoozesh_Sandoogh_setare;
    //********************End SandughSetare variables

    //********************sandugh_marhaleii variables
    public GameObject Panel_sandugh_marhaleii;
    /// <summary>
    /// Shown by sandugh_marhaleii and hidden by clickSandughMarhaleii_Eg.
    /// </summary>
    public GameObject Panel_Amoozesh_Sandoogh_marhaleii;
    //********************End sandugh_marhaleii variables

    //********************Panel_like_in_market variables
    public GameObject Panel_like_in_market;
    //********************Panel_like_in_market variables

    //********************Panel_unlock_new_option  variables
    public GameObject Panel_unlock_new_option;
    //********************End Panel_unlock_new_option variables

    //********************Amoozesh_Daryaft_heart_in_inbox  variables
    public GameObject Panel_Amoozesh_inbox;
    public GameObject Panel_Amoozesh_btn_marhalei;
    public GameObject Panel_Amoozesh_btn_online;
    public GameObject Panel_Amoozesh_btn_uzi;

    /// <summary>
    /// Each of these buttons needs a Canvas component, because the show and close steps call
    /// GetComponent&lt;Canvas&gt;() on it to toggle overrideSorting.
    /// </summary>
    public GameObject btn_inbox;
    public GameObject btn_online;
    public GameObject btn_join_GRP;
    public GameObject btn_marhalei;
    public GameObject btn_uzi;



    //********************End Amoozesh_Daryaft_heart_in_inbox  variables

    //********************Eshare_be_join_group_btn  variables
    public GameObject Panel_freeLives_inbox;
    //********************End Eshare_be_join_group_btn  variables

    //********************productive_state Variable
    string Eg_stp_temp;
    //********************productive_state Variable

    // Unlock_new_option
    public Image img_option_unlock;
    public Text txt_name_option_unlock;
    public Image pikan_img2;
    /// <summary>
    /// Pointer for the join-group step. It is hidden again only by close_btn_join_GRP_in_inbox.
    /// </summary>
    public Image pikan_img_in_inbox;
    public Image pikan_img_in_online;
    public Image pikan_img_btn_marhalei;
    public Image pikan_img_btn_uzi;

    /// <summary>
    /// shadi_rangarang is shown for five seconds by the option unlock steps, shadi_rangarang2 by
    /// the league unlock steps.
    /// </summary>
    public GameObject shadi_rangarang;
    public GameObject shadi_rangarang2;

    /// <summary>
    /// vorood_be_bazi_marhaleii_sai invokes the onClick of these three buttons in this order.
    /// </summary>
    public Button btn_startMarhale_normal;
    public Button btn_okMamuriat;
    public Button btn_raghib_shansi;

    //Engage_start
    public void mainform_Engage(string Eg_stp)
    {
        // The coroutine is started by name without an argument, so it reads the key from this
        // field. Its body runs up to its first yield inside this call, so whichever branch matches
        // takes effect before mainform_Engage returns.
        Eg_stp_temp = Eg_stp;
        // Only this key skips the coroutine and drives the entry sequence directly. Every other
        // key, unknown ones included, goes to delay_mainform_Engage, where an unmatched key only
        // waits.
        if (Eg_stp == "vorood_be_bazi_marhaleii_sai")
        {
            vorood_be_bazi_marhaleii_sai();
            print("vorood_be_bazi_marhaleii_sai");
        }
        else
        {
            StartCoroutine("delay_mainform_Engage");
        }
    }

    /// <summary>
    /// Compares Eg_stp_temp against each fixed key in turn, and only the first match runs. The
    /// single yield is the 0.2 s wait at the very end, after every change is made, so that wait
    /// delays none of them.
    /// </summary>
    IEnumerator delay_mainform_Engage()
    {
        if (Eg_stp_temp == "btn_chalesh_uzi")
        {

            Engage_mgr_in_mainform_Eg_stp.Panel_Sorting.SetActive(true);
            Panel_Amoozesh_btn_uzi.SetActive(true);
            btn_uzi.GetComponent<Canvas>().overrideSorting = true;
            pikan_img_btn_uzi.gameObject.SetActive(true);

        }
        else
        if (Eg_stp_temp == "btn_marhalei")
        {

            Engage_mgr_in_mainform_Eg_stp.Panel_Sorting.SetActive(true);
            Panel_Amoozesh_btn_marhalei.SetActive(true);
            btn_marhalei.GetComponent<Canvas>().overrideSorting = true;
            pikan_img_btn_marhalei.gameObject.SetActive(true);

        }
        else
        if (Eg_stp_temp == "Amoozesh_online")
        {
            Engage_mgr_in_mainform_Eg_stp.Panel_Sorting.SetActive(true);
            Panel_Amoozesh_btn_online.SetActive(true);
            btn_online.GetComponent<Canvas>().overrideSorting = true;
            pikan_img_in_online.gameObject.SetActive(true);

        }
        else
         if (Eg_stp_temp == "SandughSetare_Eg")
        {

            print("Eg_stp***************" + Eg_stp_temp);
            Engage_mgr_in_mainform_Eg_stp.Panel_Sorting.SetActive(true);
            // Here the chest panel itself gets the Canvas override, not a button.
            // clickSandughSetare_Eg clears it together with the guide panel.
            Panel_sandugh_Setare.GetComponent<Canvas>().overrideSorting = true;
            Panel_Amoozesh_Sandoogh_setare.SetActive(true);


        }
        else
        if (Eg_stp_temp == "sandugh_marhaleii")
        {
            print("Eg_stp***************" + Eg_stp_temp);
            Engage_mgr_in_mainform_Eg_stp.Panel_Sorting.SetActive(true);
            Panel_sandugh_marhaleii.GetComponent<Canvas>().overrideSorting = true;
            Panel_Amoozesh_Sandoogh_marhaleii.SetActive(true);


        }
        else
         if (Eg_stp_temp == "baazKardan_sanugh_setare")
        {
            print("Eg_stp***************" + Eg_stp_temp);
            Engage_mgr_in_mainform_Eg_stp.Panel_Sorting.SetActive(true);
            // Same as SandughSetare_Eg but without the guide panel. clickSandughSetare_Eg also
            // clears this override.
            Panel_sandugh_Setare.GetComponent<Canvas>().overrideSorting = true;


        }
        else
        if (Eg_stp_temp == "like_market")
        {
            print("Eg_stp***************" + Eg_stp_temp);
            Engage_mgr_in_mainform_Eg_stp.Panel_Sorting.SetActive(true);
            // The panel is activated before its Canvas is changed. closeLike_in_market_Eg reverses
            // both.
            Panel_like_in_market.SetActive(true);
            Panel_like_in_market.GetComponent<Canvas>().overrideSorting = true;
        }
        else
        if (Eg_stp_temp == "Separ_sade1")
        {
            print("Eg_stp***************" + Eg_stp_temp);

            // unlockOption sets the image and name before the panel is activated. The confetti
            // coroutine runs its own five-second timer apart from this one.
            unlockOption(Eg_stp_temp);
            StartCoroutine(show_particle_shadi_rangarang());
            Engage_mgr_in_mainform_Eg_stp.Panel_Sorting.SetActive(true);
            Panel_unlock_new_option.SetActive(true);
            Panel_unlock_new_option.GetComponent<Canvas>().overrideSorting = true;
        }
        else
        if (Eg_stp_temp == "Separ_ghodrati1")
        {
            print("Eg_stp***************" + Eg_stp_temp);


            // Same as Separ_sade1 except that the confetti starts last. All of these calls happen
            // in the same frame, so the order does not change what is shown.
            unlockOption(Eg_stp_temp);
            Engage_mgr_in_mainform_Eg_stp.Panel_Sorting.SetActive(true);
            Panel_unlock_new_option.SetActive(true);
            Panel_unlock_new_option.GetComponent<Canvas>().overrideSorting = true;
            StartCoroutine(show_particle_shadi_rangarang());
        }
        else
        if (Eg_stp_temp == "darvazeban_hang")
        {
            print("Eg_stp***************" + Eg_stp_temp);

            unlockOption(Eg_stp_temp); ;
            Engage_mgr_in_mainform_Eg_stp.Panel_Sorting.SetActive(true);
            Panel_unlock_new_option.SetActive(true);
            Panel_unlock_new_option.GetComponent<Canvas>().overrideSorting = true;
            StartCoroutine(show_particle_shadi_rangarang());
        }
        else
        if (Eg_stp_temp == "Amoozesh_Daryaft_heart_in_inbox")
        {
            print("Eg_stp***************" + Eg_stp_temp);
            Engage_mgr_in_mainform_Eg_stp.Panel_Sorting.SetActive(true);
            // Closed by close_Amoozesh_inbox, which then also moves to the inbox scroll and asks
            // Engage_mgr for the next step.
            Panel_Amoozesh_inbox.SetActive(true);
            btn_inbox.GetComponent<Canvas>().overrideSorting = true;
            pikan_img2.gameObject.SetActive(true);
        }
        else
        if (Eg_stp_temp == "Eshare_be_join_group_btn")
        {
            print("Eg_stp***************" + Eg_stp_temp);
            // Writes 0 to join_grp_avalinBar in PlayerPrefs as soon as this step is shown. No
            // close method here changes it back.
            PlayerPrefs.SetInt("join_grp_avalinBar", 0);
            Engage_mgr_in_mainform_Eg_stp.Panel_Sorting.SetActive(true);
            Panel_freeLives_inbox.SetActive(true);
            btn_join_GRP.GetComponent<Canvas>().overrideSorting = true;
            pikan_img_in_inbox.gameObject.SetActive(true);
        }
        else
        if (Eg_stp_temp == "tournoment_setare")
        {
            // Runs only while the PlayerPrefs string timer_on_turnoment_star is not exactly
            // "true", so a missing key also passes. Unlike the other branches, this one does not
            // touch Panel_Sorting.
            if (PlayerPrefs.GetString("timer_on_turnoment_star") != "true")
            {
                print("Eg_stp***************" + Eg_stp_temp);
                Tur_mgr_in_mainform_Eg_stp.Panel_iconturnoment_fardi.SetActive(true);
                Tur_mgr_in_mainform_Eg_stp.set_meghdarAvalie_kamel();
                Tur_mgr_in_mainform_Eg_stp.panel_turnament.SetActive(true);
                Tur_mgr_in_mainform_Eg_stp.panel_turnament_fardi_start.SetActive(true);
            }
        }
        else
        if (Eg_stp_temp == "Unlock_lig_jadid")
        {
            print("/////////Panel_Unlock_lig_jadid////");

            // Only levels 25, 50, 85, 100 and 150 show the panel, using str_lig_title entries 1 to
            // 5 in that order; for example, level 85 shows str_lig_title[3]. Any other level
            // leaves this branch with no change, and index 0 is never read here.
            if (total_script_in_mainform_Eg_stp.level == 25)
            {
                print("/////////Panel_Unlock_lig_jadid////");
                Engage_mgr_in_mainform_Eg_stp.Panel_Sorting.SetActive(true);
                total_script_in_mainform_Eg_stp.txt_lig_UNlocked.text = total_script_in_mainform_Eg_stp.str_lig_title[1];
                total_script_in_mainform_Eg_stp.Panel_Unlock_lig_jadid.SetActive(true);
                total_script_in_mainform_Eg_stp.Panel_Unlock_lig_jadid.GetComponent<Canvas>().overrideSorting = true;
                StartCoroutine(show_particle_shadi_rangarang2());

            }
            else
           if (total_script_in_mainform_Eg_stp.level == 50)
            {
                Engage_mgr_in_mainform_Eg_stp.Panel_Sorting.SetActive(true);
                total_script_in_mainform_Eg_stp.txt_lig_UNlocked.text = total_script_in_mainform_Eg_stp.str_lig_title[2];
                total_script_in_mainform_Eg_stp.Panel_Unlock_lig_jadid.SetActive(true);
                total_script_in_mainform_Eg_stp.Panel_Unlock_lig_jadid.GetComponent<Canvas>().overrideSorting = true;
                StartCoroutine(show_particle_shadi_rangarang2());
            }
            else
           if (total_script_in_mainform_Eg_stp.level == 85)
            {
                Engage_mgr_in_mainform_Eg_stp.Panel_Sorting.SetActive(true);
                total_script_in_mainform_Eg_stp.txt_lig_UNlocked.text = total_script_in_mainform_Eg_stp.str_lig_title[3];
                total_script_in_mainform_Eg_stp.Panel_Unlock_lig_jadid.SetActive(true);
                total_script_in_mainform_Eg_stp.Panel_Unlock_lig_jadid.GetComponent<Canvas>().overrideSorting = true;
                StartCoroutine(show_particle_shadi_rangarang2());
            }
            else
           if (total_script_in_mainform_Eg_stp.level == 100)
            {
                Engage_mgr_in_mainform_Eg_stp.Panel_Sorting.SetActive(true);
                total_script_in_mainform_Eg_stp.txt_lig_UNlocked.text = total_script_in_mainform_Eg_stp.str_lig_title[4];
                total_script_in_mainform_Eg_stp.Panel_Unlock_lig_jadid.SetActive(true);
                total_script_in_mainform_Eg_stp.Panel_Unlock_lig_jadid.GetComponent<Canvas>().overrideSorting = true;
                StartCoroutine(show_particle_shadi_rangarang2());
            }
            else
           if (total_script_in_mainform_Eg_stp.level == 150)
            {
                Engage_mgr_in_mainform_Eg_stp.Panel_Sorting.SetActive(true);
                total_script_in_mainform_Eg_stp.txt_lig_UNlocked.text = total_script_in_mainform_Eg_stp.str_lig_title[5];
                total_script_in_mainform_Eg_stp.Panel_Unlock_lig_jadid.SetActive(true);
                total_script_in_mainform_Eg_stp.Panel_Unlock_lig_jadid.GetComponent<Canvas>().overrideSorting = true;
                StartCoroutine(show_particle_shadi_rangarang2());
            }


        }
        // Reached after whichever branch ran, and nothing follows it.
        yield return new WaitForSeconds(0.2f);
    }

    /// <summary>
    /// Shows shadi_rangarang for five seconds, then hides it. If a second run starts inside that
    /// window, the first run still hides the object at its own five-second mark.
    /// </summary>
    IEnumerator show_particle_shadi_rangarang()
    {
        shadi_rangarang.gameObject.SetActive(true);
        yield return new WaitForSeconds(5f);
        shadi_rangarang.gameObject.SetActive(false);
    }
    /// <summary>
    /// Same five-second show and hide for shadi_rangarang2, used by the league unlock steps.
    /// </summary>
    IEnumerator show_particle_shadi_rangarang2()
    {
        shadi_rangarang2.gameObject.SetActive(true);
        yield return new WaitForSeconds(5f);
        shadi_rangarang2.gameObject.SetActive(false);
    }

    //****************************Engage start SandughSetare
    public void clickSandughSetare_Eg()
    {


        // Acts only while Panel_Sorting is active, so a click outside the guide step leaves the
        // chest panel's sorting as it is.
        if (Engage_mgr_in_mainform_Eg_stp.Panel_Sorting.activeSelf)
        {

            Panel_sandugh_Setare.GetComponent<Canvas>().overrideSorting = false;
            Engage_mgr_in_mainform_Eg_stp.Panel_Sorting.SetActive(false);
            Panel_Amoozesh_Sandoogh_setare.SetActive(false);
        }
    }
    //****************************End Engage start SandughSetare

    //**************************** Engage start SandughMarhaleii
    public void clickSandughMarhaleii_Eg()
    {


        // Reverses the sandugh_marhaleii step under the same Panel_Sorting check.
        if (Engage_mgr_in_mainform_Eg_stp.Panel_Sorting.activeSelf)
        {
            Panel_sandugh_marhaleii.GetComponent<Canvas>().overrideSorting = false;
            Engage_mgr_in_mainform_Eg_stp.Panel_Sorting.SetActive(false);
            Panel_Amoozesh_Sandoogh_marhaleii.SetActive(false);
        }
    }
    //**************************** End Engage start SandughMarhaleii

    //**************************** Engage start Like in Market
    public void closeLike_in_market_Eg()
    {


        // Reverses the like_market step: the override is cleared and the panel hidden only while
        // Panel_Sorting is active.
        if (Engage_mgr_in_mainform_Eg_stp.Panel_Sorting.activeSelf)
        {
            Panel_sandugh_marhaleii.GetComponent<Canvas>().overrideSorting = false;
            Engage_mgr_in_mainform_Eg_stp.Panel_Sorting.SetActive(false);
            Panel_like_in_market.GetComponent<Canvas>().overrideSorting = false;
            Panel_like_in_market.SetActive(false);
        }
    }
    //**************************** End Engage start Like in Market

    //**************************** unlockOption
    public void unlockOption(string optionName)
    {
        // Each recognised name adds 3 to that option's count in OptionGen.itemOfOption_temp and 3
        // to the options_value_masraf slot mapped by hamleiha_arr. It then calls
        // update_options_on_server and shows the image and name at 1-based position indx. For
        // example, Separ_sade1 uses indx 17, so goal_imgs[16] and Option_Name_arr[16]. An unknown
        // name changes nothing.
        int indx;
        if (optionName == "Separ_sade1")
        {
            indx = 17;
            // Get<int> reads the current count, and the sum is written back under the same key.
            OptionGen.itemOfOption_temp["Separ_sade1"] = OptionGen.itemOfOption_temp.Get<int>("Separ_sade1") + 3;
            // Values in hamleiha_arr are treated as 1-based, so 1 is subtracted; if
            // hamleiha_arr[12] held 5, slot 4 would gain 3.
            OptionGen_in_mainform_Eg_stp.options_value_masraf[sandoogh_in_mainform_Eg_stp.hamleiha_arr[12] - 1] += 3;
            // Called after both counts change, so the call sees the added 3.
            OptionGen_in_mainform_Eg_stp.update_options_on_server();
            img_option_unlock.sprite = OptionGen_in_mainform_Eg_stp.goal_imgs[indx - 1];
            txt_name_option_unlock.text = OptionGen_in_mainform_Eg_stp.Option_Name_arr[indx - 1];

        }
        // These are separate ifs rather than else-if, but the names are distinct, so at most one
        // branch runs per call.
        if (optionName == "Separ_ghodrati1")
        {
            indx = 27;
            OptionGen.itemOfOption_temp["Separ_ghodrati1"] = OptionGen.itemOfOption_temp.Get<int>("Separ_ghodrati1") + 3;
            OptionGen_in_mainform_Eg_stp.options_value_masraf[sandoogh_in_mainform_Eg_stp.hamleiha_arr[16] - 1] += 3;
            OptionGen_in_mainform_Eg_stp.update_options_on_server();
            img_option_unlock.sprite = OptionGen_in_mainform_Eg_stp.goal_imgs[indx - 1];
            txt_name_option_unlock.text = OptionGen_in_mainform_Eg_stp.Option_Name_arr[indx - 1];
        }
        if (optionName == "darvazeban_hang")
        {
            indx = 49;
            OptionGen.itemOfOption_temp["darvazeban_hang"] = OptionGen.itemOfOption_temp.Get<int>("darvazeban_hang") + 3;
            OptionGen_in_mainform_Eg_stp.options_value_masraf[sandoogh_in_mainform_Eg_stp.hamleiha_arr[23] - 1] += 3;
            OptionGen_in_mainform_Eg_stp.update_options_on_server();
            img_option_unlock.sprite = OptionGen_in_mainform_Eg_stp.goal_imgs[indx - 1];
            txt_name_option_unlock.text = OptionGen_in_mainform_Eg_stp.Option_Name_arr[indx - 1];
        }
    }
    //**************************** End unlockOption

    //**************************** Engage start Panel_unlock_new_option
    public void close_unlock_new_option()
    {


        // Reverses the option unlock steps. The confetti is not stopped here and hides itself when
        // its timer ends.
        if (Engage_mgr_in_mainform_Eg_stp.Panel_Sorting.activeSelf)
        {
            Engage_mgr_in_mainform_Eg_stp.Panel_Sorting.SetActive(false);
            Panel_unlock_new_option.SetActive(false);
            Panel_unlock_new_option.GetComponent<Canvas>().overrideSorting = false;
        }
    }
    //**************************** End Engage start Panel_unlock_new_option
    //**************************** Engage start Amoozesh_inbox
    public void close_Amoozesh_inbox()
    {
        // Starts the staged close so the button override can be cleared after short waits.
        StartCoroutine(delay_close_Amoozesh_inbox());

    }

    /// <summary>
    /// Hides the sorting panel, guide panel and pointer at once, then waits 0.2 s before clearing
    /// the inbox button's override, and 0.2 s more. The lines after the if also run when
    /// Panel_Sorting was already off. The whole run takes 0.6 s when the panel was active and 0.2 s
    /// otherwise.
    /// </summary>
    IEnumerator delay_close_Amoozesh_inbox()
    {
        if (Engage_mgr_in_mainform_Eg_stp.Panel_Sorting.activeSelf)
        {
            Engage_mgr_in_mainform_Eg_stp.Panel_Sorting.SetActive(false);
            Panel_Amoozesh_inbox.SetActive(false);

            pikan_img2.gameObject.SetActive(false);
            yield return new WaitForSeconds(0.2f);
            btn_inbox.GetComponent<Canvas>().overrideSorting = false;
            yield return new WaitForSeconds(0.2f);
        }
        // The inbox scroll replaces Panel_halate_marhaleii whether or not the guide step was open.
        btn_Handeler_in_mainform_Eg_stp.Panel_halate_marhaleii.SetActive(false);
        btn_Handeler_in_mainform_Eg_stp.Scrol_inbox.SetActive(true);


        yield return new WaitForSeconds(0.2f);
        // Passes the level read at this moment, after the waits, with the key mainScreen_stp.
        Engage_mgr_in_mainform_Eg_stp.cal_Eg_stp_va_event(total_script_in_mainform_Eg_stp.level, "mainScreen_stp");
    }
    //**************************** End Engage start Amoozesh_inbox

    //**************************** Engage start  Amoozesh_btn_online
    public void close_Amoozesh_online()
    {
        // Starts the staged close for the online button.
        StartCoroutine(delay_close_Amoozesh_online());

    }

    /// <summary>
    /// Same staged close as the inbox step, but nothing follows the last 0.2 s wait.
    /// </summary>
    IEnumerator delay_close_Amoozesh_online()
    {

        if (Engage_mgr_in_mainform_Eg_stp.Panel_Sorting.activeSelf)
        {
            Engage_mgr_in_mainform_Eg_stp.Panel_Sorting.SetActive(false);
            Panel_Amoozesh_btn_online.SetActive(false);
            pikan_img_in_online.gameObject.SetActive(false);
            yield return new WaitForSeconds(0.2f);
            btn_online.GetComponent<Canvas>().overrideSorting = false;
            yield return new WaitForSeconds(0.2f);
        }
    }
    //***************************** end Engage start  Amoozesh_btn_online

    //***************************** Engage start Panel_Amoozesh_btn_marhalei
    public void close_Panel_Amoozesh_btn_marhalei()
    {
        // Starts the staged close for btn_marhalei.
        StartCoroutine(delay_close_Panel_Amoozesh_btn_marhalei());

    }

    /// <summary>
    /// Hides the guide and pointer at once, then clears btn_marhalei's override 0.2 s later.
    /// </summary>
    IEnumerator delay_close_Panel_Amoozesh_btn_marhalei()
    {

        if (Engage_mgr_in_mainform_Eg_stp.Panel_Sorting.activeSelf)
        {
            Engage_mgr_in_mainform_Eg_stp.Panel_Sorting.SetActive(false);
            Panel_Amoozesh_btn_marhalei.SetActive(false);
            pikan_img_btn_marhalei.gameObject.SetActive(false);
            yield return new WaitForSeconds(0.2f);
            btn_marhalei.GetComponent<Canvas>().overrideSorting = false;
            yield return new WaitForSeconds(0.2f);
        }
    }

    //***************************** end Engage start Panel_Amoozesh_btn_marhalei

    //***************************** Engage start Panel_Amoozesh_btn_uzi
    public void close_Panel_Amoozesh_btn_uzi()
    {
        // Starts the staged close for btn_uzi.
        StartCoroutine(delay_close_Panel_Amoozesh_btn_uzi());

    }

    /// <summary>
    /// Hides the guide and pointer at once, then clears btn_uzi's override 0.2 s later.
    /// </summary>
    IEnumerator delay_close_Panel_Amoozesh_btn_uzi()
    {

        if (Engage_mgr_in_mainform_Eg_stp.Panel_Sorting.activeSelf)
        {
            Engage_mgr_in_mainform_Eg_stp.Panel_Sorting.SetActive(false);
            Panel_Amoozesh_btn_uzi.SetActive(false);
            pikan_img_btn_uzi.gameObject.SetActive(false);
            yield return new WaitForSeconds(0.2f);
            btn_uzi.GetComponent<Canvas>().overrideSorting = false;
            yield return new WaitForSeconds(0.2f);
        }
    }
    //***************************** end Engage start Panel_Amoozesh_btn_uzi
    //***************************** Engage start btn_join_GRP


    public void close_btn_join_GRP_in_inbox()
    {


        // Unlike the other button closes, this one runs synchronously, so the override is cleared
        // in the same frame.
        if (Engage_mgr_in_mainform_Eg_stp.Panel_Sorting.activeSelf)
        {
            Engage_mgr_in_mainform_Eg_stp.Panel_Sorting.SetActive(false);

            pikan_img_in_inbox.gameObject.SetActive(false);
            btn_join_GRP.GetComponent<Canvas>().overrideSorting = false;
            pikan_img_in_inbox.gameObject.SetActive(false);
        }
    }
    //***************************** end Engage start btn_join_GRP

    //**************************** Engage start vorood_be_bazi_marhaleii_sai
    public void vorood_be_bazi_marhaleii_sai()
    {
        // The flags are set before the button clicks, so they already hold when those listeners
        // run. onClick.Invoke runs each button's listeners synchronously, in the order written.
        total_script_in_mainform_Eg_stp.halate_marhaleii = true;
        total_script_in_mainform_Eg_stp.halate_Online = false;
        total_script_in_mainform_Eg_stp.halate_zarbeAzad = false;
        btn_startMarhale_normal.onClick.Invoke();
        btn_okMamuriat.onClick.Invoke();
        btn_raghib_shansi.onClick.Invoke();
        StartCoroutine(delay_instanstiate_panel_hamlei_marhaleii());
    }
    IEnumerator delay_vorood_be_bazi_marhaleii_sai()
    {
        btn_startMarhale_normal.onClick.Invoke();
        yield return new WaitForSeconds(0.2f);
        btn_okMamuriat.onClick.Invoke();
        yield return new WaitForSeconds(0.2f);
        btn_raghib_shansi.onClick.Invoke();
    }

    /// <summary>
    /// Waits 0.5 s after the clicks, then asks total_script to instantiate the panel.
    /// </summary>
    IEnumerator delay_instanstiate_panel_hamlei_marhaleii()
    {
        yield return new WaitForSeconds(0.5f);
        total_script_in_mainform_Eg_stp.instanstiate_panel_hamlei_marhaleii();
    }

    //**************************** End Engage start vorood_be_bazi_marhaleii_sai






    //**************************** Engage start Panel_Unlock_lig_jadid
    public void closePanel_Unlock_lig_jadid_Eg()
    {


        // Reverses the league unlock step. shadi_rangarang2 is not stopped and hides itself after
        // its five seconds.
        if (Engage_mgr_in_mainform_Eg_stp.Panel_Sorting.activeSelf)
        {
            total_script_in_mainform_Eg_stp.Panel_Unlock_lig_jadid.SetActive(false);
            total_script_in_mainform_Eg_stp.Panel_Unlock_lig_jadid.GetComponent<Canvas>().overrideSorting = false;
            Engage_mgr_in_mainform_Eg_stp.Panel_Sorting.SetActive(false);
        }


    }

    //**************************** End Engage start Panel_Unlock_lig_jadid
}
