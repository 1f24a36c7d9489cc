/*
 * Tracks each frame whether the player's Animator is in one of eight special move states while the
 * camera script's matching flag is set, and uses that to drive animPlay_slowMotion and the
 * player's AudioSource. Update refreshes the eight booleans and starts a coroutine that reads them
 * one frame later. Audio is switched off during any tracked move or after a goal, and switched
 * back on only when the camera's AudioSource is off and no goal has happened.
 */
using System.Collections;
using UnityEngine;

public class chek_animMainPlayer : MonoBehaviour
{
    public Animator anim;
    public charkheshe_mainCamera charkheshe_mainCamera_Script;
    public colider_tuye_darvaze colider_tuye_darvaze_Script;

    /// <summary>
    /// Written only by anim_SlowMotion: true while any tracked move is playing with its camera flag
    /// set.
    /// </summary>
    public bool animPlay_slowMotion;

    //____ anim_bool ____
    bool drible_sade_right_anim_playing;
    bool drible_sade_left_anim_playing;
    bool dirble_zeidani_right_anim_playing;
    bool dirble_zeidani_left_anim_playing;
    bool jump_poshtak_anim_playing;
    bool goale_sade_anim_playing;
    bool bargardoon_anim_playing;
    bool acrobat_anim_playing;

    void Start()
    {
        anim = GetComponent<Animator>();
        // Calls GetComponent on the Inspector-assigned reference, so this field must already be
        // set in the Inspector before Start runs.
        charkheshe_mainCamera_Script = charkheshe_mainCamera_Script.GetComponent<charkheshe_mainCamera>();
        colider_tuye_darvaze_Script = colider_tuye_darvaze_Script.GetComponent<colider_tuye_darvaze>();
    }

    IEnumerator anim_SlowMotion()
    {
        // Waiting one frame means the check reads the flags after the next frame's Update has
        // refreshed them.
        yield return null;

        if (drible_sade_right_anim_playing || drible_sade_left_anim_playing ||
            dirble_zeidani_right_anim_playing || dirble_zeidani_left_anim_playing || jump_poshtak_anim_playing ||
            goale_sade_anim_playing || bargardoon_anim_playing || acrobat_anim_playing)
        {
            animPlay_slowMotion = true;
            GetComponent<AudioSource>().enabled = false;
        }

        else
        {
            animPlay_slowMotion = false;

            // Audio returns only if the camera's AudioSource is disabled and no goal has been
            // scored; otherwise it stays off.
            if (charkheshe_mainCamera_Script.GetComponent<AudioSource>().enabled == false && !colider_tuye_darvaze_Script.goal_shodan)
                GetComponent<AudioSource>().enabled = true;
        }
    }

    void Update()
    {
        // A fresh coroutine starts every frame, and each finishes after its single one-frame wait.
        StartCoroutine("anim_SlowMotion");
        // Checked every frame, so audio stays off once a goal is flagged, even between coroutine
        // runs.
        if (colider_tuye_darvaze_Script.goal_shodan)
            GetComponent<AudioSource>().enabled = false;
        // Each check uses the current state on Animator layer 0; the right and left simple
        // dribbles share the chCamera_dibleSade flag.
        if (anim.GetCurrentAnimatorStateInfo(0).IsName("drible_sade_right") &&
            charkheshe_mainCamera_Script.chCamera_dibleSade)
            drible_sade_right_anim_playing = true;
        else
            drible_sade_right_anim_playing = false;
        if (anim.GetCurrentAnimatorStateInfo(0).IsName("drible_sade_left") &&
            charkheshe_mainCamera_Script.chCamera_dibleSade)
            drible_sade_left_anim_playing = true;
        else
            drible_sade_left_anim_playing = false;
        if (anim.GetCurrentAnimatorStateInfo(0).IsName("dirble_zeidani_right") &&
            charkheshe_mainCamera_Script.chCamera_zeidani)
            dirble_zeidani_right_anim_playing = true;
        else
            dirble_zeidani_right_anim_playing = false;
        if (anim.GetCurrentAnimatorStateInfo(0).IsName("dirble_zeidani_left") &&
            charkheshe_mainCamera_Script.chCamera_zeidani)
            dirble_zeidani_left_anim_playing = true;
        else
            dirble_zeidani_left_anim_playing = false;
        if (anim.GetCurrentAnimatorStateInfo(0).IsName("jump_poshtak") &&
            charkheshe_mainCamera_Script.chCamera_poshtak)
            jump_poshtak_anim_playing = true;
        else
            jump_poshtak_anim_playing = false;
        // The shoot_sade state sets the goale_sade flag.
        if (anim.GetCurrentAnimatorStateInfo(0).IsName("shoot_sade") &&
            charkheshe_mainCamera_Script.chCamera_shootSADE)
            goale_sade_anim_playing = true;
        else
            goale_sade_anim_playing = false;
        if (anim.GetCurrentAnimatorStateInfo(0).IsName("shoot_bargardoon") &&
            charkheshe_mainCamera_Script.chCamera_bargardoon)
            bargardoon_anim_playing = true;
        else
            bargardoon_anim_playing = false;
        if (anim.GetCurrentAnimatorStateInfo(0).IsName("shoot_acrobat") && charkheshe_mainCamera_Script.chCamera_acrobat)
            acrobat_anim_playing = true;
        else
            acrobat_anim_playing = false;
    }
}
