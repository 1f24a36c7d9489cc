/*
 * Stores inspector-editable flags, counts and timings with their default values, and does little
 * at runtime. Start sets Time.timeScale to 1, and Update tests
 * ejaze_taghire_parametrHA_hengame_bazi but takes no action in that branch. Apart from that flag,
 * no field is read inside this class.
 */
using UnityEngine;

public class total_enemy : MonoBehaviour
{

   public bool ejaze_taghire_parametrHA_hengame_bazi  ;

   public bool reset_game;
    public int tedadGoalZade;
    public bool total_taromi;
    public bool total_mensha;
    public bool total_rezaiian;
    public bool total_heidari;
    public bool total_rezaii;
    public bool total_shahbazzade;
    public bool total_edinho;
    public bool total_hatami;
    public bool total_ebrahimi;
    public bool total_chCamera_ghableAZharekate;
    public bool total_chCamera_shootSADE;
    public bool total_chCamera_bargardoon;
    public bool total_chCamera_acrobat;
    public bool total_chCamera_poshtak;
    public bool total_chCamera_zeidani;
    public bool total_chCamera_dibleSade;

    public bool total_shodi_cr7;
    public bool total_shodi_gitar;
    public bool total_shodi_gun;
    public bool total_shodi_victory2;
    public bool total_shodi_victory3;
    public bool total_shodi_victory4;
    public bool total_shodi_victory5;
    public bool total_shodi_victory6;
    public bool total_shodi_tratcor;
    public bool total_shadi_f14;
   

    /// <summary>
    /// Several fields from here on start with non-default values, such as bools that start true and
    /// total_tedad_separ_sade at 5. Values saved on a serialized object in the inspector replace
    /// these defaults.
    /// </summary>
    public bool total_shodi_victory1=true;
    public bool total_Ball_atashi=true;
    public bool total_Ball_donbaledar=true;
    public bool total_Ball_donbaledar_ring;
    public bool total_Ball_enfejar_ghoal_shodan;

    public int total_tedad_separ_sade=5;
    public bool total_nokePA_R_donbaledar_sade;
    public bool total_nokePA_L_donbaledar_sade;
    public bool total_m_dast_R_donbaledar_sade;
    public bool total_m_dast_L_donbaledar_sade;
    public bool total_Separ_sade_badan;
    public bool total_Separ_ghodrati_badan;
    public bool total_dirble_zeidani_bezan;
    public bool total_drible_sade_bezan=true;
    public bool total_jump_poshtak_bezan=true;
    public bool total_shoot_sade_bezan;
    public bool total_shoot_bargardoon_bezan=true;
    public bool total_shoot_acrobat_bezan;



    public GameObject copy_All;
    public bool nabudKardaneCopyALL;
    public bool nabudKardaneEnemyHA;

    public int tireshKO=1;
    public int ghoflGoaler=1;
    public int alaki_Goaler=1;
    public bool leyzer1;
    public bool leyzer2=true;
    public bool leyzer3;
    public float leyzaerTime=5f;
    public int doodza_makan=1;

    // Start is called before the first frame update
    void Start()
    {
        // A timeScale of 1 restores normal game speed, so a scale of 0 left by an earlier pause no
        // longer freezes time-based updates.
        Time.timeScale=1;
    }

    // Update is called once per frame
    void Update()
    {
        if(ejaze_taghire_parametrHA_hengame_bazi)
        {
            
        }
    }
}
