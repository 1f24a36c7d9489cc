/*
 * Drives a lane-running view. After a 3-second start pause, the camera and the player are pushed
 * together along negative x each frame. The w and q buttons move a target lane index between 3 and
 * 11, and both objects slide along z toward the matching marker object's z, then snap to it.
 * Update launches a fresh move coroutine every frame: each instance makes one forward step and
 * checks input, and the dar_hale_jabejaei flag lets only one instance at a time carry out the
 * sideways slide. Motion halts while the akhare_harkat flag is set, and a collision reported by
 * barkhord_player_enemy zeroes the forward speed and blocks lane changes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Background : MonoBehaviour
{
    /// <summary>
    /// Read for r_player_akhareHarkat; while that flag is true, move does nothing beyond the start
    /// pause.
    /// </summary>
    public akhare_harkat akhare_harkat_Script;
    /// <summary>
    /// Read for barkhord_mainPlayer_with_enemy, which stops forward motion in Update and keeps
    /// every lane branch in move from running.
    /// </summary>
    public barkhord_player_enemy barkhord_player_enemy_Script;

    /// <summary>
    /// Forward speed in units per second: each frame the camera and player lose speed_x_motion *
    /// Time.deltaTime of x, e.g. 0.6 * 0.0167 ≈ 0.01 at 60 fps. Update sets it to 0 once a
    /// collision is reported, and this class never sets it back.
    /// </summary>
    public float speed_x_motion = 0.6f;

    /// <summary>
    /// Moved by exactly the same offsets as Soccer_player, so the camera keeps its distance from
    /// the player.
    /// </summary>
    public GameObject Main_Camera;
    public GameObject Soccer_player;

    /// <summary>
    /// Only the z of each cube is read, as the target of a slide. Index new_x 7 maps to
    /// Cube_center, 8 to 11 map to Cube_right1 to Cube_right4, and 6 down to 3 map to Cube_left1 to
    /// Cube_left4.
    /// </summary>
    public GameObject Cube_center;
    public GameObject Cube_right1;
    public GameObject Cube_right2;
    public GameObject Cube_right3;
    public GameObject Cube_right4;
    public GameObject Cube_right5;
    public GameObject Cube_right6;
    public GameObject Cube_left1;
    public GameObject Cube_left2;
    public GameObject Cube_left3;
    public GameObject Cube_left4;
    public GameObject Cube_left5;
    public GameObject Cube_left6;

    /// <summary>
    /// Target lane index, kept between 3 and 11 by the w and q checks. It starts at 7, the center
    /// lane, which matches the z alignment done in Start.
    /// </summary>
    private float new_x = 7;

    /// <summary>
    /// Sideways speed in units per second, e.g. 0.03 * 0.0167 ≈ 0.0005 of z per frame at 60 fps.
    /// </summary>
    private float speed_of_right_left = 0.03f;

    /// <summary>
    /// True until the first move instance finishes its 3-second wait.
    /// </summary>
    private bool vaghfe_avale_bazi = true;

    /// <summary>
    /// True while one instance of move is sliding toward a lane; other instances skip the slide.
    /// </summary>
    private bool dar_hale_jabejaei = false;

    void OnDisable()
    {
        // Deactivating the object stops its coroutines, so a slide in progress never clears this.
        dar_hale_jabejaei = false;
    }


    void Start()
    {
        // Fetches the same component type from the GameObject of the assigned reference, so both
        // Inspector fields must already be set before Start, or these lines fail.
        akhare_harkat_Script = akhare_harkat_Script.GetComponent<akhare_harkat>();
        barkhord_player_enemy_Script = barkhord_player_enemy_Script.GetComponent<barkhord_player_enemy>();

        // Camera and player both start on the center lane's z, which is where new_x 7 says they
        // are; otherwise the first slide would start from wherever they were placed.
        Main_Camera.transform.position = new Vector3(Main_Camera.transform.position.x,
            Main_Camera.transform.position.y,
            Cube_center.transform.position.z);

        Soccer_player.transform.position = new Vector3(Soccer_player.transform.position.x,
            Soccer_player.transform.position.y,
            Cube_center.transform.position.z);

    }

    void Update()
    {
        // The coroutine is started by name on every frame, so many instances of move can run at
        // the same time; each makes one forward step, and only one at a time slides sideways.
        StartCoroutine("move");

        // Checked after the coroutine start, so on the collision frame the new instance still
        // steps forward once at the old speed.
        if (barkhord_player_enemy_Script.barkhord_mainPlayer_with_enemy)
        {
            // Zero stays in effect from here on, so each later instance steps forward by 0.
            speed_x_motion = 0;
        }

}

    /// <summary>
    /// Each call runs synchronously up to its first yield inside StartCoroutine, so the forward
    /// step and the button checks happen in the frame the instance is started. The instance then
    /// either ends, or, if it holds dar_hale_jabejaei, keeps running across frames until its slide
    /// finishes.
    /// </summary>
    IEnumerator move()
    {
        // Every instance started before this flag clears also waits its own 3 seconds, then
        // continues past the pause in a later frame.
        if (vaghfe_avale_bazi)
        {
            print("vaghfe");
            yield return new WaitForSeconds(3);
            vaghfe_avale_bazi = false;
        }

        // When this flag is true the instance does nothing, and dar_hale_jabejaei is left as it
        // was.
        if (akhare_harkat_Script.r_player_akhareHarkat == false)
        {
            //x:
            Main_Camera.transform.position -= new Vector3(speed_x_motion, 0, 0) * Time.deltaTime;
            Soccer_player.transform.position -= new Vector3(speed_x_motion, 0, 0) * Time.deltaTime;

            // GetButtonDown is true only in the frame of the press, so holding the button does not
            // keep changing new_x. The caps keep new_x inside the 3 to 11 range that the branches
            // below cover.
            if (Input.GetButtonDown("w"))
            {
                if (new_x < 11) new_x++;
            }

            if (Input.GetButtonDown("q"))
            {
                if (new_x > 3) new_x--;
            }

            // Another instance is sliding, so this one stops after its forward step. Its button
            // check above may still have changed new_x, which the sliding instance can read at its
            // later branches.
            if (dar_hale_jabejaei) yield break;
            dar_hale_jabejaei = true;


            //7:
            if (new_x == 11 && barkhord_player_enemy_Script.barkhord_mainPlayer_with_enemy == false)
            {
                if (Soccer_player.transform.position.z < Cube_right4.transform.position.z)
                {
                    // This branch has only the loop toward larger z and sets no exact z after it.
                    while (Soccer_player.transform.position.z < Cube_right4.transform.position.z)
                    {
                        // Subtracting a vector with negative z adds speed_of_right_left *
                        // Time.deltaTime to z, moving toward larger z.
                        Main_Camera.transform.position -= new Vector3(0, 0, -speed_of_right_left) * Time.deltaTime;
                        Soccer_player.transform.position -= new Vector3(0, 0, -speed_of_right_left) * Time.deltaTime;

                        // Resumes next frame, so the slide spreads over many frames while newer
                        // instances keep stepping forward in x.
                        yield return null;
                    }
                }
            }

            //8:
            if (new_x == 10 && barkhord_player_enemy_Script.barkhord_mainPlayer_with_enemy == false)
            {
                // Each branch picks its direction by comparing the player's z with the target
                // cube's: below it, the first loop raises z; otherwise the else loop lowers it.
                if (Soccer_player.transform.position.z < Cube_right3.transform.position.z)
                {
                    while (Soccer_player.transform.position.z < Cube_right3.transform.position.z)
                    {
                        Main_Camera.transform.position -= new Vector3(0, 0, -speed_of_right_left) * Time.deltaTime;
                        Soccer_player.transform.position -= new Vector3(0, 0, -speed_of_right_left) * Time.deltaTime;

                        yield return null;
                    }

                    // The loop stops in the first frame z reaches or passes the target, so z can
                    // be off by up to one frame's step. Setting z exactly to the cube's z removes
                    // that remainder, e.g. 2.0004 becomes 2.0 when the cube's z is 2.0.
                    Main_Camera.transform.position = new Vector3(Main_Camera.transform.position.x,
                    Main_Camera.transform.position.y,
                    Cube_right3.transform.position.z);

                    Soccer_player.transform.position = new Vector3(Soccer_player.transform.position.x,
                        Soccer_player.transform.position.y,
                        Cube_right3.transform.position.z);

                    // Keeps dar_hale_jabejaei set for one more frame after the snap, before the
                    // later branches and the flag reset run.
                    yield return null;
                }
                else
                {
                    // The else branch also runs when z already equals the target; the loop is then
                    // skipped, and only the snap and the one-frame wait happen.
                    while (Soccer_player.transform.position.z > Cube_right3.transform.position.z)
                    {
                        // Subtracting positive z lowers z by speed_of_right_left * Time.deltaTime
                        // per frame.
                        Main_Camera.transform.position -= new Vector3(0, 0, speed_of_right_left) * Time.deltaTime;
                        Soccer_player.transform.position -= new Vector3(0, 0, speed_of_right_left) * Time.deltaTime;

                        yield return null;
                    }

                    Main_Camera.transform.position = new Vector3(Main_Camera.transform.position.x,
                    Main_Camera.transform.position.y,
                    Cube_right3.transform.position.z);

                    Soccer_player.transform.position = new Vector3(Soccer_player.transform.position.x,
                        Soccer_player.transform.position.y,
                        Cube_right3.transform.position.z);

                    yield return null;
                }
            }

            //9:
            if (new_x == 9 && barkhord_player_enemy_Script.barkhord_mainPlayer_with_enemy == false)
            {
                // new_x is read again at each branch, after earlier slides have run. If q was
                // pressed during the lane-10 slide, new_x is 9 by now and this same instance
                // continues to Cube_right2. A press of w mid-slide is acted on only by a later
                // instance, since the higher branches are already behind.
                if (Soccer_player.transform.position.z < Cube_right2.transform.position.z)
                {
                    while (Soccer_player.transform.position.z < Cube_right2.transform.position.z)
                    {
                        Main_Camera.transform.position -= new Vector3(0, 0, -speed_of_right_left) * Time.deltaTime;
                        Soccer_player.transform.position -= new Vector3(0, 0, -speed_of_right_left) * Time.deltaTime;

                        yield return null;
                    }

                    Main_Camera.transform.position = new Vector3(Main_Camera.transform.position.x,
                        Main_Camera.transform.position.y,
                        Cube_right2.transform.position.z);

                    Soccer_player.transform.position = new Vector3(Soccer_player.transform.position.x,
                        Soccer_player.transform.position.y,
                        Cube_right2.transform.position.z);

                    yield return null;
                }
                else
                {
                    while (Soccer_player.transform.position.z > Cube_right2.transform.position.z)
                    {
                        Main_Camera.transform.position -= new Vector3(0, 0, speed_of_right_left) * Time.deltaTime;
                        Soccer_player.transform.position -= new Vector3(0, 0, speed_of_right_left) * Time.deltaTime;

                        yield return null;
                    }

                    Main_Camera.transform.position = new Vector3(Main_Camera.transform.position.x,
                        Main_Camera.transform.position.y,
                        Cube_right2.transform.position.z);

                    Soccer_player.transform.position = new Vector3(Soccer_player.transform.position.x,
                        Soccer_player.transform.position.y,
                        Cube_right2.transform.position.z);

                    yield return null;
                }
            }

            //10:
            if (new_x == 8 && barkhord_player_enemy_Script.barkhord_mainPlayer_with_enemy == false)
            {
                if (Soccer_player.transform.position.z < Cube_right1.transform.position.z)
                {
                    while (Soccer_player.transform.position.z < Cube_right1.transform.position.z)
                    {
                        Main_Camera.transform.position -= new Vector3(0, 0, -speed_of_right_left) * Time.deltaTime;
                        Soccer_player.transform.position -= new Vector3(0, 0, -speed_of_right_left) * Time.deltaTime;

                        yield return null;
                    }

                    Main_Camera.transform.position = new Vector3(Main_Camera.transform.position.x,
                        Main_Camera.transform.position.y,
                        Cube_right1.transform.position.z);

                    Soccer_player.transform.position = new Vector3(Soccer_player.transform.position.x,
                        Soccer_player.transform.position.y,
                        Cube_right1.transform.position.z);

                    yield return null;
                }
                else
                {
                    while (Soccer_player.transform.position.z > Cube_right1.transform.position.z)
                    {
                        Main_Camera.transform.position -= new Vector3(0, 0, speed_of_right_left) * Time.deltaTime;
                        Soccer_player.transform.position -= new Vector3(0, 0, speed_of_right_left) * Time.deltaTime;

                        yield return null;
                    }

                    Main_Camera.transform.position = new Vector3(Main_Camera.transform.position.x,
                        Main_Camera.transform.position.y,
                        Cube_right1.transform.position.z);

                    Soccer_player.transform.position = new Vector3(Soccer_player.transform.position.x,
                        Soccer_player.transform.position.y,
                        Cube_right1.transform.position.z);

                    yield return null;
                }
            }

            //11:
            if (new_x == 7 && barkhord_player_enemy_Script.barkhord_mainPlayer_with_enemy == false)
            {
                // From the center branch onward the test is reversed: above the target means
                // lowering z first, and the else loop raises it. The resulting direction matches
                // the branches above.
                if (Soccer_player.transform.position.z > Cube_center.transform.position.z)
                {
                    while (Soccer_player.transform.position.z > Cube_center.transform.position.z)
                    {
                        Main_Camera.transform.position -= new Vector3(0, 0, speed_of_right_left) * Time.deltaTime;
                        Soccer_player.transform.position -= new Vector3(0, 0, speed_of_right_left) * Time.deltaTime;

                        yield return null;
                    }

                    Main_Camera.transform.position = new Vector3(Main_Camera.transform.position.x,
                        Main_Camera.transform.position.y,
                        Cube_center.transform.position.z);

                    Soccer_player.transform.position = new Vector3(Soccer_player.transform.position.x,
                        Soccer_player.transform.position.y,
                        Cube_center.transform.position.z);

                    yield return null;
                }
                else
                {
                    while (Soccer_player.transform.position.z < Cube_center.transform.position.z)
                    {
                        Main_Camera.transform.position -= new Vector3(0, 0, -speed_of_right_left) * Time.deltaTime;
                        Soccer_player.transform.position -= new Vector3(0, 0, -speed_of_right_left) * Time.deltaTime;

                        yield return null;
                    }

                    Main_Camera.transform.position = new Vector3(Main_Camera.transform.position.x,
                    Main_Camera.transform.position.y,
                    Cube_center.transform.position.z);

                    Soccer_player.transform.position = new Vector3(Soccer_player.transform.position.x,
                        Soccer_player.transform.position.y,
                        Cube_center.transform.position.z);

                    yield return null;
                }

            }

            //12previous:
            if (new_x == 6 && barkhord_player_enemy_Script.barkhord_mainPlayer_with_enemy == false)
            {
                if (Soccer_player.transform.position.z > Cube_left1.transform.position.z)
                {
                    while (Soccer_player.transform.position.z > Cube_left1.transform.position.z)
                    {
                        Main_Camera.transform.position -= new Vector3(0, 0, speed_of_right_left) * Time.deltaTime;
                        Soccer_player.transform.position -= new Vector3(0, 0, speed_of_right_left) * Time.deltaTime;

                        yield return null;
                    }

                    Main_Camera.transform.position = new Vector3(Main_Camera.transform.position.x,
                        Main_Camera.transform.position.y,
                        Cube_left1.transform.position.z);

                    Soccer_player.transform.position = new Vector3(Soccer_player.transform.position.x,
                        Soccer_player.transform.position.y,
                        Cube_left1.transform.position.z);

                    yield return null;
                }
                else
                {
                    while (Soccer_player.transform.position.z < Cube_left1.transform.position.z)
                    {
                        Main_Camera.transform.position -= new Vector3(0, 0, -speed_of_right_left) * Time.deltaTime;
                        Soccer_player.transform.position -= new Vector3(0, 0, -speed_of_right_left) * Time.deltaTime;

                        yield return null;
                    }

                    Main_Camera.transform.position = new Vector3(Main_Camera.transform.position.x,
                        Main_Camera.transform.position.y,
                        Cube_left1.transform.position.z);

                    Soccer_player.transform.position = new Vector3(Soccer_player.transform.position.x,
                        Soccer_player.transform.position.y,
                        Cube_left1.transform.position.z);

                    yield return null;
                }
            }

            //13previous:
            if (new_x == 5 && barkhord_player_enemy_Script.barkhord_mainPlayer_with_enemy == false)
            {
                if (Soccer_player.transform.position.z > Cube_left2.transform.position.z)
                {
                    while (Soccer_player.transform.position.z > Cube_left2.transform.position.z)
                    {
                        Main_Camera.transform.position -= new Vector3(0, 0, speed_of_right_left) * Time.deltaTime;
                        Soccer_player.transform.position -= new Vector3(0, 0, speed_of_right_left) * Time.deltaTime;

                        yield return null;
                    }

                    Main_Camera.transform.position = new Vector3(Main_Camera.transform.position.x,
                        Main_Camera.transform.position.y,
                        Cube_left2.transform.position.z);

                    Soccer_player.transform.position = new Vector3(Soccer_player.transform.position.x,
                        Soccer_player.transform.position.y,
                        Cube_left2.transform.position.z);

                    yield return null;
                }
                else
                {
                    while (Soccer_player.transform.position.z < Cube_left2.transform.position.z)
                    {
                        Main_Camera.transform.position -= new Vector3(0, 0, -speed_of_right_left) * Time.deltaTime;
                        Soccer_player.transform.position -= new Vector3(0, 0, -speed_of_right_left) * Time.deltaTime;

                        yield return null;
                    }

                    Main_Camera.transform.position = new Vector3(Main_Camera.transform.position.x,
                        Main_Camera.transform.position.y,
                        Cube_left2.transform.position.z);

                    Soccer_player.transform.position = new Vector3(Soccer_player.transform.position.x,
                        Soccer_player.transform.position.y,
                        Cube_left2.transform.position.z);

                    yield return null;
                }
            }

            //14previous:
            if (new_x == 4 && barkhord_player_enemy_Script.barkhord_mainPlayer_with_enemy == false)
            {
                if (Soccer_player.transform.position.z > Cube_left3.transform.position.z)
                {
                    while (Soccer_player.transform.position.z > Cube_left3.transform.position.z)
                    {
                        Main_Camera.transform.position -= new Vector3(0, 0, speed_of_right_left) * Time.deltaTime;
                        Soccer_player.transform.position -= new Vector3(0, 0, speed_of_right_left) * Time.deltaTime;

                        yield return null;
                    }

                    Main_Camera.transform.position = new Vector3(Main_Camera.transform.position.x,
                        Main_Camera.transform.position.y,
                        Cube_left3.transform.position.z);

                    Soccer_player.transform.position = new Vector3(Soccer_player.transform.position.x,
                        Soccer_player.transform.position.y,
                        Cube_left3.transform.position.z);

                    yield return null;
                }
                else
                {
                    while (Soccer_player.transform.position.z < Cube_left3.transform.position.z)
                    {
                        Main_Camera.transform.position -= new Vector3(0, 0, -speed_of_right_left) * Time.deltaTime;
                        Soccer_player.transform.position -= new Vector3(0, 0, -speed_of_right_left) * Time.deltaTime;

                        yield return null;
                    }

                    Main_Camera.transform.position = new Vector3(Main_Camera.transform.position.x,
                        Main_Camera.transform.position.y,
                        Cube_left3.transform.position.z);

                    Soccer_player.transform.position = new Vector3(Soccer_player.transform.position.x,
                        Soccer_player.transform.position.y,
                        Cube_left3.transform.position.z);

                    yield return null;
                }
            }

            //15previous:
            if (new_x == 3 && barkhord_player_enemy_Script.barkhord_mainPlayer_with_enemy == false)
            {
                // Lane 3 is the lowest index q allows, so this is the last branch.
                if (Soccer_player.transform.position.z > Cube_left4.transform.position.z)
                {
                    while (Soccer_player.transform.position.z > Cube_left4.transform.position.z)
                    {
                        Main_Camera.transform.position -= new Vector3(0, 0, speed_of_right_left) * Time.deltaTime;
                        Soccer_player.transform.position -= new Vector3(0, 0, speed_of_right_left) * Time.deltaTime;

                        yield return null;
                    }

                    Main_Camera.transform.position = new Vector3(Main_Camera.transform.position.x,
                        Main_Camera.transform.position.y,
                        Cube_left4.transform.position.z);

                    Soccer_player.transform.position = new Vector3(Soccer_player.transform.position.x,
                        Soccer_player.transform.position.y,
                        Cube_left4.transform.position.z);

                    yield return null;
                }
                else
                {
                    while (Soccer_player.transform.position.z < Cube_left4.transform.position.z)
                    {
                        Main_Camera.transform.position -= new Vector3(0, 0, -speed_of_right_left) * Time.deltaTime;
                        Soccer_player.transform.position -= new Vector3(0, 0, -speed_of_right_left) * Time.deltaTime;

                        yield return null;
                    }

                    Main_Camera.transform.position = new Vector3(Main_Camera.transform.position.x,
                        Main_Camera.transform.position.y,
                        Cube_left4.transform.position.z);

                    Soccer_player.transform.position = new Vector3(Soccer_player.transform.position.x,
                        Soccer_player.transform.position.y,
                        Cube_left4.transform.position.z);

                    yield return null;
                }
            }

            // Reached after the branch for the current new_x, or at once when none matched, for
            // example because of a collision. A collision during a slide does not stop the while
            // loop, since its condition reads only z.
            dar_hale_jabejaei = false;
        }
    }
}
