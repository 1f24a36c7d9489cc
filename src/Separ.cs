/*
 * Spends and watches two counters on the shared total_script, total_tedad_separ_sade and
 * total_tedad_separ_ghodrati, and turns off the matching particle object once a counter reaches
 * zero or below. Each call to the public barkhordSepar spends from one of the two counters and
 * briefly shows shine_barkhord. Update repeats the zero checks every frame, so a counter lowered
 * anywhere else also clears its particle. Start finds total_script through the "Total" tag, so
 * that object must exist before barkhordSepar is first called.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class separ : MonoBehaviour
{
    /// <summary>
    /// Stops a second shine coroutine from starting while one is still showing shine_barkhord. It
    /// is cleared when a shine starts and set back 0.2 s later.
    /// </summary>
    private bool ejaze_shine_barkhord = true;

    public bool barkhord_ba_separ, etmame_omreSepar;
    
    public GameObject Separ_particle;

    private total_script Total_script;

    public bool etmame_omreSeparGhodrati;

    public GameObject SeparGhodrati_particle;

    public GameObject shine_barkhord;

    private void Start()
    {
        this.Total_script = GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();
    }

    private void Update()
    {
        bool ejaze_taghire_parametrHA_hengame_bazi = this.Total_script.ejaze_taghire_parametrHA_hengame_bazi;
        // While this flag is set, both etmame flags are held false every frame and the particles
        // are left untouched.
        if (ejaze_taghire_parametrHA_hengame_bazi)
        {
            this.etmame_omreSepar = false;
            this.etmame_omreSeparGhodrati = false;
        }
        else
        {
            if (this.Total_script.total_tedad_separ_sade <= 0f)
            {
                this.etmame_omreSepar = true;
                this.Separ_particle.SetActive(false);
                this.Total_script.total_Separ_sade_badan = false;
            }

            if (this.Total_script.total_tedad_separ_ghodrati <= 0f)
            {
                this.etmame_omreSeparGhodrati = true;
                this.SeparGhodrati_particle.SetActive(false);
                this.Total_script.total_Separ_ghodrati_badan = false;
            }
        }
    }

    public void barkhordSepar()
    {
        // The ghodrati counter takes precedence. This branch runs only when that counter is empty,
        // and because it lowers only the sade counter, the ghodrati branch below cannot also run
        // in the same call.
        if (this.Total_script.total_tedad_separ_sade > 0f && this.Total_script.total_tedad_separ_ghodrati <= 0f)
        {
            if (ejaze_shine_barkhord && Total_script.total_tedad_separ_sade > 0f && Total_script.total_tedad_separ_ghodrati <= 0f)
            {
                ejaze_shine_barkhord = false;
                StartCoroutine(timeOff_TextureBarkhord());
            }
                
            this.barkhord_ba_separ = true;

            if (!Total_script.zaribZedSepar)
            {
                this.Total_script.total_tedad_separ_sade -= 1;
            }
            else if (Total_script.zaribZedSepar)
            {
                this.Total_script.total_tedad_separ_sade -= 1;
                this.Total_script.total_tedad_separ_sade -= 1;

                this.Total_script.zaribZedSepar = false;
            }
        }

        // With both counters above zero, only this one is spent. For example, sade 3, ghodrati 1
        // and zaribZedSepar set leave ghodrati at -1 and sade at 3, and the check below then turns
        // off SeparGhodrati_particle.
        if (this.Total_script.total_tedad_separ_ghodrati > 0f)
        {
            if (ejaze_shine_barkhord && Total_script.total_tedad_separ_ghodrati > 0f )
            {
                ejaze_shine_barkhord = false;
                StartCoroutine(timeOff_TextureBarkhord());
            }
            
            this.barkhord_ba_separ = true;

            if (!Total_script.zaribZedSepar)
            {
                this.Total_script.total_tedad_separ_ghodrati -= 1;
            }
            else if (Total_script.zaribZedSepar)
            {
                this.Total_script.total_tedad_separ_ghodrati -= 1;
                this.Total_script.total_tedad_separ_ghodrati -= 1;

                this.Total_script.zaribZedSepar = false;
            }
        }

        // Checked here as well as in Update, so the particle turns off in the same frame as the
        // call that emptied the counter.
        if (this.Total_script.total_tedad_separ_sade <= 0f)
        {
            this.etmame_omreSepar = true;
            this.Separ_particle.SetActive(false);
            this.Total_script.total_Separ_sade_badan = false;
        }

        if (this.Total_script.total_tedad_separ_ghodrati <= 0f)
        {
            this.etmame_omreSeparGhodrati = true;
            this.SeparGhodrati_particle.SetActive(false);
            this.Total_script.total_Separ_ghodrati_badan = false;
        }
    }

    private IEnumerator timeOff_TextureBarkhord()
    {
        shine_barkhord.SetActive(true);

        yield return new WaitForSeconds(0.2f);

        shine_barkhord.SetActive(false);

        ejaze_shine_barkhord = true;
    }
}
