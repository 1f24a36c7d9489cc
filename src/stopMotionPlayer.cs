/*
 * Pauses play near marker objects while both of moveX_mainPlayer's left-right flags are true. Each
 * frame it checks whether Player shares a marker's x and approaches it from lower z within a set
 * distance, while total_script.tarkib holds the matching value. A hit sets the matching
 * halate_tamrini flag, shows its image and sets Time.timeScale to 0.001. The else-if chain lets at
 * most one marker fire per frame.
 */
using UnityEngine;
using Backtory;
using UnityEngine.UI;

public class stopMotionPlayer : MonoBehaviour
{

    total_script Total_script;
    moveX_mainPlayer MoveX_mainPlayer;
    public GameObject Player, p_rast, p_chap, p_paresh1, p_paresh2, p_paresh3;
    /// <summary>
    /// Each flag lets its event fire once. ejaze_point3 is shared by all three p_paresh markers, so
    /// only the first of them reached fires.
    /// </summary>
    bool ejaze_point1 = true, ejaze_point2 = true, ejaze_point3=true;

    void Start()
    {
        Total_script =  GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();
        MoveX_mainPlayer = GameObject.FindGameObjectWithTag("mplayer").GetComponent<moveX_mainPlayer>();
    }

    void Update()
    {
        if (MoveX_mainPlayer.ejaze_harkate_left_right == true && MoveX_mainPlayer.ejaze_harkate_left_right_if == true)
        {
            // The x must match within 0.0001. The player must also be behind the marker by less
            // than 3.5 units in z: player z 10 and p_rast z 12 fires, while player z 12.5 is past
            // the marker and does not.
            if (Mathf.Abs(p_rast.transform.position.x - Player.transform.position.x) < 0.0001f && Mathf.Abs(Player.transform.position.z - p_rast.transform.position.z) < 3.5f && Player.transform.position.z < p_rast.transform.position.z && Total_script.tarkib == 41 && ejaze_point1 == true)
            {
                ejaze_point1 = false;
                Total_script.halate_tamrini_rast = true;
                Total_script.Im_tamrini_rast.gameObject.SetActive(true);
                // A scale of 0.001 makes time-scaled motion run a thousand times slower.
                Time.timeScale = 0.001f;
            }
            else if (Mathf.Abs(p_chap.transform.position.x - Player.transform.position.x) < 0.0001f && Mathf.Abs(Player.transform.position.z - p_chap.transform.position.z) < 5f && Player.transform.position.z < p_chap.transform.position.z && Total_script.tarkib == 41 && ejaze_point2 == true)
            {
                // p_chap uses a 5-unit window instead of 3.5, with the same tarkib value of 41.
                ejaze_point2 = false;
                Total_script.halate_tamrini_chap = true;
                Total_script.Im_tamrini_chap.gameObject.SetActive(true);
                Time.timeScale = 0.001f;
            }
            else if (Mathf.Abs(p_paresh1.transform.position.x - Player.transform.position.x) < 0.0001f && Mathf.Abs(Player.transform.position.z - p_paresh1.transform.position.z) < 5f && Player.transform.position.z < p_paresh1.transform.position.z && Total_script.tarkib == 42 && ejaze_point3 == true)
            {

                ejaze_point3 = false;
                Total_script.halate_tamrini_paresh = true;
                Total_script.Im_tamrini_paresh.gameObject.SetActive(true);
                Time.timeScale = 0.001f;
            }
            else if (Mathf.Abs(p_paresh2.transform.position.x - Player.transform.position.x) < 0.0001f && Mathf.Abs(Player.transform.position.z - p_paresh2.transform.position.z) < 5f && Player.transform.position.z < p_paresh2.transform.position.z && Total_script.tarkib == 42 && ejaze_point3 == true)
            {
                ejaze_point3 = false;
                Total_script.halate_tamrini_paresh = true;
                Total_script.Im_tamrini_paresh.gameObject.SetActive(true);
                Time.timeScale = 0.001f;

            }
            else if (Mathf.Abs(p_paresh3.transform.position.x - Player.transform.position.x) < 0.0001f && Mathf.Abs(Player.transform.position.z - p_paresh3.transform.position.z) < 5f && Player.transform.position.z < p_paresh3.transform.position.z && Total_script.tarkib == 42 && ejaze_point3 == true)
            {

                ejaze_point3 = false;
                Total_script.halate_tamrini_paresh = true;
                Total_script.Im_tamrini_paresh.gameObject.SetActive(true);
                Time.timeScale = 0.001f;
            }
        }
    }
}
