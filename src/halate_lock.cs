/*
 * Bobs a header object forever: it starts at the upMotion marker's height, slides down past
 * downMotion, pauses 0.3 seconds, slides back up to upMotion and repeats, since ejze is only ever
 * set to true.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class halate_lock : MonoBehaviour
{
    public float yspeed = 9f;
    public GameObject header;
    bool ejze = true;
    public GameObject upMotion;
    public GameObject downMotion;
    void Start()
    {
        header.transform.position = new Vector3(header.transform.position.x, upMotion.transform.position.y, header.transform.position.z);
        StartCoroutine("dy");
    }
    IEnumerator dy()
    {
        while (ejze)
        {
            while (header.transform.position.y >= downMotion.transform.position.y)
            {
                // Moves yspeed world units per second, independent of frame rate; at 9 and 60 fps
                // that is about 0.15 units a frame.
                header.transform.position = header.transform.position - new Vector3(0f, yspeed, 0f) * Time.deltaTime;
                yield return null;
            }
            yield return new WaitForSeconds(0.3f);
            while (header.transform.position.y < upMotion.transform.position.y)
            {
                header.transform.position = header.transform.position - new Vector3(0f, -yspeed, 0f) * Time.deltaTime;
                yield return null;
            }
            ejze = true;
        }
    }
}
