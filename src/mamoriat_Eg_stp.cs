/*
 * Highlights one of three star panels together with the OK button for a step key, and clears that
 * highlight when the OK handler runs. Mamuriat_Engage turns on the shared Panel_Sorting from
 * Engage_mgr, sets overrideSorting on the chosen star panel's Canvas and on btn_okMamuriat's, and
 * shows that star's pointer. clickBtn_okMamuriat_Eg then uses which pointer is visible to decide
 * what to undo.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class mamoriat_Eg_stp : MonoBehaviour
{
    //declaration of define Class
    public total_script total_in_mamoriat_Eg_stp;
    /// <summary>
    /// Only Panel_Sorting is used from this reference.
    /// </summary>
    public Engage_mgr Engage_mgr_in_mamoriat_Eg_stp;
    //End declaration of define Class

    // Panel scren Mamuriat
    public GameObject Panel_star1;
    public GameObject Panel_star2;
    public GameObject Panel_star3;

    public GameObject pikan_star1;
    public GameObject pikan_star2;
    public GameObject pikan_star3;
    /// <summary>
    /// A GameObject rather than a Button. Both the show and close steps read its Canvas component.
    /// </summary>
    public GameObject btn_okMamuriat;

    //Engage_start
    public void Mamuriat_Engage(string Eg_stp)
    {
        // The three keys map to star panels 1, 2 and 3 in turn, and any other key does nothing.
        if (Eg_stp == "goal_baraye_kasb_setare")
        {
            print("Eg_stp***************" + Eg_stp);
            Engage_mgr_in_mamoriat_Eg_stp.Panel_Sorting.SetActive(true);
            Panel_star1.GetComponent<Canvas>().overrideSorting = true;
            btn_okMamuriat.GetComponent<Canvas>().overrideSorting = true;
            pikan_star1.SetActive(true);
        }
        else
        if (Eg_stp == "shekar_setare")
        {
            print("Eg_stp***************" + Eg_stp);
            Engage_mgr_in_mamoriat_Eg_stp.Panel_Sorting.SetActive(true);
            Panel_star2.GetComponent<Canvas>().overrideSorting = true;
            btn_okMamuriat.GetComponent<Canvas>().overrideSorting = true;
            pikan_star2.SetActive(true);
        }
        else
        if (Eg_stp == "goshe_darvaze")
        {
            print("Eg_stp***************" + Eg_stp);
            Engage_mgr_in_mamoriat_Eg_stp.Panel_Sorting.SetActive(true);
            Panel_star3.GetComponent<Canvas>().overrideSorting = true;
            btn_okMamuriat.GetComponent<Canvas>().overrideSorting = true;
            pikan_star3.SetActive(true);
        }
    }

    //****************************Engage start star1
    public void clickBtn_okMamuriat_Eg()
    {


        // The visible pointer shows which star step is open. The check order is star 1, then 2,
        // then 3. Each branch hides its pointer when the step is closed, so the next step's
        // pointer is the one found.
        if (Engage_mgr_in_mamoriat_Eg_stp.Panel_Sorting.activeSelf)
        {

            if (pikan_star1.activeSelf)
            {
                // This also hides Panel_Sorting, so a second click finds it inactive and does
                // nothing.
                Engage_mgr_in_mamoriat_Eg_stp.Panel_Sorting.SetActive(false);
                Panel_star1.GetComponent<Canvas>().overrideSorting = false;
                pikan_star1.SetActive(false);
                btn_okMamuriat.GetComponent<Canvas>().overrideSorting = false;

            }
            else
                if (pikan_star2.activeSelf)
            {
                Engage_mgr_in_mamoriat_Eg_stp.Panel_Sorting.SetActive(false);
                Panel_star2.GetComponent<Canvas>().overrideSorting = false;
                pikan_star2.SetActive(false);
                btn_okMamuriat.GetComponent<Canvas>().overrideSorting = false;
            }
            else
                if (pikan_star3.activeSelf)
            {
                Engage_mgr_in_mamoriat_Eg_stp.Panel_Sorting.SetActive(false);
                Panel_star3.GetComponent<Canvas>().overrideSorting = false;
                pikan_star3.SetActive(false);
                btn_okMamuriat.GetComponent<Canvas>().overrideSorting = false;


            }


        }
    }

    //****************************End Engage start star
}
