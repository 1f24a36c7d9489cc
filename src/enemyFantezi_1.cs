/*
 * Makes an enemy that chases the player ball with its NavMeshAgent once the ball is within 15
 * units. When the ball comes within 2 units, the enemy stops, fixes a direction and is pushed
 * along it for one second, then freezes and switches to its dead model. Update checks flags on
 * other scene objects every frame, and Start finds those objects by tag. One flag destroys the
 * enemy, another stops navigation, and the collision flag on barkhord_player_enemy blocks both the
 * push and the model swap.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.AI;

public class enemyFantezi_1 : MonoBehaviour
{
    total_script Total_script;
    akhare_harkat akhare_harkat_Script;
    moveX_mainPlayer MoveX_mainPlayer;
    barkhord_player_enemy Barkhord_player_enemy;

    NavMeshAgent nav;
    Transform player_rollBall;
    public GameObject bady_obj;
    public GameObject dead_obj;

    public GameObject particle_idle;
    public GameObject particle_run;
    public GameObject particle_action;

    bool ejaze_run = true;
    bool ejaze_action = true;
    bool ejaze_nav = true;

    bool isDead;
    bool RunActionForce;
    bool wanted;
    Vector3 movement;


    float actionDistance = 2;
    float wantedDistance = 15;

    float speedRunAction = 1000;

    void Start()
    {
        Total_script = GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();
        akhare_harkat_Script = GameObject.FindGameObjectWithTag("akhare_h_player").GetComponent<akhare_harkat>();
        MoveX_mainPlayer = GameObject.FindGameObjectWithTag("mplayer").GetComponent<moveX_mainPlayer>();
        Barkhord_player_enemy = GameObject.FindGameObjectWithTag("boxcolider_barkhord").GetComponent<barkhord_player_enemy>();

        nav = GetComponent<NavMeshAgent>();
        player_rollBall = GameObject.FindGameObjectWithTag("Player_rollBall").transform;

        particle_idle.SetActive(true);
        particle_run.SetActive(false);
        particle_action.SetActive(false);
    }

    void Update()
    {

        // Destroy only takes effect at the end of the frame, so the rest of this Update still runs
        // once after either flag is set.
        if (Total_script.nabudKardaneEnemyHA || akhare_harkat_Script.r_player_akhareHarkat)
        {
            Destroy(gameObject);
        }


        if (ejaze_nav && wanted && !Total_script.nabudKardaneEnemyHA && gameObject.activeInHierarchy)
        {
            nav.SetDestination(player_rollBall.position);
        }


        
        // This check runs only once, because wanted and ejaze_run both latch. For example, a
        // distance of 14.9 starts the chase and turns on the run particle.
        if(!wanted && Vector3.Distance(transform.position,player_rollBall.position) < wantedDistance && ejaze_run && !MoveX_mainPlayer.vaghfe_avale_bazi)
        {
            wanted = true;
            ejaze_run = false;

            particle_run.SetActive(true);
        }

        // Setting speed to 0 and clearing ejaze_nav together stop the chase, because
        // SetDestination above is no longer called.
        if (ejaze_action && Vector3.Distance(transform.position, player_rollBall.position) < actionDistance)
        {
            ejaze_action = false;
            ejaze_nav = false;
            nav.speed = 0;

            // The vector points from the ball to the enemy on the XZ plane. With the enemy at x=5
            // and the ball at x=4 it is (1,0,0), and the -1 below turns the push back toward the
            // ball.
            movement = new Vector3((transform.position.x - player_rollBall.position.x), 0, (transform.position.z - player_rollBall.position.z));
            RunActionForce = true;

            StartCoroutine("deadTime");

            particle_action.SetActive(true);
            particle_run.SetActive(false);
        }


        if (akhare_harkat_Script.r_endLeftRight)
        {
            ejaze_nav = false;
        }


        if (RunActionForce && !Barkhord_player_enemy.barkhord_mainPlayer_with_enemy)
        {
            // The force is applied each frame and scaled by deltaTime, and it stops at once while
            // the collision flag is true.
            GetComponent<Rigidbody>().AddForce(movement.normalized * -1 * speedRunAction * Time.deltaTime);
        }
    }

    /// <summary>
    /// One second after the action starts, the push ends and the body becomes kinematic. The swap
    /// to the dead model happens only if the collision flag is false at that moment.
    /// </summary>
    IEnumerator deadTime()
    {
        yield return new WaitForSeconds(1);
        RunActionForce = false;

        GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
        GetComponent<Rigidbody>().isKinematic = true;


        isDead = true;
        if (!Barkhord_player_enemy.barkhord_mainPlayer_with_enemy)
        {
            bady_obj.SetActive(false);
            dead_obj.SetActive(true);

            particle_action.SetActive(false);
            particle_idle.SetActive(false);
        }
    }


}
