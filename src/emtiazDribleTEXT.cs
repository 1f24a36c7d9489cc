/*
 * Removes its own GameObject two seconds after Start, which gives whatever object it is attached
 * to a fixed lifetime.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class emtiazDribleTEXT : MonoBehaviour
{
    void Start()
    {
        StartCoroutine("time_Destroy");
    }
    IEnumerator time_Destroy()
    {
        yield return new WaitForSeconds(2f);
        Destroy(gameObject);
        yield return null;
    }
}
