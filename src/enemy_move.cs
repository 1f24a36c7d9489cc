/*
 * Sets Animator triggers from the x gap between the "mplayer" object and this enemy, measured as
 * player x minus enemy x.
 */
using UnityEngine;

public class enemy_move : MonoBehaviour
{
    BoxCollider enemy_boxcollider;

    Transform Player;
    Animator anim;

    public float distance_x_to_stop = 3;
    public float distance_x_to_run = 2;
    public float distance_x_to_tackle = 1;

    void Start()
    {
        Player = GameObject.FindGameObjectWithTag("mplayer").transform;
        anim = GetComponent<Animator>();
        anim.SetTrigger("idle");
    }

    void Update()
    {
        // With the defaults 3, 2 and 1, a gap of 1.5 sets toStop and run every frame. A gap of
        // 0.5, or any negative gap, sets all three triggers.
        if (Player.position.x - transform.position.x < distance_x_to_stop)
        {
            anim.SetTrigger("toStop");
        }

        if (Player.position.x - transform.position.x < distance_x_to_run)
        {
            anim.SetTrigger("run");
        }


        if (Player.position.x - transform.position.x < distance_x_to_tackle)
        {
            anim.SetTrigger("tackle");
        }


    }


}
