/*
 * Runs two looping animations at once on a chest: dsy grows sandugh_open to 1.2 times its starting
 * scale, swings it left and right three times between two marker objects, rotates it back toward a
 * centre marker, shrinks it and rests. ds_light pulses a light's scale up to 1.2 times and back on
 * its own timer. The two coroutines share no state, so their cycles drift apart. Both read their
 * base scales in Start, so the objects must hold their authored scale when Start runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class halate_open : MonoBehaviour
{
    public float dyS_speed = 0.5f;
    public float speed_rotat = 35f;
    public float timeRest_Scale = 0.5f;
    bool ejaze = true;
    public GameObject light;
    public float dyS_light = 0.5f;
    public float timeRest_light = 0.5f;
    bool ejazelight = true;
    public GameObject sandugh_open;
    public GameObject sandugh_point;
    public GameObject degree_0;
    public GameObject degree_left;
    public GameObject degree_right;

    /// <summary>
    /// Stored as Vector2 and written back as Vector2, so every write in this class sets local z
    /// scale to 0.
    /// </summary>
    Vector2 Start_scale;
    Vector2 Start_scale_light;
    void Start()
    {
        Start_scale = sandugh_open.transform.localScale;
        Start_scale_light = light.transform.localScale;
        StartCoroutine("dsy");
        StartCoroutine("ds_light");
    }

    IEnumerator dsy()
    {
        while (ejaze)
        {
            // The grow phase restarts from the stored base each cycle, so any leftover from the
            // last shrink is discarded on the first frame.
            float scale_x1 = Start_scale.x;
            float scale_y1 = Start_scale.y;
            // With dyS_speed 0.5 and a base of 1, growing to 1.2 takes 0.2 / 0.5 = 0.4 seconds.
            while (sandugh_open.transform.localScale.y <= 1.2f * Start_scale.y)
            {
                // Subtracting a negative step adds dyS_speed per second to both axes, so x and y
                // grow by the same amount, not in proportion.
                scale_x1 = scale_x1 - -1f * dyS_speed * Time.deltaTime;
                scale_y1 = scale_y1 - -1f * dyS_speed * Time.deltaTime;
                Vector2 n_sc = new Vector2(scale_x1, scale_y1);
                sandugh_open.transform.localScale = n_sc;

                yield return null;
            }
            // Each swing loop rotates around z at speed_rotat degrees per second and ends only
            // when sandugh_point's x comes within 0.01 of, or passes, the target marker's x. A
            // marker that the point never reaches stalls the whole cycle.
            while (degree_right.transform.position.x - sandugh_point.transform.position.x > 0.01f)
            {
                sandugh_open.transform.Rotate(new Vector3(0f, 0f, -1) * speed_rotat * Time.deltaTime);
                yield return null;
            }
            while (sandugh_point.transform.position.x - degree_left.transform.position.x > 0.01f)
            {
                sandugh_open.transform.Rotate(new Vector3(0f, 0f, 1) * speed_rotat * Time.deltaTime);
                yield return null;
            }
            while (degree_right.transform.position.x - sandugh_point.transform.position.x > 0.01f)
            {
                sandugh_open.transform.Rotate(new Vector3(0f, 0f, -1) * speed_rotat * Time.deltaTime);
                yield return null;
            }
            while (sandugh_point.transform.position.x - degree_left.transform.position.x > 0.01f)
            {
                sandugh_open.transform.Rotate(new Vector3(0f, 0f, 1) * speed_rotat * Time.deltaTime);
                yield return null;
            }
            while (degree_right.transform.position.x - sandugh_point.transform.position.x > 0.01f)
            {
                sandugh_open.transform.Rotate(new Vector3(0f, 0f, -1) * speed_rotat * Time.deltaTime);
                yield return null;
            }
            while (sandugh_point.transform.position.x - degree_left.transform.position.x > 0.01f)
            {
                sandugh_open.transform.Rotate(new Vector3(0f, 0f, 1) * speed_rotat * Time.deltaTime);
                yield return null;
            }
            // The last swing turns clockwise until the point reaches the centre marker's x,
            // returning the chest roughly upright before it shrinks.
            while (degree_0.transform.position.x - sandugh_point.transform.position.x > 0.01f)
            {
                sandugh_open.transform.Rotate(new Vector3(0f, 0f, -1) * speed_rotat * Time.deltaTime);
                yield return null;
            }
            // The shrink starts from the actual current scale, not the 1.2 target, because the
            // grow loop overshoots by up to one frame's step.
            scale_x1 = sandugh_open.transform.localScale.x;
            scale_y1 = sandugh_open.transform.localScale.y;
            // Ends on the first frame y drops below the base, so the chest rests slightly under
            // its starting scale.
            while (sandugh_open.transform.localScale.y >= Start_scale.y)
            {
                scale_x1 = scale_x1 - dyS_speed * Time.deltaTime;
                scale_y1 = scale_y1 - dyS_speed * Time.deltaTime;
                Vector2 n_sc = new Vector2(scale_x1, scale_y1);
                sandugh_open.transform.localScale = n_sc;

                yield return null;
            }

            // Unaffected by the light pulse, which uses its own pause below.
            yield return new WaitForSeconds(timeRest_Scale);
        }

        ejaze = true;
    }
    IEnumerator ds_light()
    {
        while (ejazelight)
        {
            float scale_x1 = Start_scale_light.x;
            float scale_y1 = Start_scale_light.y;
            // Same grow-then-shrink shape as the chest, but with no rotation, at dyS_light per
            // second.
            while (light.transform.localScale.y <= 1.2f * Start_scale_light.y)
            {
                scale_x1 = scale_x1 - -1f * dyS_light * Time.deltaTime;
                scale_y1 = scale_y1 - -1f * dyS_light * Time.deltaTime;
                Vector2 n_sc = new Vector2(scale_x1, scale_y1);
                light.transform.localScale = n_sc;

                yield return null;
            }

            while (light.transform.localScale.y >= Start_scale_light.y)
            {
                scale_x1 = scale_x1 - dyS_light * Time.deltaTime;
                scale_y1 = scale_y1 - dyS_light * Time.deltaTime;
                Vector2 n_sc = new Vector2(scale_x1, scale_y1);
                light.transform.localScale = n_sc;

                yield return null;
            }
            yield return new WaitForSeconds(timeRest_light);
            ejazelight = true;
        }
    }
}
