/*
 * Plays the player's shooting animations in two steps. The first is strike_foward_jog_inPlace,
 * once akhare_harkat reports r_player_akhareHarkat. The second is the shot animation, once
 * Shoot.share also sets ejaze_animation_shootHA. Each step has its own flag so it starts once, and
 * Shoot_katdar's resetAnimShoot re-arms both. While ejaze_taghire_parametrHA_hengame_bazi is set,
 * the shoot_* flags follow total_script's total_shoot_* flags every frame, and bargardoon or
 * acrobat switch sade off.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class shoot_player : MonoBehaviour
{
    private bool ejaze_play_animation_ghabl_Az_Zarbe_Nahaii = true, ejaze_play_animation = true;

    private total_script Total_script;
    private moveX_mainPlayer MoveX_mainPlayer;

    public Animator anim;

    public Shoot_katdar Shoot_katdarScript;

    public akhare_harkat akhare_harkat_Script;

    public GameObject MakaneZarbe_Sade, MakaneZarbe_bargardoon, MakaneZarbe_acrobat;

    public bool shoot_sade_bezan, shoot_bargardoon_bezan, shoot_acrobat_bezan;

    public float time_anin_shoot;

    public bool ball_bargardoon_motion, ball_acrobat_motion;

    IEnumerator shoot_animation_ghabl_Az_Zarbe_Nahaii()
    {
        // Cleared before the yield, so the Update check that starts this coroutine cannot start it
        // again on the next frame.
        ejaze_play_animation_ghabl_Az_Zarbe_Nahaii = false;

        yield return null;

        anim.Play("strike_foward_jog_inPlace", -1, 3);
        
            if (shoot_sade_bezan) 
            {
                 anim.Play("strike_foward_jog_inPlace", -1, 3);
            }

            else if (shoot_bargardoon_bezan)
            {
                anim.Play("strike_foward_jog_inPlace", -1, 3);   
            }

            else if (shoot_acrobat_bezan)
            {
                anim.Play("strike_foward_jog_inPlace", -1, 3); 
            }
    }
    
    IEnumerator shoot_animation()
    {
        yield return null; 
        
        anim.Play("shoot_sade", -1, 3);

            // GetKeyDown is true only in the frame a key goes down, so n, l and v count only if
            // pressed in the frame after the coroutine starts.
            if (Input.GetKeyDown("n") || shoot_sade_bezan) 
            {
                anim.Play("shoot_sade", -1, 3);
            }

            if (Input.GetKeyDown("l") || shoot_bargardoon_bezan) 
            {
                // Nothing in this class clears ball_bargardoon_motion or ball_acrobat_motion once
                // they are set.
                ball_bargardoon_motion = true;
                anim.Play("shoot_bargardoon", -1, 3);
            }

            if (Input.GetKeyDown("v") || shoot_acrobat_bezan) 
            {
                ball_acrobat_motion = true;
                anim.Play("shoot_acrobat", -1, 3);
            }
    }

    void Start()
    {
        Total_script = GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();

        MoveX_mainPlayer = GameObject.FindGameObjectWithTag("mplayer").GetComponent<moveX_mainPlayer>();

        // With ejaze_bazi_offline set, the sade shot is chosen from the start.
        if (Total_script.ejaze_bazi_offline)
        {
            shoot_sade_bezan = true;
        }

        anim = GetComponent<Animator>();

        Shoot_katdarScript = Shoot_katdarScript.GetComponent<Shoot_katdar>();
        
        akhare_harkat_Script = akhare_harkat_Script.GetComponent<akhare_harkat>();

    }
    void Update()
    {
        // The reset is handled first, so the re-armed flags are seen by the checks below in the
        // same frame. It also starts the first-step animation directly.
        if (Shoot_katdarScript.resetAnimShoot)
        {
            Shoot_katdarScript.resetAnimShoot = false;
            ejaze_play_animation_ghabl_Az_Zarbe_Nahaii = true;
            ejaze_play_animation = true;
            StartCoroutine("shoot_animation_ghabl_Az_Zarbe_Nahaii");
        }

        if (akhare_harkat_Script.r_player_akhareHarkat && ejaze_play_animation_ghabl_Az_Zarbe_Nahaii)
        {
            StartCoroutine("shoot_animation_ghabl_Az_Zarbe_Nahaii");
        }

        // ejaze_play_animation is cleared at once, so the shot animation starts only once per
        // reset.
        if (Shoot.share.ejaze_animation_shootHA && ejaze_play_animation && akhare_harkat_Script.r_player_akhareHarkat)
        {
            ejaze_play_animation = false;
            StartCoroutine("shoot_animation");
        }

        if (Total_script.ejaze_taghire_parametrHA_hengame_bazi )
        {
            if (Total_script.total_shoot_sade_bezan) { shoot_sade_bezan = true;}else { shoot_sade_bezan = false;}

            // Each of bargardoon and acrobat switches sade off, both here and in total_script, so
            // sade stays chosen only when neither is set.
            if (Total_script.total_shoot_bargardoon_bezan)
            {
                shoot_bargardoon_bezan = true;
                shoot_sade_bezan = false;
                Total_script.total_shoot_sade_bezan = false;
            }
            else
            {
                shoot_bargardoon_bezan = false;
            }

            if (Total_script.total_shoot_acrobat_bezan)
            {
                shoot_acrobat_bezan = true;
                shoot_sade_bezan = false;
                Total_script.total_shoot_sade_bezan = false;
            }
            else
            {
                shoot_acrobat_bezan = false;
            }
        }
    }
}
