/*
 * Holds the references and state for a dribble controller. These are Inspector-assigned links to
 * the animator, the right-leg ball, the enemy generator, and the movement and collision scripts.
 * It also keeps flags for which plain dribble, other dribble or back-jump move is requested or
 * currently playing, four jump stages, and the start, end, length and direction of a touch swipe.
 */
using UnityEngine;



public class DribleHA : MonoBehaviour
{
    //script:
    total_script Total_script;

    //transform player:
    private Transform akhare_h_player;

    public GameObject generate_enemy;

    public bool Ball_Drible_anim;
    public Animator anim;

    public akhare_harkat akhare_harkat_Script;
    public barkhord_player_enemy barkhord_player_enemy_Script;
    public moveX_mainPlayer moveX_mainPlayer_Script;

    public GameObject ball_leg_R;

    public bool drible_sade_bezan;
    public bool dirble_zeidani_bezan;
    public bool jump_poshtak_bezan;

    //anim playing bool:
    private bool drible_sade_right_anim_playing = false;
    private bool drible_sade_left_anim_playing = false;
    private bool dirble_zeidani_right_anim_playing = false;
    private bool dirble_zeidani_left_anim_playing = false;
    private bool jump_poshtak_anim_playing = false;

    //jump:
    private bool jump_1;
    private bool jump_2;
    private bool jump_3;
    private bool jump_4;

    //Swipe:
    private Vector2 startTouch;
    private Vector2 endTouch;
    private float delta;
    private bool right;
    private bool left;
    private bool up;
    private bool time_end_touch;

}
