/*
 * Pulses the object's scale when the d key is pressed: a coroutine runs two shrink-and-grow
 * cycles, moving one step per frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class sandughMotion1 : MonoBehaviour
{
    bool ejzeScale = true;
    float speed_scale_cube = 1;

    // Start is called before the first frame update
    void Start()
    {
        // Initial scale, with z ten times x and y. The coroutine later overwrites all three axes
        // with equal values.
        transform.localScale = new Vector3(0.6f,0.6f,6);
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown("d"))
        {
            ejzeScale = false;
            StartCoroutine("change_scale");
        }
    }

    /// <summary>
    /// The locals start at 1 rather than at the current scale, so the first frame sets a uniform
    /// scale just below 1. Every loop moves all axes at speed_scale_cube per second. Shrinking from
    /// 1 past 0.4 takes about 0.6 s and growing back past 0.6 about 0.2 s. The cycle then repeats
    /// once, ending slightly above 0.6 on every axis.
    /// </summary>
    IEnumerator change_scale()
    {
        float scale_x1 = 1;
        float scale_y1 = 1;
        float scale_z1 = 1;

        while (transform.localScale.x >= 0.4f)
        {
            scale_x1 -= speed_scale_cube * Time.deltaTime;
            scale_y1 -= speed_scale_cube * Time.deltaTime;
            scale_z1 -= speed_scale_cube * Time.deltaTime;
            Vector3 a = new Vector3(scale_x1, scale_y1, scale_z1);
            transform.localScale = a;
            yield return null;
        }

        while (transform.localScale.x <= 0.6f)
        {
            scale_x1 += speed_scale_cube * Time.deltaTime;
            scale_y1 += speed_scale_cube * Time.deltaTime;
            scale_z1 += speed_scale_cube * Time.deltaTime;
            Vector3 a = new Vector3(scale_x1, scale_y1, scale_z1);
            transform.localScale = a;
            yield return null;
        }

        while (transform.localScale.x >= 0.4f)
        {
            scale_x1 -= speed_scale_cube * Time.deltaTime;
            scale_y1 -= speed_scale_cube * Time.deltaTime;
            scale_z1 -= speed_scale_cube * Time.deltaTime;
            Vector3 a = new Vector3(scale_x1, scale_y1, scale_z1);
            transform.localScale = a;
            yield return null;
        }

        while (transform.localScale.x <= 0.6f)
        {
            scale_x1 += speed_scale_cube * Time.deltaTime;
            scale_y1 += speed_scale_cube * Time.deltaTime;
            scale_z1 += speed_scale_cube * Time.deltaTime;
            Vector3 a = new Vector3(scale_x1, scale_y1, scale_z1);
            transform.localScale = a;
            yield return null;
        }
    }
}
