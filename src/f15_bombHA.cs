/*
 * Shows ten explosion objects one after another once fantezi reports that the second leg of its
 * flight is done, then ends the goal celebration. Start hides all ten objects. Update starts the
 * tartibe_enfejar coroutine every frame, but only the first run that sees
 * fantezi.residan_entehaye_harkat_dovvome_f14 as true passes the ejaze_enfejar_boombHA guard;
 * every other run exits at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class f15_bombHA : MonoBehaviour
{
    total_script Total_script;
    public fantezi fantezi_Script;

    public GameObject boomb1;
    public GameObject boomb2;
    public GameObject boomb3;
    public GameObject boomb4;
    public GameObject boomb5;
    public GameObject boomb6;
    public GameObject boomb7;
    public GameObject boomb8;
    public GameObject boomb9;
    public GameObject boomb10;
    bool ejaze_enfejar_boombHA = true;
    /// <summary>
    /// Set true 0.3 seconds after the last object appears; it is public so other code can poll it.
    /// </summary>
    public bool etmame_enfejarHA = false;



    /// <summary>
    /// Delay between successive objects. boomb1 appears at 0 s and boomb10 at 2.7 s,
    /// etmame_enfejarHA is set at 3.0 s, and the celebration-end check runs at 5.0 s.
    /// </summary>
    float time_beine_enfejarHA = 0.3f;

    // Start is called before the first frame update
    void Start()
    {
        Total_script = GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();
        // Replaces the Inspector reference with the fantezi component on that same object, so the
        // field must already point at an object that carries fantezi.
        fantezi_Script = fantezi_Script.GetComponent<fantezi>();

        boomb1.SetActive(false);
        boomb2.SetActive(false);
        boomb3.SetActive(false);
        boomb4.SetActive(false);
        boomb5.SetActive(false);
        boomb6.SetActive(false);
        boomb7.SetActive(false);
        boomb8.SetActive(false);
        boomb9.SetActive(false);
        boomb10.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        StartCoroutine("tartibe_enfejar");
    }

        IEnumerator tartibe_enfejar()
        {
            if (fantezi_Script.residan_entehaye_harkat_dovvome_f14 &&
            ejaze_enfejar_boombHA == true)
            {
                // Cleared before the first yield, so coroutines started on later frames during the
                // waits do not run the sequence again.
                ejaze_enfejar_boombHA = false;

                boomb1.SetActive(true);
                yield return new WaitForSeconds(time_beine_enfejarHA);

                boomb2.SetActive(true);
                yield return new WaitForSeconds(time_beine_enfejarHA);

                boomb3.SetActive(true);
                yield return new WaitForSeconds(time_beine_enfejarHA);

                boomb4.SetActive(true);
                yield return new WaitForSeconds(time_beine_enfejarHA);

                boomb5.SetActive(true);
                yield return new WaitForSeconds(time_beine_enfejarHA);

                boomb6.SetActive(true);
                yield return new WaitForSeconds(time_beine_enfejarHA);

                boomb7.SetActive(true);
                yield return new WaitForSeconds(time_beine_enfejarHA);

                boomb8.SetActive(true);
                yield return new WaitForSeconds(time_beine_enfejarHA);

                boomb9.SetActive(true);
                yield return new WaitForSeconds(time_beine_enfejarHA);

                boomb10.SetActive(true);
                yield return new WaitForSeconds(time_beine_enfejarHA);

                etmame_enfejarHA = true;

                yield return new WaitForSeconds(2);
            // EtmamShadiGoal is shared through total_script with the tractor path in fantezi.move,
            // so whichever path gets here first decides the outcome. showStarMarhale runs only
            // when halate_marhaleii is set and tedadGoalZade has reached minGoal_marhale;
            // otherwise endRandMarhale is raised.
            if (!Total_script.EtmamShadiGoal)
            {
                Total_script.EtmamShadiGoal = true;
                if (Total_script.halate_marhaleii && Total_script.tedadGoalZade >= Total_script.minGoal_marhale)
                {
                    fantezi_Script.showStarMarhale();
                }
                else
                {
                    Total_script.endRandMarhale = true;
                }
            }
        }
        }
}
