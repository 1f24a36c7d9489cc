/*
 * When the w or q input button is pressed, turns the object 45 degrees about Y, +45 for w and -45
 * for q, and turns it back after about a tenth of a second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class rotateplayer : MonoBehaviour {

    /// <summary>
    /// Blocks new presses until rotat finishes. rotat checks GetButtonDown again in its first step,
    /// which runs in the same frame that Update starts it, so the press is still seen.
    /// </summary>
    bool ejaze = true;

    IEnumerator rotat() {
        if (Input.GetButtonDown("w")) {
            transform.Rotate(new Vector3(0, 45, 0));
            yield return null;
            yield return new WaitForSeconds(0.1f);
            transform.Rotate(new Vector3(0, -45, 0));
            yield return null;
            ejaze = true;
        }
        if (Input.GetButtonDown("q")) {
            transform.Rotate(new Vector3(0, -45, 0));
            yield return null;
            yield return new WaitForSeconds(0.1f);
            transform.Rotate(new Vector3(0, 45, 0));
            yield return null;
            ejaze = true;
        }
    }
    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update() {
        if (Input.GetButtonDown("w") || Input.GetButtonDown("q")) {
            if (ejaze) {
                ejaze = false;
                StartCoroutine("rotat");
            }
        }
    }


}
