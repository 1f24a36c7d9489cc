/*
 * Acts as a trigger zone that knocks an entering "Ball" sideways along x away from the zone,
 * shakes the ball's camera and replays a particle and the sound. Any "enemySimple" object that
 * enters is destroyed.
 */
using UnityEngine;
using DG.Tweening;

public class forbidenAREA : MonoBehaviour
{
    Vector3 movement;

    bool ejazeAction = true;

    float speed_impact = 400;

	void Start ()
    {
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Ball" && other.GetComponent<PlayerControllerBall>().Ejaze_actinF_Area)
        {
            // Turning the particle off and then on again restarts it, even if it is already
            // showing.
            other.GetComponent<PlayerControllerBall>().particle_ForbidenArea.SetActive(false);
            other.GetComponent<PlayerControllerBall>().particle_ForbidenArea.SetActive(true);

            other.GetComponent<PlayerControllerBall>().cameraRolBall.transform.DOShakePosition(0.1f, new Vector3(1, 1, 1), 10, 90, false, true);


            // The ball goes to the side of the zone it is on. A ball exactly at the zone's x is
            // sent toward -x.
            if (transform.position.x >= other.transform.position.x)
            {
                movement = new Vector3(-1, 0, 0);
            }
            else
            {
                movement = new Vector3(1, 0, 0);
            }

            // Velocity is replaced, not added to, so the ball's earlier motion is dropped.
            other.GetComponent<Rigidbody>().velocity = movement.normalized * speed_impact * Time.fixedDeltaTime;

            // The AudioSource is toggled off and on in the same way as the particle above.
            gameObject.GetComponent<AudioSource>().enabled = false;
            gameObject.GetComponent<AudioSource>().enabled = true;

        }

        if(other.tag == "enemySimple")
        {
            Destroy(other.gameObject);
            print("other.tag == "+ "enemySimple");
        }
    }



}
