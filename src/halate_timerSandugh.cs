/*
 * Animates a white bar: dy bobs it between the upMotion and downMotion heights forever with a 0.1
 * second pause at the bottom. Update watches its height and, when it leaves the band between
 * downScale and upScale, starts dsy once. dsy collapses the bar's height to zero, waits, and
 * restores it, then clears the gate so a later exit can trigger it again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class halate_timerSandugh : MonoBehaviour
{
    public float yspeed = 140f;
    bool ejze = true;
    public GameObject navare_sefid;
    public GameObject upMotion;
    public GameObject downMotion;
    Vector2 Start_scale;
    public GameObject upScale;
    public GameObject downScale;
    /// <summary>
    /// dyS_speed is set in Start so that the height goes from its base value to zero over
    /// timeRest_Scale seconds.
    /// </summary>
    float dyS_speed;
    float timeRest_Scale = 0.5f;
    // Start is called before the first frame update
    void Start()
    {
        // Only y is moved to the upMotion marker; x and z keep their scene values.
        navare_sefid.transform.position = new Vector3(navare_sefid.transform.position.x, upMotion.transform.position.y, navare_sefid.transform.position.z);
        Start_scale = navare_sefid.transform.localScale;
        // With the default 0.5 second time and a base height of 1, dyS_speed is 2 per second.
        dyS_speed = Start_scale.y / timeRest_Scale;
        StartCoroutine("dy");
    }
    bool ejazedsy = true;
    void Update()
    {
        if (ejazedsy)
        {
            // The ejazedsy gate keeps a new dsy from starting every frame while the bar stays
            // outside the band; only dsy's end re-opens it.
            if (navare_sefid.transform.position.y < downScale.transform.position.y || navare_sefid.transform.position.y > upScale.transform.position.y)
            {
                ejazedsy = false;
                StartCoroutine("dsy");
            }
        }

    }
    IEnumerator dy()
    {
        while (ejze)
        {
            while (navare_sefid.transform.position.y >= downMotion.transform.position.y)
            {
                // At yspeed 140 the bar moves 140 world units per second, about 2.3 a frame at 60
                // fps.
                navare_sefid.transform.position = navare_sefid.transform.position - new Vector3(0f, yspeed, 0f) * Time.deltaTime;
                yield return null;
            }
            yield return new WaitForSeconds(0.1f);
            while (navare_sefid.transform.position.y < upMotion.transform.position.y)
            {
                navare_sefid.transform.position = navare_sefid.transform.position - new Vector3(0f, -yspeed, 0f) * Time.deltaTime;
                yield return null;
            }
            ejze = true;
        }
    }
    IEnumerator dsy()
    {
        float scale_y1 = Start_scale.y;

        // Runs until the height first goes negative, so the last frame can leave it just below
        // zero.
        while (navare_sefid.transform.localScale.y >= 0f)
        {
            scale_y1 = scale_y1 - dyS_speed * Time.deltaTime;
            // Width stays at its base; only the height animates. Assigning a Vector2 sets local z
            // scale to 0.
            Vector2 n_sc = new Vector2(Start_scale.x, scale_y1);
            navare_sefid.transform.localScale = n_sc;

            yield return null;
        }
        // The bar stays collapsed for timeRest_Scale seconds, then grows back at the same rate,
        // taking about 0.5 + 0.5 + 0.5 seconds in all with the defaults.
        yield return new WaitForSeconds(timeRest_Scale);
        while (navare_sefid.transform.localScale.y < Start_scale.y)
        {
            scale_y1 = scale_y1 - -1f * dyS_speed * Time.deltaTime;
            Vector2 n_sc = new Vector2(Start_scale.x, scale_y1);
            navare_sefid.transform.localScale = n_sc;

            yield return null;
        }
        ejazedsy = true;
    }
}
