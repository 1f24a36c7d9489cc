using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Collision handler for the player's trigger: on touching an enemy with no shields left, it either
/// spends a second chance or flags the hit.
/// </summary>
public class barkhord_player_enemy : MonoBehaviour
{
    total_script Total_script;
    gamePlaySc gamePlaySc_script;

    public Animator anim;

    public separ separ_Script;

    bool ejaze_barkhord = true;

    public bool barkhord_mainPlayer_with_enemy;
     public bool barkhord_mainPlayer_with_maane;
    // Start is called before the first frame update
    void Start()
    {
        Total_script = GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();
        gamePlaySc_script = GameObject.FindGameObjectWithTag("Total").GetComponent<gamePlaySc>();
        separ_Script = separ_Script.GetComponent<separ>();
        

        // The second-chance counter is zeroed here, so a run always starts with none unless
        // something sets it after this Start runs.
        gamePlaySc_script.shanse2Bare_run = 0;  
        Random.Range(1, 4);
 



    }

    public GameObject texture_khordanZamin;

    bool ejaze_khordanZamin = true;

    /// <summary>
    /// A tackle, or the oil trap, ends the run: in a career level as a lost round, in a match as
    /// this turn's miss.
    /// </summary>
    void Update()
    {
        if (barkhord_mainPlayer_with_enemy && ejaze_khordanZamin)
        {
            ejaze_khordanZamin = false;
            if (Total_script.halate_marhaleii)
            {
                Total_script.khordanZaminMarhaleii = true;
            }
            else
            {
                Total_script.khordan_zamin = true;
            }
        }
    }

    void OnTriggerEnter(Collider other)
    {
        // Only counts as a hit when both shield counts are zero or below; any remaining shield
        // lets the contact pass and spends one shield.
        if (other.tag == "enemy_player" && Total_script.total_tedad_separ_sade <= 0 && Total_script.total_tedad_separ_ghodrati <= 0)
        {
            if (!Total_script.playWithEnemy)
            {
                texture_khordanZamin.SetActive(true);
            }
            

            if (gamePlaySc_script.shanse2Bare_run>0)
            {
                gamePlaySc_script.shanse2Bare_run--;

                // Blocks a real hit for 0.3 s after a second chance is spent, so the same contact
                // cannot also end the run.
                ejaze_barkhord = false;

                StartCoroutine("timeMohkamkari");
                StartCoroutine("timeOff_TextureBarkhord");

                // Range(1, 6) yields 1 to 5, so values 1 to 3 (three in five) pick the balans_5
                // animation and 4 or 5 pick balans_4.
                if (Random.Range(1, 6) < 4)
                {
                    // Layer -1 with normalized time 3 starts the clip past its end point rather
                    // than at its beginning.
                    anim.Play("balans_5_shans2bare", -1, 3);
                }
                else
                {
                    anim.Play("balans_4_shans2bare", -1, 3);
                }
            }
            else if(ejaze_barkhord)
            {
                barkhord_mainPlayer_with_enemy = true;

                // Stops ball movement; nothing in this class clears this flag or
                // barkhord_mainPlayer_with_enemy again.
                Total_script.ejazeHarkat_RolBall = false;
            }
        }
        else if (other.tag == "enemy_player")
        {
            separ_Script.barkhordSepar();
        }
        
    }
    IEnumerator timeMohkamkari()
    {
        yield return new WaitForSeconds(0.3f);

        ejaze_barkhord = true;

    }
    IEnumerator timeOff_TextureBarkhord()
    {
        yield return new WaitForSeconds(0.2f);

        texture_khordanZamin.SetActive(false);

    }
}
