/*
 * Repeats a double scale pulse, from 1 down to 0.85 and back up twice, on its object for as long
 * as ejzeScale is true, with no pause between pulses. Update starts change_scale only when
 * ejaze_etmam shows no pulse is running. OnDisable cancels a pulse and restores unit scale, so the
 * next enable starts a clean pulse.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class motion_zaraban_ui : MonoBehaviour
{
    public float speed_scale_cube = 0.6f;
    public bool ejzeScale = true;
    bool ejaze_etmam = true;
    // Start is called before the first frame update
    void Start()
    {
        this.transform.localScale = new Vector2(1f, 1f);
    }

    /// <summary>
    /// Disabling only the component leaves its coroutines running, so the pulse is stopped here.
    /// ejaze_etmam is re-armed because a stopped coroutine never reaches its last line, and without
    /// this Update would never start another pulse.
    /// </summary>
    void OnDisable()
    {
        StopCoroutine("change_scale");
        ejaze_etmam = true;
        // Restores unit scale so a pulse cut off halfway does not leave the object shrunk.
        this.transform.localScale = new Vector2(1f, 1f);
    }

    // Update is called once per frame
    void Update()
    {
        if (ejzeScale && ejaze_etmam) {
            ejaze_etmam = false;
            StartCoroutine("change_scale");
        }     
    }

    IEnumerator change_scale()
    {
         // Counts from 1, matching the unit scale set in Start and OnDisable.
         float scale_x1 = 1f;
            float scale_y1 = 1f;
          
            while (this.transform.localScale.x >= 0.85f)
            {
                scale_x1 = scale_x1 - speed_scale_cube * Time.deltaTime;
                scale_y1 = scale_y1 - speed_scale_cube * Time.deltaTime;
                Vector2 n_sc = new Vector2(scale_x1, scale_y1);
                this.transform.localScale = n_sc;

                yield return null;
            }
            // Ends once x first exceeds 1, so each pulse peaks one frame's step above unit scale,
            // about 0.01 at speed 0.6 and 60 fps.
            while (this.transform.localScale.x <= 1f)
            {
                scale_x1 = scale_x1 + speed_scale_cube * Time.deltaTime;
                scale_y1 = scale_y1 + speed_scale_cube * Time.deltaTime;
                Vector2 n_sc = new Vector2(scale_x1, scale_y1);
                this.transform.localScale = n_sc;

                yield return null;
            }
            while (this.transform.localScale.x >= 0.85f)
            {
                scale_x1 = scale_x1 - speed_scale_cube * Time.deltaTime;
                scale_y1 = scale_y1 - speed_scale_cube * Time.deltaTime;
                Vector2 n_sc = new Vector2(scale_x1, scale_y1);
                this.transform.localScale = n_sc;

                yield return null;
            }
            while (this.transform.localScale.x <= 1f)
            {
                scale_x1 = scale_x1 + speed_scale_cube * Time.deltaTime;
                scale_y1 = scale_y1 + speed_scale_cube * Time.deltaTime;
                Vector2 n_sc = new Vector2(scale_x1, scale_y1);
                this.transform.localScale = n_sc;

                yield return null;
            }
            // Re-arms at once, so Update starts the next pulse on the following frame.
            ejaze_etmam = true;
        }
    
}
