/*
 * Drives one player figure through a match-intro sequence by polling flags on a tag-found
 * total_script, on a mainExtra and on an extraAvalBazi_B every frame. Update runs independent
 * blocks in a fixed order: an opening handshake pose, an outfit swap with a random animation, a
 * 90-degree turn once an opponent value is set, and a handshake that then starts showRuzname on
 * mainExtra. It then plays a result pose that can adjust a stored counter, and finally swaps
 * background, ground and cameras. Every block except the outfit swap fires at most once, held by a
 * bool latch that is cleared on first entry and never set back in this class. Start must run
 * before Update, because every block reads the references Start resolves.
 */
using UnityEngine;
using UnityEngine.UI;


public class extraAvalBazi_A : MonoBehaviour
{
    /// <summary>
    /// Resolved in Start by the tag Total; its mainPlayerUI and EnemyPeydaShod select the outfit
    /// and decide whether handshake clips play, and its result flags drive the end pose.
    /// </summary>
    total_script Total_script;
    mainExtra MainExtra;
    /// <summary>
    /// Latches for the one-shot blocks in Update: each starts true and is cleared the first time
    /// its block runs, so a source flag that stays raised on later frames does not restart the
    /// animation.
    /// </summary>
    bool ejaze_edameAnim = true;

    public Animator anim;
    public extraAvalBazi_B extraAvalBazi_B_Script;

    public GameObject A_place;
    public GameObject HipA;
    public GameObject A_player;
    public GameObject cameraEntekhab;
    public GameObject cameraSearchHarif;
    public GameObject back_UI;
    public GameObject zamin;

    public GameObject sare_default_player;

    public GameObject sare_girl_1;
    public GameObject scarf_g1_red;
    public GameObject scarf_g1_blue;

    public GameObject sare_girl_2;
    public GameObject scarf_g2_red;
    public GameObject scarf_g2_blue;

    public GameObject hip;
    public GameObject LeftShoulder_Z;
    public GameObject RightShoulder_Z;

    public GameObject capitan;

    public GameObject badan_defaultEsteghlali;

    public GameObject sare_voria;
    public GameObject badan_voria;

    public GameObject sare_Diabate;
    public GameObject badan_Diabate;

    public GameObject sare_rezaii;
    public GameObject badan_rezaii;

    public GameObject badan_girl_1_es;
    public GameObject badan_girl_2_es;

    public GameObject sare_majidi;
    public GameObject badan_majidi;

    public GameObject badan_defaultPerspolisi;

    public GameObject sare_rezaiian;
    public GameObject badan_rezaiian;

    public GameObject sare_torabi;
    public GameObject badan_torabi;

    public GameObject sare_alipur;
    public GameObject badan_alipur;

    public GameObject badan_girl_1_p;
    public GameObject badan_girl_2_p;

    public GameObject sare_karimi;
    public GameObject badan_karimi;

    public GameObject badan_defaultTractori;

    public GameObject sare_hatami;
    public GameObject badan_hatami;

    public GameObject sare_ebrahimi;
    public GameObject badan_ebrahimi;

    public GameObject sare_edinho;
    public GameObject badan_edinho;

    public GameObject badan_girl_1_t;
    public GameObject badan_girl_2_t;

    bool ejazecharkhesh = true;
    bool ejazeDastDadan = true;
    bool ejazeBordBakht = true;

    bool ejaze_shadiEntekhabUI = true;

    /// <summary>
    /// Starts at 10, outside the 0..6 range of the random pick, so the first pick is never
    /// rejected; afterwards it holds the previous pick, so two outfit swaps in a row get different
    /// clips.
    /// </summary>
    int lastAnim = 10; // for animation player in entekhab take.

    // Use this for initialization
    void Start()
    {
        Total_script = GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();
        MainExtra = GameObject.FindGameObjectWithTag("extra").GetComponent<mainExtra>();

        // Replaces the inspector reference with the extraAvalBazi_B on that same object, so the
        // field must already be assigned in the inspector for this lookup to run.
        extraAvalBazi_B_Script = extraAvalBazi_B_Script.GetComponent<extraAvalBazi_B>();



        // Overrides any inspector-assigned Animator with the one on this GameObject; every anim
        // call in Update targets it.
        anim = GetComponent<Animator>();

        // Background UI on and ground off until shadiEntekhabUI reverses both at the end of the
        // sequence.
        back_UI.SetActive(true);
        zamin.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
        if (MainExtra.startCharkhesh)
        {
            if (ejaze_edameAnim)
            {
                ejaze_edameAnim = false;

                // The values 5, 6, 12, 13, 19 and 20 are the ones that switch on a girl head
                // below, so the handshake clip is skipped when either the player or the opponent
                // uses one of them; the later handshake uses the same test.
                if (Total_script.mainPlayerUI != 5 && Total_script.mainPlayerUI != 6 && Total_script.mainPlayerUI != 12 && Total_script.mainPlayerUI != 13 && Total_script.mainPlayerUI != 19 && Total_script.mainPlayerUI != 20 &&
                    Total_script.EnemyPeydaShod != 5 && Total_script.EnemyPeydaShod != 6 && Total_script.EnemyPeydaShod != 12 && Total_script.EnemyPeydaShod != 13 && Total_script.EnemyPeydaShod != 19 && Total_script.EnemyPeydaShod != 20)
                {
                    // Layer -1 plays the first state with this name found on any layer; the third
                    // argument is the normalized start time.
                    anim.Play("Shaking Hands 2_edit_stop_2", -1, 3f);
                }
            }
        }
        

        // Entered on the m key or while OptionGen.ejaze_show_player is set, but the swap only runs
        // when palyer_change is true and then clears it, so each raise of that flag elsewhere
        // yields a single swap.
        if (Input.GetKeyDown("m") || OptionGen.ejaze_show_player)
        {
            if (Total_script.palyer_change)
            {
                Total_script.palyer_change = false;

                // Every head, body, scarf and the captain object is hidden first, so each branch
                // below only enables its own set; a value outside 1..20 leaves none of them shown.
                sare_default_player.SetActive(false);
                badan_defaultPerspolisi.SetActive(false);
                sare_alipur.SetActive(false);
                badan_alipur.SetActive(false);
                sare_torabi.SetActive(false);
                badan_torabi.SetActive(false);
                sare_rezaiian.SetActive(false);
                badan_rezaiian.SetActive(false);

                badan_defaultEsteghlali.SetActive(false);

                sare_Diabate.SetActive(false);
                badan_Diabate.SetActive(false);
                sare_rezaii.SetActive(false);
                badan_rezaii.SetActive(false);
                sare_voria.SetActive(false);
                badan_voria.SetActive(false);

                badan_defaultTractori.SetActive(false);
                sare_edinho.SetActive(false);
                badan_edinho.SetActive(false);
                sare_hatami.SetActive(false);
                badan_hatami.SetActive(false);
                sare_ebrahimi.SetActive(false);
                badan_ebrahimi.SetActive(false);

                sare_majidi.SetActive(false);
                badan_majidi.SetActive(false);
                sare_karimi.SetActive(false);
                badan_karimi.SetActive(false);
                capitan.SetActive(false);

                sare_girl_1.SetActive(false);
                sare_girl_2.SetActive(false);
                scarf_g1_red.SetActive(false);
                scarf_g1_blue.SetActive(false);
                scarf_g2_red.SetActive(false);
                scarf_g2_blue.SetActive(false);
                badan_girl_1_es.SetActive(false);
                badan_girl_2_es.SetActive(false);
                badan_girl_1_p.SetActive(false);
                badan_girl_2_p.SetActive(false);
                badan_girl_1_t.SetActive(false);
                badan_girl_2_t.SetActive(false);

                // Restores neutral bone scale because the girl branches narrow the hip and
                // shoulders; without this reset, switching from a girl to another variant would
                // keep the narrowed frame.
                hip.transform.localScale = new Vector3(1, 1, 1);
                LeftShoulder_Z.transform.localScale = new Vector3(1, 1, 1);
                RightShoulder_Z.transform.localScale = new Vector3(1, 1, 1);

                // Values 1 to 7 use the _es bodies and blue scarves, 8 to 14 the _p bodies, and 15
                // to 20 the _t bodies with red scarves; 1, 8 and 15 share sare_default_player on
                // different bodies, and only 7 and 14 also show capitan.
                if (Total_script.mainPlayerUI == 1)
                {
                    sare_default_player.SetActive(true);
                    badan_defaultEsteghlali.SetActive(true);
                }
                else if (Total_script.mainPlayerUI == 2)
                {
                    sare_voria.SetActive(true);
                    badan_voria.SetActive(true);
                }
                else if (Total_script.mainPlayerUI == 3)
                {
                    sare_Diabate.SetActive(true);
                    badan_Diabate.SetActive(true);
                }
                else if (Total_script.mainPlayerUI == 4)
                {
                    sare_rezaii.SetActive(true);
                    badan_rezaii.SetActive(true);
                }
                else if (Total_script.mainPlayerUI == 5)
                {
                    sare_girl_1.SetActive(true);
                    scarf_g1_blue.SetActive(true);
                    badan_girl_1_es.SetActive(true);
                    // Girl frame: hip scaled to 0.8 on x and z and shoulders to 0.85 on z; each
                    // girl branch repeats the same values.
                    hip.transform.localScale = new Vector3(0.8f, 1, 0.8f);
                    LeftShoulder_Z.transform.localScale = new Vector3(1, 1, 0.85f);
                    RightShoulder_Z.transform.localScale = new Vector3(1, 1, 0.85f);
                }
                else if (Total_script.mainPlayerUI == 6)
                {
                    sare_girl_2.SetActive(true);
                    scarf_g2_blue.SetActive(true);
                    badan_girl_2_es.SetActive(true);
                    hip.transform.localScale = new Vector3(0.8f, 1, 0.8f);
                    LeftShoulder_Z.transform.localScale = new Vector3(1, 1, 0.85f);
                    RightShoulder_Z.transform.localScale = new Vector3(1, 1, 0.85f);
                }
                else if (Total_script.mainPlayerUI == 7)
                {
                    sare_majidi.SetActive(true);
                    badan_majidi.SetActive(true);
                    capitan.SetActive(true);
                }




                else if (Total_script.mainPlayerUI == 8)
                {
                    sare_default_player.SetActive(true);
                    badan_defaultPerspolisi.SetActive(true);
                }
                else if (Total_script.mainPlayerUI == 9)
                {
                    sare_rezaiian.SetActive(true);
                    badan_rezaiian.SetActive(true);
                }
                else if (Total_script.mainPlayerUI == 10)
                {
                    sare_torabi.SetActive(true);
                    badan_torabi.SetActive(true);
                }
                else if (Total_script.mainPlayerUI == 11)
                {
                    sare_alipur.SetActive(true);
                    badan_alipur.SetActive(true);
                }
                else if (Total_script.mainPlayerUI == 12)
                {
                    sare_girl_1.SetActive(true);
                    scarf_g1_red.SetActive(true);
                    badan_girl_1_p.SetActive(true);
                    hip.transform.localScale = new Vector3(0.8f, 1, 0.8f);
                    LeftShoulder_Z.transform.localScale = new Vector3(1, 1, 0.85f);
                    RightShoulder_Z.transform.localScale = new Vector3(1, 1, 0.85f);
                }
                else if (Total_script.mainPlayerUI == 13)
                {
                    sare_girl_2.SetActive(true);
                    scarf_g2_red.SetActive(true);
                    badan_girl_2_p.SetActive(true);
                    hip.transform.localScale = new Vector3(0.8f, 1, 0.8f);
                    LeftShoulder_Z.transform.localScale = new Vector3(1, 1, 0.85f);
                    RightShoulder_Z.transform.localScale = new Vector3(1, 1, 0.85f);
                }
                else if (Total_script.mainPlayerUI == 14)
                {
                    sare_karimi.SetActive(true);
                    badan_karimi.SetActive(true);
                    capitan.SetActive(true);
                }



                else if (Total_script.mainPlayerUI == 15)
                {
                    sare_default_player.SetActive(true);
                    badan_defaultTractori.SetActive(true);
                }
                else if (Total_script.mainPlayerUI == 16)
                {
                    sare_hatami.SetActive(true);
                    badan_hatami.SetActive(true);
                }
                else if (Total_script.mainPlayerUI == 17)
                {
                    sare_ebrahimi.SetActive(true);
                    badan_ebrahimi.SetActive(true);
                }
                else if (Total_script.mainPlayerUI == 18)
                {
                    sare_edinho.SetActive(true);
                    badan_edinho.SetActive(true);
                }
                else if (Total_script.mainPlayerUI == 19)
                {
                    sare_girl_1.SetActive(true);
                    scarf_g1_red.SetActive(true);
                    badan_girl_1_t.SetActive(true);
                    hip.transform.localScale = new Vector3(0.8f, 1, 0.8f);
                    LeftShoulder_Z.transform.localScale = new Vector3(1, 1, 0.85f);
                    RightShoulder_Z.transform.localScale = new Vector3(1, 1, 0.85f);
                }
                else if (Total_script.mainPlayerUI == 20)
                {
                    sare_girl_2.SetActive(true);
                    scarf_g2_red.SetActive(true);
                    badan_girl_2_t.SetActive(true);
                    hip.transform.localScale = new Vector3(0.8f, 1, 0.8f);
                    LeftShoulder_Z.transform.localScale = new Vector3(1, 1, 0.85f);
                    RightShoulder_Z.transform.localScale = new Vector3(1, 1, 0.85f);
                }


                // Random.Range with ints excludes the upper bound, so this picks 0..6, one of the
                // seven clips below. The loop redraws while the pick equals the previous one: with
                // lastAnim 3, a draw of 3 is rejected and a draw of 5 plays idle_3. Each draw has
                // a 6 in 7 chance of passing.
                int randomGoal = Random.Range(0, 7);
                while (randomGoal == lastAnim)
                {
                    randomGoal = Random.Range(0, 7);
                }

                if (randomGoal == 0)
                {
                    anim.Play("jog_forward_diagonal_inPlace", -1, 3f);
                }
                else if (randomGoal == 1)
                {
                    anim.Play("jog_forward_diagonal_inPlace_1", -1, 3f);
                }
                else if (randomGoal == 2)
                {
                    anim.Play("standard_run", -1, 3f);
                }
                else if (randomGoal == 3)
                {
                    anim.Play("idle", -1, 3f);
                }
                else if (randomGoal == 4)
                {
                    anim.Play("Soccer Header", -1, 3f);
                }
                else if (randomGoal == 5)
                {
                    anim.Play("idle_3", -1, 3f);
                }
                else if (randomGoal == 6)
                {
                    anim.Play("Walking", -1, 3f);
                }

                // Stored so the next swap avoids this clip; print only writes to the console.
                lastAnim = randomGoal;
                print("entekhab :) ");
            }
        }



        /////////////////////////////////charkhesh zadan///////////////////////
        if (Total_script.EnemyPeydaShod > 0)
        {
            // Any positive EnemyPeydaShod counts as an opponent found; the turn plays once per
            // component lifetime.
            if (ejazecharkhesh)
            {
                ejazecharkhesh = false;
                anim.Play("Left Turn 90", -1, 3f);
                // GetCurrentAnimatorStateInfo reports layer 0 as of the animator's last
                // evaluation, so right after Play in the same frame it still shows the previous
                // state; when that state is not the turn, the body is set directly to yaw 90.
                if(!anim.GetCurrentAnimatorStateInfo(0).IsName("Left Turn 90"))
                {
                    transform.rotation = Quaternion.Euler(new Vector3(0, 90, 0));
                }
            }
        }


        /////////////////////////////////dast dadan & ejra modiriat daste oon ejra moshakhasaat ///////////////////////
        if (extraAvalBazi_B_Script.DastDadan)
        {
            if (ejazeDastDadan)
            {
                ejazeDastDadan = false;
                if (Total_script.mainPlayerUI != 5 && Total_script.mainPlayerUI != 6 && Total_script.mainPlayerUI != 12 && Total_script.mainPlayerUI != 13 && Total_script.mainPlayerUI != 19 && Total_script.mainPlayerUI != 20 &&
                    Total_script.EnemyPeydaShod != 5 && Total_script.EnemyPeydaShod != 6 && Total_script.EnemyPeydaShod != 12 && Total_script.EnemyPeydaShod != 13 && Total_script.EnemyPeydaShod != 19 && Total_script.EnemyPeydaShod != 20)
                {
                    anim.Play("Shaking Hands 2_edit_stop_1", -1, 3f);
                }
                else
                {
                    // Girl variants on either side get an idle through this trigger instead of the
                    // handshake clip.
                    anim.SetTrigger("girlPlayerIdle"); // for girl
                }
                // Started on MainExtra rather than on this component, so it runs under that
                // object's lifetime; the string form looks up a coroutine method of that name on
                // mainExtra.
                MainExtra.StartCoroutine("showRuzname");
            }
        }


        // Win, loss and draw share one latch in an if/else-if chain, so only the first outcome
        // seen is acted on, with bordi checked before bakhti and mosaavi_kardi. Each outcome turns
        // the figure to yaw 180 before its clip.
        if(Total_script.bordi)
        {
            if (ejazeBordBakht)
            {
                ejazeBordBakht = false;
                transform.rotation = Quaternion.Euler(new Vector3(0, 180, 0));
                anim.Play("Uppercut", -1, 3f);
                if(Total_script.khusheSub_result == 1)
                {
                    // PlayerPrefs.GetInt returns 0 for a missing key, so the first counted win
                    // stores 1. A loss with khusheSub_result 2 subtracts 1, so the value can go
                    // below zero, for example from 0 to -1. A draw leaves it unchanged.
                    PlayerPrefs.SetInt("esiBordTalabkar", PlayerPrefs.GetInt("esiBordTalabkar") + 1);
                }
            }
        }
        else if (Total_script.bakhti)
        {
            if (ejazeBordBakht)
            {
                ejazeBordBakht = false;
                transform.rotation = Quaternion.Euler(new Vector3(0, 180, 0));
                anim.Play("Sad Idle", -1, 3f);
                if (Total_script.khusheSub_result == 2)
                {
                    PlayerPrefs.SetInt("esiBordTalabkar", PlayerPrefs.GetInt("esiBordTalabkar") - 1);
                }
            }
        }
        else if (Total_script.mosaavi_kardi)
        {
            if (ejazeBordBakht)
            {
                ejazeBordBakht = false;
                transform.rotation = Quaternion.Euler(new Vector3(0, 180, 0));
                anim.Play("Sad Idle", -1, 3f);
            }
        }


        /////////////////////////////////dadan UI shadi va rooye zamin amadan player///////////////////////
        if (Total_script.shadiEntekhabUI)
        {
            if (ejaze_shadiEntekhabUI)
            {
                // Final step: reverses the Start state of background and ground and switches from
                // the selection camera to the search camera.
                ejaze_shadiEntekhabUI = false;
                anim.SetTrigger("shadiEntekhab");

                back_UI.SetActive(false);
                zamin.SetActive(true);

                cameraEntekhab.SetActive(false);
                cameraSearchHarif.SetActive(true);
            }
        }

    }
}
