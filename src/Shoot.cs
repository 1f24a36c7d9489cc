/*
 * Turns an upward swipe into a kick: when the finger lifts, it waits half a second, then frees the
 * ball's Rigidbody and sets its velocity from the swipe. ejaze_animation_shootHA blocks input from
 * then on, and shootZadeSHod marks the kick done.
 */
using System.Collections;
using UnityEngine;

public class Shoot : MonoBehaviour
{
    public static Shoot share;

    public bool _enableTouch;
    public bool ejaze_animation_shootHA;
    public bool shootZadeSHod;

    Vector3 startTouch;
    bool lamsShoruShod;
    const float sorat_shoot = 20f;

    void Awake()
    {
        share = this;
    }

    void Update()
    {
        if (!_enableTouch || ejaze_animation_shootHA)
        {
            return;
        }
        if (Input.GetMouseButtonDown(0))
        {
            startTouch = Input.mousePosition;
            lamsShoruShod = true;
        }
        // a swipe toward the goal (upward on screen) kicks the ball when the finger lifts
        if (lamsShoruShod && Input.GetMouseButtonUp(0))
        {
            lamsShoruShod = false;
            Vector3 kesh = Input.mousePosition - startTouch;
            if (kesh.y > 0)
            {
                ejaze_animation_shootHA = true;
                StartCoroutine(zarbe(kesh));
            }
        }
    }

    IEnumerator zarbe(Vector3 kesh)
    {
        // the kick animation runs first
        yield return new WaitForSeconds(0.5f);
        Rigidbody toop = GetComponent<Rigidbody>();
        toop.isKinematic = false;
        // Half a screen-width of sideways swipe gives 10 units/s sideways, and a full-height swipe
        // gives 12 upward; forward speed stays at 20.
        toop.velocity = new Vector3(kesh.x / Screen.width * 20f, kesh.y / Screen.height * 12f, sorat_shoot);
        shootZadeSHod = true;
    }
}
