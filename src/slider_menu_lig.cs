/*
 * Snaps a six-slot picker to its nearest slot and enlarges the picture at that slot, working frame
 * by frame in Update. The scrollbar value falls into one of six bands. While no finger touches the
 * screen, the value eases toward the slot of its band. After that, every frame, the thumbnail
 * whose index matches the band eases toward full scale and the other five ease toward 0.8. Easing
 * toward a point inside a band never leaves that band, so both steps pick the same band within a
 * frame.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Start is empty, so all behaviour lives in Update and depends only on the two public fields being
/// assigned.
/// </summary>
public class slider_menu_lig : MonoBehaviour {
    /// <summary>
    /// The scrollbar whose value, read each frame, picks both the snap slot and the enlarged
    /// thumbnail.
    /// </summary>
    public Scrollbar myScrol;
    /// <summary>
    /// Pictures for the six slots: index i sits at value i × 0.2, so index 0 is at the 0 end and
    /// index 5 at the 1 end.
    /// </summary>
    public List<Image> lig_thumnail;
    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update() {


        // Input.touchCount counts only touches, so snapping pauses only while at least one finger
        // is on the screen; a mouse drag does not pause it.
        if (Input.touchCount == 0)
        {
            // Slots sit at 0, 0.2, 0.4, 0.6, 0.8 and 1, and each band spans 0.1 either side of its
            // slot. A value above 1 matches no band, so it is left as is.
            if (myScrol.GetComponent<Scrollbar>().value < 0.1f)
            {
                // Mathf.Lerp with t = 0.1 moves the value a tenth of the remaining way each frame,
                // so it closes in on the slot gradually instead of jumping: 0.05 becomes 0.045,
                // then 0.0405. Negative values also fall in this band and ease up toward 0.
                myScrol.GetComponent<Scrollbar>().value = Mathf.Lerp(myScrol.GetComponent<Scrollbar>().value, 0f,  0.1f);
            }
            else if (myScrol.GetComponent<Scrollbar>().value >= 0.1f && myScrol.GetComponent<Scrollbar>().value < 0.3f)
            {
                // From 0.25, one frame gives 0.25 + (0.2 − 0.25) × 0.1 = 0.245, which is still
                // inside this band.
                myScrol.GetComponent<Scrollbar>().value = Mathf.Lerp(myScrol.GetComponent<Scrollbar>().value, 0.2f, 0.1f);
            }
            else if (myScrol.GetComponent<Scrollbar>().value >= 0.3f && myScrol.GetComponent<Scrollbar>().value < 0.5f)
            {
                // The band from 0.3 to 0.5 settles on 0.4, the slot of thumbnail 2.
                myScrol.GetComponent<Scrollbar>().value = Mathf.Lerp(myScrol.GetComponent<Scrollbar>().value, 0.4f, 0.1f);
            }
            else if (myScrol.GetComponent<Scrollbar>().value >= 0.5 && myScrol.GetComponent<Scrollbar>().value < 0.7)
            {
                // These bounds are double literals, so here the float value is compared as a
                // double, unlike in the other bands.
                myScrol.GetComponent<Scrollbar>().value = Mathf.Lerp(myScrol.GetComponent<Scrollbar>().value, 0.6f, 0.1f);
            }
            else if (myScrol.GetComponent<Scrollbar>().value >= 0.7f && myScrol.GetComponent<Scrollbar>().value < 0.9f)
            {
                // The band from 0.7 to 0.9 settles on 0.8, the slot of thumbnail 4.
                myScrol.GetComponent<Scrollbar>().value = Mathf.Lerp(myScrol.GetComponent<Scrollbar>().value, 0.8f, 0.1f);
            }
            else if (myScrol.GetComponent<Scrollbar>().value >= 0.9f && myScrol.GetComponent<Scrollbar>().value <= 1f)
            {
                // The snap target is 1, and the band includes 1 itself, as does the matching
                // band in the scaling block below.
                myScrol.GetComponent<Scrollbar>().value = Mathf.Lerp(myScrol.GetComponent<Scrollbar>().value, 1f, 0.1f);
            }
        }
        // Runs every frame, touching or not, and re-reads the value after any snap above. The band
        // chosen here decides which thumbnail grows. It indexes 0 to 5 directly, so lig_thumnail
        // must hold at least six images or an ArgumentOutOfRangeException is thrown. A value above
        // 1 matches no band and leaves every scale as it is.
        if (myScrol.GetComponent<Scrollbar>().value < 0.1f)
        {
            // localScale is a Vector3. It is narrowed to Vector2 for the Lerp and widened back
            // with z set to 0. Each call moves a tenth of the way, so a thumbnail at 0.8 that
            // becomes the focus reads 0.82 the next frame, then 0.838.
            lig_thumnail[0].transform.localScale = Vector2.Lerp(lig_thumnail[0].transform.localScale, new Vector2(1f, 1f), 0.1f);
            lig_thumnail[1].transform.localScale = Vector2.Lerp(lig_thumnail[1].transform.localScale, new Vector2(0.8f, 0.8f), 0.1f);
            lig_thumnail[2].transform.localScale = Vector2.Lerp(lig_thumnail[2].transform.localScale, new Vector2(0.8f, 0.8f), 0.1f);
            lig_thumnail[3].transform.localScale = Vector2.Lerp(lig_thumnail[3].transform.localScale, new Vector2(0.8f, 0.8f), 0.1f);
            lig_thumnail[4].transform.localScale = Vector2.Lerp(lig_thumnail[4].transform.localScale, new Vector2(0.8f, 0.8f), 0.1f);
            lig_thumnail[5].transform.localScale = Vector2.Lerp(lig_thumnail[5].transform.localScale, new Vector2(0.8f, 0.8f), 0.1f);

        }
        else if (myScrol.GetComponent<Scrollbar>().value >= 0.1f && myScrol.GetComponent<Scrollbar>().value < 0.3f)
        {
            // In the band from 0.1 to 0.3, thumbnail 1 grows and the rest ease back toward 0.8.
            lig_thumnail[0].transform.localScale = Vector2.Lerp(lig_thumnail[0].transform.localScale, new Vector2(0.8f, 0.8f), 0.1f);
            lig_thumnail[1].transform.localScale = Vector2.Lerp(lig_thumnail[1].transform.localScale, new Vector2(1f, 1f), 0.1f);
            lig_thumnail[2].transform.localScale = Vector2.Lerp(lig_thumnail[2].transform.localScale, new Vector2(0.8f, 0.8f), 0.1f);
            lig_thumnail[3].transform.localScale = Vector2.Lerp(lig_thumnail[3].transform.localScale, new Vector2(0.8f, 0.8f), 0.1f);
            lig_thumnail[4].transform.localScale = Vector2.Lerp(lig_thumnail[4].transform.localScale, new Vector2(0.8f, 0.8f), 0.1f);
            lig_thumnail[5].transform.localScale = Vector2.Lerp(lig_thumnail[5].transform.localScale, new Vector2(0.8f, 0.8f), 0.1f);

        }
        else if (myScrol.GetComponent<Scrollbar>().value >= 0.3f && myScrol.GetComponent<Scrollbar>().value < 0.5f)
        {
            // In the band from 0.3 to 0.5, thumbnail 2 grows.
            lig_thumnail[0].transform.localScale = Vector2.Lerp(lig_thumnail[0].transform.localScale, new Vector2(0.8f, 0.8f), 0.1f);
            lig_thumnail[1].transform.localScale = Vector2.Lerp(lig_thumnail[1].transform.localScale, new Vector2(0.8f, 0.8f), 0.1f);
            lig_thumnail[2].transform.localScale = Vector2.Lerp(lig_thumnail[2].transform.localScale, new Vector2(1f, 1f), 0.1f);
            lig_thumnail[3].transform.localScale = Vector2.Lerp(lig_thumnail[3].transform.localScale, new Vector2(0.8f, 0.8f), 0.1f);
            lig_thumnail[4].transform.localScale = Vector2.Lerp(lig_thumnail[4].transform.localScale, new Vector2(0.8f, 0.8f), 0.1f);
            lig_thumnail[5].transform.localScale = Vector2.Lerp(lig_thumnail[5].transform.localScale, new Vector2(0.8f, 0.8f), 0.1f);

        }
        else if (myScrol.GetComponent<Scrollbar>().value >= 0.5 && myScrol.GetComponent<Scrollbar>().value < 0.7)
        {
            // In the band from 0.5 to 0.7, again with double bounds, thumbnail 3 grows.
            lig_thumnail[0].transform.localScale = Vector2.Lerp(lig_thumnail[0].transform.localScale, new Vector2(0.8f, 0.8f), 0.1f);
            lig_thumnail[1].transform.localScale = Vector2.Lerp(lig_thumnail[1].transform.localScale, new Vector2(0.8f, 0.8f), 0.1f);
            lig_thumnail[2].transform.localScale = Vector2.Lerp(lig_thumnail[2].transform.localScale, new Vector2(0.8f, 0.8f), 0.1f);
            lig_thumnail[3].transform.localScale = Vector2.Lerp(lig_thumnail[3].transform.localScale, new Vector2(1f, 1f), 0.1f);
            lig_thumnail[4].transform.localScale = Vector2.Lerp(lig_thumnail[4].transform.localScale, new Vector2(0.8f, 0.8f), 0.1f);
            lig_thumnail[5].transform.localScale = Vector2.Lerp(lig_thumnail[5].transform.localScale, new Vector2(0.8f, 0.8f), 0.1f);

        }
        else if (myScrol.GetComponent<Scrollbar>().value >= 0.7f && myScrol.GetComponent<Scrollbar>().value < 0.9f)
        {
            // In the band from 0.7 to 0.9, thumbnail 4 grows.
            lig_thumnail[0].transform.localScale = Vector2.Lerp(lig_thumnail[0].transform.localScale, new Vector2(0.8f, 0.8f), 0.1f);
            lig_thumnail[1].transform.localScale = Vector2.Lerp(lig_thumnail[1].transform.localScale, new Vector2(0.8f, 0.8f), 0.1f);
            lig_thumnail[2].transform.localScale = Vector2.Lerp(lig_thumnail[2].transform.localScale, new Vector2(0.8f, 0.8f), 0.1f);
            lig_thumnail[3].transform.localScale = Vector2.Lerp(lig_thumnail[3].transform.localScale, new Vector2(0.8f, 0.8f), 0.1f);
            lig_thumnail[4].transform.localScale = Vector2.Lerp(lig_thumnail[4].transform.localScale, new Vector2(1f, 1f), 0.1f);
            lig_thumnail[5].transform.localScale = Vector2.Lerp(lig_thumnail[5].transform.localScale, new Vector2(0.8f, 0.8f), 0.1f);

        }
        else if (myScrol.GetComponent<Scrollbar>().value >= 0.9f && myScrol.GetComponent<Scrollbar>().value <= 1f)
        {
            // Thumbnail 5 belongs to the band from 0.9 up to and including 1.
            lig_thumnail[0].transform.localScale = Vector2.Lerp(lig_thumnail[0].transform.localScale, new Vector2(0.8f, 0.8f), 0.1f);
            lig_thumnail[1].transform.localScale = Vector2.Lerp(lig_thumnail[1].transform.localScale, new Vector2(0.8f, 0.8f), 0.1f);
            lig_thumnail[2].transform.localScale = Vector2.Lerp(lig_thumnail[2].transform.localScale, new Vector2(0.8f, 0.8f), 0.1f);
            lig_thumnail[3].transform.localScale = Vector2.Lerp(lig_thumnail[3].transform.localScale, new Vector2(0.8f, 0.8f), 0.1f);
            lig_thumnail[4].transform.localScale = Vector2.Lerp(lig_thumnail[4].transform.localScale, new Vector2(0.8f, 0.8f), 0.1f);
            // Only this line targets full scale in this band. A picture leaving focus shrinks from
            // 1 to 1 + (0.8 − 1) × 0.1 = 0.98 after one frame.
            lig_thumnail[5].transform.localScale = Vector2.Lerp(lig_thumnail[5].transform.localScale, new Vector2(1f, 1f), 0.1f);

        }

    }
}
