/*
 * Pops its object in when the scene starts: it records the authored scale, sets the scale to zero,
 * grows it past max_scale times the authored width, then shrinks it back to roughly the authored
 * size and stops.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class scale0ta100 : MonoBehaviour
{
    public float speed_scale_change = 3f;
    public float max_scale = 1.1f;
    Vector2 Start_scale;
    void Start()
    {
        Start_scale = this.transform.localScale;
        // Uses a Vector2, so local z scale becomes 0 here and stays 0.
        this.transform.localScale = new Vector2(0f, 0f);
        StartCoroutine("change_scale");
    }

    IEnumerator change_scale()
    {
        float scale_x1 = 0f;
        float scale_y1 = 0f;
        // Both axes get the same step and only x is tested, so a non-uniform authored scale does
        // not come back in its original proportions. With scale 1, speed 3 and max 1.1, the grow
        // takes about 0.37 seconds.
        while (this.transform.localScale.x <= max_scale * Start_scale.x)
        {
            scale_x1 = scale_x1 + speed_scale_change * Time.deltaTime;
            scale_y1 = scale_y1 + speed_scale_change * Time.deltaTime;
            Vector2 n_sc = new Vector2(scale_x1, scale_y1);
            this.transform.localScale = n_sc;

            yield return null;
        }
        // Stops on the first frame x drops below the authored width, so the object ends up to one
        // frame's step smaller.
        while (this.transform.localScale.x >= Start_scale.x)
        {
            scale_x1 = scale_x1 - speed_scale_change * Time.deltaTime;
            scale_y1 = scale_y1 - speed_scale_change * Time.deltaTime;
            Vector2 n_sc = new Vector2(scale_x1, scale_y1);
            this.transform.localScale = n_sc;

            yield return null;
        }
    }
}
