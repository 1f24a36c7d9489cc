/*
 * Draws a swipe trail while two flags on other scripts allow input. On press it spawns trailPrefab
 * at this object's position and records where the pointer ray meets a plane through the ball that
 * faces the camera. On drag it moves the trail to that hit point, and on release it destroys a
 * trail that never left its start point.
 */
using UnityEngine;

public class SwipeTrail : MonoBehaviour
{
    public GameObject trailPrefab;
    GameObject thisTrail;
    Vector3 startPos;
    Plane objPlane;

    public akhare_harkat akhare_harkat_Script;
    public ray ray_Script;

    /// <summary>
    /// The plane is built once, the first time both flags are true, and later frames reuse it even
    /// if the ball moves.
    /// </summary>
    bool ejaze_taghire_makanePLANE = true;
    Transform Ball;
   

    void Start()
    {
        akhare_harkat_Script = akhare_harkat_Script.GetComponent<akhare_harkat>();
        ray_Script = ray_Script.GetComponent<ray>();
        Ball = GameObject.FindGameObjectWithTag("Ball").transform;  // sizye topa bazikon
    }
    

    void Update()
    {

        if (akhare_harkat_Script.r_player_akhareHarkat == true && ray_Script.ejaze_input_touch == true
        )  

        {
            if (ejaze_taghire_makanePLANE == true)
            {
                ejaze_taghire_makanePLANE = false;
                // The normal is the reversed camera forward, so the plane faces the camera and
                // passes through the ball's current position.
                objPlane = new Plane(Camera.main.transform.forward * -1, Ball.transform.position);  // yek plane tashkil mishe k ba inke chp o rast mige movazi zamine, vali pll dgram
            }

                // && binds tighter than ||, so each test reads as a touch phase check or the
                // matching mouse button check.
                if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began || Input.GetMouseButtonDown(0))
            {
                thisTrail = Instantiate(trailPrefab, transform.position, Quaternion.identity);

                Ray mRay = Camera.main.ScreenPointToRay(Input.mousePosition);

                float rayDistance;

                // Raycast returns false when the ray misses the plane, and startPos then keeps its
                // previous value.
                if (objPlane.Raycast(mRay, out rayDistance))
                {
                    startPos = mRay.GetPoint(rayDistance);
                }
            }
            else if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetMouseButton(0))
            {
                Ray mRay = Camera.main.ScreenPointToRay(Input.mousePosition);

                float rayDistance;

                if (objPlane.Raycast(mRay, out rayDistance))
                {
                    thisTrail.transform.position = mRay.GetPoint(rayDistance);
                }
            }
            else if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetMouseButtonUp(0))
            {


                // A release within 0.001 units of startPos counts as a tap, so that trail is
                // destroyed; a dragged trail stays in place.
                if (Vector3.Distance(thisTrail.transform.position, startPos) < 0.001)
                {
                    Destroy(thisTrail);
                }
            }
        }

    }
}
