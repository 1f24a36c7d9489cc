/*
 * Triggers the main player's reaction animation after a missed shot or when the shot timer runs
 * out, with one one-shot guard shared by both. Shoot_katdar.resetAnimNarahati re-enables the guard
 * and clears the shared flags. It is checked first, so a reset and a new trigger can happen in the
 * same frame.
 */
using UnityEngine;

public class goalNashodan_mainPlayer : MonoBehaviour
{
    total_script Total_script;
    private Animator anim;
    bool ejaze_narahati = true;
    public Shoot_katdar Shoot_katdar_Script;
    // Start is called before the first frame update
    void Start()
    {
        Total_script = GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();
        anim = GetComponent<Animator>();
        Shoot_katdar_Script = Shoot_katdar_Script.GetComponent<Shoot_katdar>();
    }

    // Update is called once per frame
    void Update()
    {
          if (Shoot_katdar_Script.resetAnimNarahati)
            {
            Total_script.etmame_time_shoot = false;
            Shoot_katdar_Script.resetAnimNarahati = false;
            ejaze_narahati = true;
            Shoot_katdar_Script.goal_nashod_haji = false;
        }

        // The missed-shot trigger requires the timer not to have expired. When both are true, it
        // is skipped and etmamZamanSHoot plays instead.
        if (Shoot_katdar_Script.goal_nashod_haji && Total_script.etmame_time_shoot == false && ejaze_narahati)
        {
            ejaze_narahati = false;
            anim.SetTrigger("narahati1");
        }
        if (Total_script.etmame_time_shoot && ejaze_narahati)
        {
            ejaze_narahati = false;
            anim.SetTrigger("etmamZamanSHoot");
        }
    }
}
