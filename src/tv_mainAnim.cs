/*
 * Opens the news screen: showAkhbar activates this object and restarts baz_shodan, which grows the
 * scale from zero at 4 per second and then sets the recorded scale exactly.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Opens the news screen, growing it from nothing to full size.
/// </summary>
public class tv_mainAnim : MonoBehaviour
{
    private Vector3 scale_aval;
    private bool scale_gerefte_shod;

    public void showAkhbar()
    {
        // The scale is recorded only once, so reopening mid-animation keeps the full size as the
        // base.
        if (!scale_gerefte_shod)
        {
            scale_aval = transform.localScale;
            scale_gerefte_shod = true;
        }
        gameObject.SetActive(true);
        StopCoroutine("baz_shodan");
        StartCoroutine("baz_shodan");
    }

    IEnumerator baz_shodan()
    {
        float s = 0f;
        while (s < 1f)
        {
            s += 4f * Time.deltaTime;
            transform.localScale = scale_aval * s;
            yield return null;
        }
        transform.localScale = scale_aval;
    }
}
