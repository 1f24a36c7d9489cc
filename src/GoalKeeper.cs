/*
 * Each frame moves the keeper along x at sorat units per second toward the ball's x, held within
 * hadeJaboja of its starting x; y and z never change.
 */
using UnityEngine;

public class GoalKeeper : MonoBehaviour
{
    public Transform toop;

    const float sorat = 2f;
    const float hadeJaboja = 3f;
    float x_shoru;

    void Start()
    {
        x_shoru = transform.position.x;
    }

    void Update()
    {
        // the keeper slides along the goal line toward the ball, within reach of its post
        float hadaf = Mathf.Clamp(toop.position.x, x_shoru - hadeJaboja, x_shoru + hadeJaboja);
        float gaam = sorat * Time.deltaTime;
        float x = transform.position.x;
        // Snapping to the target when it is within one step stops the keeper overshooting and
        // jittering around it.
        if (Mathf.Abs(hadaf - x) <= gaam)
        {
            x = hadaf;
        }
        else if (hadaf > x)
        {
            x += gaam;
        }
        else
        {
            x -= gaam;
        }
        transform.position = new Vector3(x, transform.position.y, transform.position.z);
    }
}
