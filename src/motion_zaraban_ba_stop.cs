/*
 * Pulses its object's scale twice between 1 and 0.85 whenever ejzeScale is true, then waits one
 * real-time second before the next double pulse. Update starts change_scale only while ejaze_etmam
 * is true, and the coroutine sets it back at its end. daily_Reward turns ejzeScale on for the
 * avatar button.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class motion_zaraban_ba_stop : MonoBehaviour
{
    public float speed_scale_cube = 0.6f;
    public bool ejzeScale = true;
    bool ejaze_etmam = true;
    // Start is called before the first frame update
    void Start()
    {
        // Resets to unit scale because change_scale always counts from 1, not from the authored
        // scale.
        this.transform.localScale = new Vector2(1f, 1f);
    }

    // Coroutines stop when the object is deactivated, so re-arm the pulse when it is enabled again;
    // a pulse left running by disabling only the component is stopped first.
    void OnEnable()
    {
        StopCoroutine("change_scale");
        ejaze_etmam = true;
    }

    // Update is called once per frame
    void Update()
    {
        // Clearing ejaze_etmam before starting keeps a second pulse from stacking on the first; it
        // stays false until the coroutine's last line.
        if (ejzeScale && ejaze_etmam)
        {
            ejaze_etmam = false;
            StartCoroutine("change_scale");
        }
    }

    IEnumerator change_scale()
    {
        float scale_x1 = 1f;
        float scale_y1 = 1f;

        // At speed 0.6, shrinking from 1 to 0.85 takes 0.15 / 0.6 = 0.25 seconds, so one full
        // pulse lasts about half a second.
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
        // Real-time wait, so the pause still elapses when Time.timeScale is 0, although the
        // scaling steps, driven by Time.deltaTime, do not advance then.
        yield return new WaitForSecondsRealtime(1f);
        ejaze_etmam = true;
    }
}
