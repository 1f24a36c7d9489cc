/*
 * Keeps the player model, its shadow and its animation in step with a physics ball in LateUpdate,
 * and adds a one-shot coroutine that pushes the ball along +Z until another script raises a flag.
 * Each frame, while akhare_harkat_Script.r_player_akhareHarkat is false, place_mainPlayer and
 * rollBall_shadow copy the ball's position. Then, unless r_endLeftRight or
 * barkhord_mainPlayer_with_enemy is set, an animation is picked from into_gerdab, the ball's
 * height and its speed, and the holder is turned toward the velocity. goBall_to_shootPlace swaps
 * cameras, stops the ball, pushes it until r_player_akhareHarkat turns true, then holds it
 * kinematic briefly and plays shoot_sade_lastPOS.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class manage_rollBall_in_syberia : MonoBehaviour {
    total_script Total_script;

    public GameObject rollBall;

    public GameObject trailBall_shadow;
    public GameObject trailBall_shootRolling;
    public GameObject trailBall_shootAkharHarkat;

    public GameObject Camera_rollBall;
    public GameObject mainPlayer;
    public GameObject place_mainPlayer;
    public Animator AnimMainPlayer_manage;
    public GameObject mainCameraOld;

    public akhare_harkat akhare_harkat_Script;
    public PlayerControllerBall PlayerControllerBall_script;
    public barkhord_player_enemy barkhord_player_enemy_script;

    private Vector3 offset_oldBall_mainPlayer;

    public GameObject texture_akharHarkat;
    public GameObject badanHa;
    public GameObject sarHa;
    public GameObject saye_badanHa;
    public GameObject capitan;

    public GameObject rollBall_shadow;

    private void Awake() {
    }

    // Use this for initialization
    void Start() {
        // Needs an object tagged Total that carries total_script; without one,
        // FindGameObjectWithTag returns null and GetComponent throws.
        Total_script = GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();

        // These fields must be assigned in the Inspector, because GetComponent is called on the
        // assigned component itself.
        akhare_harkat_Script = akhare_harkat_Script.GetComponent<akhare_harkat>();
        PlayerControllerBall_script = PlayerControllerBall_script.GetComponent<PlayerControllerBall>();
        barkhord_player_enemy_script = barkhord_player_enemy_script.GetComponent<barkhord_player_enemy>();

        // Drag 1.5 and angular drag 0.2 hold while rolling; goBall_to_shootPlace later switches
        // them to 0.1 and 1.0.
        rollBall.GetComponent<Rigidbody>().drag = 1.5f;
        rollBall.GetComponent<Rigidbody>().angularDrag = 0.2f;

        trailBall_shadow.SetActive(true);
        trailBall_shootRolling.SetActive(false);
        trailBall_shootAkharHarkat.SetActive(false);
    }

    bool ejaze_goBall_to_shootPlace = true;

    /// <summary>
    /// Force per second along +Z, scaled by Time.deltaTime each frame; at 60 fps one frame adds
    /// about 1850 / 60 ≈ 30.8.
    /// </summary>
    public float forcScale_goBall_to_shootPlace = 1850f;

    float angelPlacePlayer;
    /// <summary>
    /// Makes the left/right branch of LateUpdate reset rotation and runStatePlayer only on the
    /// first frame it is reached.
    /// </summary>
    bool ejaze_r_l_akarharkat = true;
    private void LateUpdate() {
        if (!akhare_harkat_Script.r_player_akhareHarkat) {  // to akhare harkat
            //                  //////////manage animation 3d player////////////
            place_mainPlayer.transform.position = rollBall.transform.position ;
            rollBall_shadow.transform.position = new Vector3(rollBall.transform.position.x, rollBall_shadow.transform.position.y, rollBall.transform.position.z);
        }
        if (!akhare_harkat_Script.r_endLeftRight && !barkhord_player_enemy_script.barkhord_mainPlayer_with_enemy) {  //run line
            if (PlayerControllerBall_script.into_gerdab) {
                if (!AnimMainPlayer_manage.GetCurrentAnimatorStateInfo(0).IsName("narahati1")) {
                    AnimMainPlayer_manage.Play("narahati1", -1, 3f);
                }
                PlayerControllerBall_script.runStatePlayer = false;
                return;
            }

            // At a ball height of 0.7 or more, ordangi1 is triggered unless it is already playing,
            // and neither rotation nor a speed animation is applied that frame.
            if (0.7f <= rollBall.transform.position.y) {

                if (!AnimMainPlayer_manage.GetCurrentAnimatorStateInfo(0).IsName("ordangi1")) {
                    AnimMainPlayer_manage.SetTrigger("ordangi1");
                }
                print("ordangi1");
                return;
            }
            
            // Zero x velocity is skipped to avoid dividing by zero. Atan covers -90 to 90 degrees,
            // and adding 180 for negative x covers the other half. For velocity (-1, 0, 1):
            // atan(-1) = -45, plus 180 = 135, and (90 - 135) % 360 = -45, which faces -X, +Z.
            if (rollBall.GetComponent<Rigidbody>().velocity.x != 0) {
                deg = Mathf.Atan(rollBall.GetComponent<Rigidbody>().velocity.z / rollBall.GetComponent<Rigidbody>().velocity.x) * 180.0f / Mathf.PI;
                if (rollBall.GetComponent<Rigidbody>().velocity.x < 0) {
                    deg += 180.0f;
                }
                angelPlacePlayer = (90 - deg) % 360;
                place_mainPlayer.transform.rotation = Quaternion.Euler(new Vector3(0f, angelPlacePlayer, 0f));
            }

            // Speeds of 2 or more play fast_run, 0.16 up to 2 play Walking, and below 0.16 play
            // orc_idle; the state check stops a clip from restarting every frame.
            if (rollBall.GetComponent<Rigidbody>().velocity.magnitude >= 2f) {    //fast run
                if (!AnimMainPlayer_manage.GetCurrentAnimatorStateInfo(0).IsName("fast_run")) {
                    AnimMainPlayer_manage.Play("fast_run", -1, 3f);
                }
            }
            else if (rollBall.GetComponent<Rigidbody>().velocity.magnitude >= 0.16f) {    //run start
                if (!AnimMainPlayer_manage.GetCurrentAnimatorStateInfo(0).IsName("Walking")) {
                    AnimMainPlayer_manage.Play("Walking", -1, 3f);
                }
            }
            else {
                if (!AnimMainPlayer_manage.GetCurrentAnimatorStateInfo(0).IsName("orc_idle")) {
                    AnimMainPlayer_manage.Play("orc_idle", -1, 3f);
                }
            }
        }
        else if (ejaze_r_l_akarharkat)  // left and right
        {
            ejaze_r_l_akarharkat = false;

            //                  //////////manage animation 3d player////////////
            place_mainPlayer.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));

            PlayerControllerBall_script.runStatePlayer = false;
        }

    }
    bool ejaze_run = true;
    bool ejaze_idle = true;
    bool ejaze_ordangi1 = true;
    float deg;
    /// <summary>
    /// Runs its body only on the first StartCoroutine call; the latch is never reset.
    /// </summary>
    public IEnumerator goBall_to_shootPlace() {
        if (ejaze_goBall_to_shootPlace) {
            ejaze_goBall_to_shootPlace = false;

            
            
            place_mainPlayer.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));

            mainPlayer.SetActive(true);
            Camera_rollBall.SetActive(false);
            mainCameraOld.SetActive(true);

            place_mainPlayer.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));

            rollBall.GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, 0f);
            
            trailBall_shadow.SetActive(false);
            trailBall_shootRolling.SetActive(false);



            // The flag is checked only after each yield, so the loop keeps pushing until
            // akhare_harkat sets r_player_akhareHarkat.
            while (!akhare_harkat_Script.r_player_akhareHarkat) {
                Vector3 go_mainball = new Vector3(0f, 0f, 1f);//shoot 1850f
                rollBall.GetComponent<Rigidbody>().AddForce(go_mainball.normalized * forcScale_goBall_to_shootPlace * Time.deltaTime);
                yield return null;

                print("force roll ball end");
            }

            print("eeeendddd force roll ball end");

            // Kinematic for 0.15 seconds with velocity and rotation zeroed; Time.timeScale is set
            // to 1 first, so the wait runs at normal speed.
            rollBall.GetComponent<Rigidbody>().isKinematic = true;  //tastim inja velocity peida mishe
            rollBall.GetComponent<Rigidbody>().drag = 0.1f;
            rollBall.GetComponent<Rigidbody>().angularDrag = 1.0f;

            trailBall_shootAkharHarkat.SetActive(true);

            rollBall.GetComponent<Rigidbody>().velocity = new Vector3(0.0f, 0.0f, 0.0f);
            rollBall.transform.rotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f));
            Time.timeScale = 1.0f;

            yield return new WaitForSeconds(0.15f);
            rollBall.GetComponent<Rigidbody>().isKinematic = false;

            AnimMainPlayer_manage.Play("shoot_sade_lastPOS", -1, 3f);
        }
    }
}
