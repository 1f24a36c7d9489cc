using System.Collections;
using UnityEngine;

/// <summary>
/// Makes this image pop out from nothing where a reward lands.
/// </summary>
public class tolid_delkhah_gem : MonoBehaviour
{
    private Vector3 scale_aval;
    private bool scale_gerefte_shod;

    public void tolidGem()
    {
        if (!scale_gerefte_shod)
        {
            scale_aval = transform.localScale;
            scale_gerefte_shod = true;
        }
        gameObject.SetActive(true);
        StopCoroutine("tolid");
        StartCoroutine("tolid");
    }

    IEnumerator tolid()
    {
        float s = 0f;
        while (s < 1.3f)
        {
            s += 4f * Time.deltaTime;
            transform.localScale = scale_aval * s;
            yield return null;
        }
        while (s > 1f)
        {
            s -= 2f * Time.deltaTime;
            transform.localScale = scale_aval * s;
            yield return null;
        }
        transform.localScale = scale_aval;
    }
}
