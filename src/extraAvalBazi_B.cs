/*
 * Shows a second figure: once total_script reports an opponent index, it switches on the matching
 * set of child objects, walks the figure left to B_place, and then plays a handshake clip or an
 * idle trigger. When total_script.bordi, bakhti or mosaavi_kardi becomes true, it turns the figure
 * and plays a reaction clip. Update polls total_script and mainExtra every frame, and one-shot
 * bool flags let each reaction run at most once for the component's lifetime. DastDadan, set when
 * the walk ends, is read by mainExtra. mainExtra.startCharkhesh in turn starts a second handshake
 * clip here.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class extraAvalBazi_B : MonoBehaviour
{
    /// <summary>
    /// Both references are found by tag in Start. A scene object tagged Total carrying total_script
    /// and one tagged extra carrying mainExtra must exist before the first Update, or the first
    /// dereference fails.
    /// </summary>
    total_script Total_script;
    mainExtra MainExtra;
    /// <summary>
    /// One-shot guard for the startCharkhesh handshake. It starts true and is cleared the first
    /// time that block runs, so the clip is requested at most once.
    /// </summary>
    bool ejaze_edameAnim = true;
    public Animator anim;
    public GameObject A_place;
    public GameObject B_place;
    /// <summary>
    /// Set true by walk() when the figure reaches B_place; mainExtra polls it.
    /// </summary>
    public bool DastDadan;
    /// <summary>
    /// Walk speed in world units per second along -x. For example, a 1.6 unit gap to B_place takes
    /// about 2 seconds.
    /// </summary>
    float speed_of_walk = 0.8f;
    bool ejazeWalk = true;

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

    /// <summary>
    /// ejazeBordBakht lets only one result reaction run. ejaze_tolidB lets the appearance selection
    /// and the walk start only once.
    /// </summary>
    bool ejazeBordBakht = true;
    bool ejaze_tolidB = true;

    void Start()
    {
        Total_script = GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();
        MainExtra = GameObject.FindGameObjectWithTag("extra").GetComponent<mainExtra>();
        anim = GetComponent<Animator>();
        // Cleared at start so mainExtra does not read a true value set in the Inspector before the
        // walk has finished.
        DastDadan = false;
    }

    void Update()
    {

        // startCharkhesh is raised by mainExtra.showRuzname; this branch reacts to it once.
        if (MainExtra.startCharkhesh && ejaze_edameAnim)
         {
            ejaze_edameAnim = false;
            // The six excluded values are exactly those for which the selection below turns on
            // sare_girl_1 or sare_girl_2 and rescales the hip and shoulders. If either the player
            // index or the opponent index is one of them, no handshake clip plays.
            if (Total_script.mainPlayerUI != 5 && Total_script.mainPlayerUI != 6 && 
                Total_script.mainPlayerUI != 12 && Total_script.mainPlayerUI != 13 &&
                Total_script.mainPlayerUI != 19 && Total_script.mainPlayerUI != 20 &&
                Total_script.EnemyPeydaShod != 5 && Total_script.EnemyPeydaShod != 6 && 
                Total_script.EnemyPeydaShod != 12 && Total_script.EnemyPeydaShod != 13 &&
                Total_script.EnemyPeydaShod != 19 && Total_script.EnemyPeydaShod != 20)
            {
                // 0.15f * 20 evaluates to 3, which is passed as the normalized start time. Layer
                // -1 lets the Animator use the first layer that contains the state.
                anim.Play("Shaking Hands 2_edit_stop_2", -1, 0.15f * 20);
            }
        }

        // Runs once, as soon as EnemyPeydaShod is positive. Values 1 to 20 each pick one
        // appearance; any higher value turns on nothing but still starts the walk.
        if (Total_script.EnemyPeydaShod > 0 && ejaze_tolidB)
         {
            ejaze_tolidB = false;
            if(Total_script.EnemyPeydaShod == 1 )
            {
                // Values 1, 8 and 15 all use sare_default_player and differ only in the badan_
                // object chosen.
                sare_default_player.SetActive(true);
                badan_defaultEsteghlali.SetActive(true);
            }
            else if(Total_script.EnemyPeydaShod == 2 )
            {
                sare_voria.SetActive(true);
                badan_voria.SetActive(true);
            }
            else if(Total_script.EnemyPeydaShod == 3 )
            {
                sare_Diabate.SetActive(true);
                badan_Diabate.SetActive(true);
            }
            else if(Total_script.EnemyPeydaShod == 4 )
            {
                sare_rezaii.SetActive(true);
                badan_rezaii.SetActive(true);
            }
            else if(Total_script.EnemyPeydaShod == 5 )
            {
                sare_girl_1.SetActive(true);
                scarf_g1_blue.SetActive(true);
                badan_girl_1_es.SetActive(true);
                // Narrows the hip to 0.8 on x and z and the shoulders to 0.85 on z. The same three
                // scales are applied for every value that turns on a sare_girl object (5, 6, 12,
                // 13, 19 and 20), and nothing in this class resets them.
                hip.transform.localScale = new Vector3(0.8f, 1, 0.8f);
                LeftShoulder_Z.transform.localScale = new Vector3(1, 1, 0.85f);
                RightShoulder_Z.transform.localScale = new Vector3(1, 1, 0.85f);
            }
            else if(Total_script.EnemyPeydaShod == 6 )
            {
                sare_girl_2.SetActive(true);
                scarf_g2_blue.SetActive(true);
                badan_girl_2_es.SetActive(true);
                hip.transform.localScale = new Vector3(0.8f, 1, 0.8f);
                LeftShoulder_Z.transform.localScale = new Vector3(1, 1, 0.85f);
                RightShoulder_Z.transform.localScale = new Vector3(1, 1, 0.85f);
            }
            else if(Total_script.EnemyPeydaShod == 7 )
            {
                sare_majidi.SetActive(true);
                badan_majidi.SetActive(true);
                // capitan is turned on only for values 7 and 14.
                capitan.SetActive(true);
            }
            else if(Total_script.EnemyPeydaShod == 8 )
            {
                sare_default_player.SetActive(true);
                badan_defaultPerspolisi.SetActive(true);
            }
            else if(Total_script.EnemyPeydaShod == 9 )
            {
                sare_rezaiian.SetActive(true);
                badan_rezaiian.SetActive(true);
            }
            else if(Total_script.EnemyPeydaShod == 10 )
            {
                sare_torabi.SetActive(true);
                badan_torabi.SetActive(true);
            }
            else if(Total_script.EnemyPeydaShod == 11 )
            {
                sare_alipur.SetActive(true);
                badan_alipur.SetActive(true);
            }
            else if(Total_script.EnemyPeydaShod == 12 )
            {
                sare_girl_1.SetActive(true);
                scarf_g1_red.SetActive(true);
                badan_girl_1_p.SetActive(true);
                hip.transform.localScale = new Vector3(0.8f, 1, 0.8f);
                LeftShoulder_Z.transform.localScale = new Vector3(1, 1, 0.85f);
                RightShoulder_Z.transform.localScale = new Vector3(1, 1, 0.85f);
            }
            else if(Total_script.EnemyPeydaShod == 13 )
            {
                sare_girl_2.SetActive(true);
                scarf_g2_red.SetActive(true);
                badan_girl_2_p.SetActive(true);
                hip.transform.localScale = new Vector3(0.8f, 1, 0.8f);
                LeftShoulder_Z.transform.localScale = new Vector3(1, 1, 0.85f);
                RightShoulder_Z.transform.localScale = new Vector3(1, 1, 0.85f);
            }
            else if(Total_script.EnemyPeydaShod == 14 )
            {
                sare_karimi.SetActive(true);
                badan_karimi.SetActive(true);
                capitan.SetActive(true);
            }
            else if(Total_script.EnemyPeydaShod == 15 )
            {
                sare_default_player.SetActive(true);
                badan_defaultTractori.SetActive(true);
            }
            else if(Total_script.EnemyPeydaShod == 16 )
            {
                sare_hatami.SetActive(true);
                badan_hatami.SetActive(true);
            }
            else if(Total_script.EnemyPeydaShod == 17 )
            {
                sare_ebrahimi.SetActive(true);
                badan_ebrahimi.SetActive(true);
            }
            else if(Total_script.EnemyPeydaShod == 18 )
            {
                sare_edinho.SetActive(true);
                badan_edinho.SetActive(true);
            }
            else if(Total_script.EnemyPeydaShod == 19 )
            {
                sare_girl_1.SetActive(true);
                scarf_g1_red.SetActive(true);
                badan_girl_1_t.SetActive(true);
                hip.transform.localScale = new Vector3(0.8f, 1, 0.8f);
                LeftShoulder_Z.transform.localScale = new Vector3(1, 1, 0.85f);
                RightShoulder_Z.transform.localScale = new Vector3(1, 1, 0.85f);
            }
            else if(Total_script.EnemyPeydaShod == 20 )
            {
                sare_girl_2.SetActive(true);
                scarf_g2_red.SetActive(true);
                badan_girl_2_t.SetActive(true);
                hip.transform.localScale = new Vector3(0.8f, 1, 0.8f);
                LeftShoulder_Z.transform.localScale = new Vector3(1, 1, 0.85f);
                RightShoulder_Z.transform.localScale = new Vector3(1, 1, 0.85f);
            }

            // Started after the selection, so the chosen objects are already visible when the
            // figure starts moving. walk() also blocks a second run through ejazeWalk.
            StartCoroutine("walk");
        }

        // The three result flags are checked in the order bordi, bakhti, mosaavi_kardi, so if more
        // than one is true only the first reaction plays. ejazeBordBakht then blocks the other two
        // from running later.
        if (Total_script.bordi && ejazeBordBakht)
        {
            ejazeBordBakht = false;
            // The yaw is set to an absolute 180 degrees, while the x shift of -0.32 is added to
            // wherever the walk left the figure.
            transform.rotation = Quaternion.Euler(new Vector3(0, 180, 0));
            transform.position += new Vector3(-0.32f, 0, 0);
            anim.Play("Sad Idle", -1, 0.15f * 20);
        }
        else if (Total_script.bakhti && ejazeBordBakht)
        {
            ejazeBordBakht = false;
            transform.rotation = Quaternion.Euler(new Vector3(0, 180, 0));
            transform.position += new Vector3(-0.32f, 0, 0);
            // Only bakhti plays Uppercut; bordi and mosaavi_kardi both use Sad Idle.
            anim.Play("Uppercut", -1, 0.15f * 20);
        }
        else if(Total_script.mosaavi_kardi && ejazeBordBakht)
        {
            ejazeBordBakht = false;
            transform.rotation = Quaternion.Euler(new Vector3(0, 180, 0));
            transform.position += new Vector3(-0.32f, 0, 0);
            anim.Play("Sad Idle", -1, 0.15f * 20);
        }
    }

    /// <summary>
    /// Moves the figure left on x at speed_of_walk per second, one step per frame, until its x is
    /// no longer greater than B_place's x. If the figure already starts at or past that point, the
    /// loop body never runs and DastDadan is set on the first call.
    /// </summary>
    IEnumerator walk()
    {
        if(ejazeWalk)
        {
            ejazeWalk = false;
            while (transform.position.x > B_place.transform.position.x)
            {
                transform.position -= new Vector3(speed_of_walk,0,0) * Time.deltaTime;
                yield return null;
            }
            // Raised before the animation choice, so mainExtra sees the arrival whichever branch
            // below runs.
            DastDadan = true;
            if (Total_script.mainPlayerUI != 5 && Total_script.mainPlayerUI != 6 && 
                Total_script.mainPlayerUI != 12 && Total_script.mainPlayerUI != 13 &&
                Total_script.mainPlayerUI != 19 && Total_script.mainPlayerUI != 20 &&
                Total_script.EnemyPeydaShod != 5 && Total_script.EnemyPeydaShod != 6 && 
                Total_script.EnemyPeydaShod != 12 && Total_script.EnemyPeydaShod != 13 &&
                Total_script.EnemyPeydaShod != 19 && Total_script.EnemyPeydaShod != 20)
            {
                // Uses the same exclusion as Update: the handshake clip plays only when neither
                // index is a sare_girl value; otherwise the girlPlayerIdle trigger is set.
                anim.Play("Shaking Hands 2_edit_stop_1", -1, 0.15f * 20);
            }
            else
            {
                anim.SetTrigger("girlPlayerIdle");
            }
            
        }
    }
}
