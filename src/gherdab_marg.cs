/*
 * Works as a hazard trigger that reads and spends the shield-like counters in total_script. If a
 * "Ball" enters while both counters are at zero or below, the ball is captured. It is parented to
 * Vortex, the Vortex animator starts, the ball's movement flags are cleared, and 0.8 s later the
 * shared collision flag is set. Otherwise one count is spent, a particle plays and mianBody is
 * destroyed, while ejaze stays true.
 */
using UnityEngine;
using System.Collections;

public class gherdab_marg : MonoBehaviour
{
    total_script Total_script;
    barkhord_player_enemy Barkhord_player_enemy;

    public bool activeVortex;
    public GameObject Vortex;
    public GameObject animVortex;
    public GameObject mianBody;

    bool ejaze = true;


    void Start()
    {
        Total_script = GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();
        Barkhord_player_enemy = GameObject.FindGameObjectWithTag("boxcolider_barkhord").GetComponent<barkhord_player_enemy>();
    }

    void OnTriggerEnter(Collider other)
    {
        if (ejaze)
        {
            if (other.tag == "Ball" || other.tag == "rigidBody")
            {
                if (other.tag == "Ball")
                {
                    // Capture needs both counters at zero or below, and it latches through ejaze.
                    if (Total_script.total_tedad_separ_sade <= 0 && Total_script.total_tedad_separ_ghodrati <= 0)
                    {
                        Total_script.ejazeHarkat_RolBall = false;

                        StartCoroutine("barkhordPlayerEnemy");
                        activeVortex = true;
                        ejaze = false;
                        // Once parented, the ball moves with Vortex's animated transform.
                        other.transform.parent = Vortex.transform;

                        animVortex.GetComponent<Animator>().enabled = true;

                        other.GetComponent<PlayerControllerBall>().into_gerdab = true;
                        other.GetComponent<PlayerControllerBall>().runStatePlayer = false;
                    }
                    else
                    {
                        // The sade count is spent before ghodrati. With sade at 1 and ghodrati at
                        // 2, the first hit leaves 0 and 2, and the next hit takes ghodrati down to
                        // 1.
                        if (Total_script.total_tedad_separ_sade > 0)
                        {
                            other.GetComponent<PlayerControllerBall>().particle_ordangi.SetActive(false);
                            other.GetComponent<PlayerControllerBall>().particle_ordangi.SetActive(true);

                            Total_script.total_tedad_separ_sade--;
                            Destroy(mianBody);

                        }
                        else if (Total_script.total_tedad_separ_ghodrati > 0)
                        {
                            other.GetComponent<PlayerControllerBall>().particle_ordangi.SetActive(false);
                            other.GetComponent<PlayerControllerBall>().particle_ordangi.SetActive(true);

                            Total_script.total_tedad_separ_ghodrati--;
                            Destroy(mianBody);
                        }
                    }




                }
            }
        }

    }

    /// <summary>
    /// The 0.8 s delay holds back the collision flag, which enemyFantezi_1 reads to stop its push
    /// and its model swap.
    /// </summary>
    IEnumerator barkhordPlayerEnemy()
    {
        yield return new WaitForSeconds(0.8f);
        Barkhord_player_enemy.barkhord_mainPlayer_with_enemy = true;
    }

}
