/*
 * Moves the camera, Soccer_player and B together in a runner-style lane change. Each frame, move
 * shifts all three along -x and reads the w and q buttons to step a lane index new_x between 3 and
 * 11. It then glides the three objects along z toward the z of the cube matched to that index, and
 * sets them exactly onto that z when the glide loop ends within the run. Start places all three on
 * Cube_center's z, which matches the starting index 7. Update restarts move every frame, so the
 * objects advance by one step per frame and always move by the same amounts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Background2 : MonoBehaviour
{
    /// <summary>
    /// new_x is the lane index: 7 is Cube_center, 8 to 11 map to Cube_right1 to Cube_right4, and 6
    /// down to 3 map to Cube_left1 to Cube_left4. speed_of_right_left is the z glide speed in units
    /// per second, scaled by Time.deltaTime. At 60 frames per second one step is about 0.03 / 60 =
    /// 0.0005 units.
    /// </summary>
    float new_x = 7,speed_of_right_left=0.03f;
    /// <summary>
    /// Main_Camera, Soccer_player and B are the objects this class moves. The cubes are only read
    /// here for their z positions and are never moved by this class.
    /// </summary>
    public GameObject Main_Camera, Soccer_player, B,
        Cube_center, Cube_right1, Cube_right2, Cube_right3, Cube_right4,Cube_right5,Cube_right6, 
        Cube_left1, Cube_left2, Cube_left3, Cube_left4,Cube_left5,Cube_left6;

    /// <summary>
    /// Runs as a coroutine that Update starts by name. Everything up to the first yield executes
    /// inside the StartCoroutine call. Update stops it again on the next frame before the yield
    /// resumes, so each run in practice does the x shift, the key checks and at most one z step of
    /// a glide loop. The next frame re-evaluates every test from the top.
    /// </summary>
    System.Collections.IEnumerator move()
    {
        // All work in a run, including key handling, is gated on Soccer_player's x. Once that x is
        // -4 or less, neither the x drift nor lane changes happen any more.
        if (Soccer_player.transform.position.x > -4)
        {
            // All three objects move at 0.3 units per second toward -x. For example, with
            // deltaTime 0.02 each shifts 0.006 units this frame, so their x offsets to each other
            // stay unchanged.
            Main_Camera.transform.position -= new Vector3(0.3f, 0, 0) * Time.deltaTime;
            Soccer_player.transform.position -= new Vector3(0.3f, 0, 0) * Time.deltaTime;
            B.transform.position -= new Vector3(0.3f, 0, 0) * Time.deltaTime;


            // GetButtonDown reads Input Manager entries named "w" and "q". Each press moves the
            // index by one, and the bounds keep it within 3 to 11, so a w press at 11 does
            // nothing.
            if (Input.GetButtonDown("w") && new_x < 11 )
            {
                // new_x starts at 7 and only changes by whole steps, so it holds exact whole
                // numbers and the float equality tests below match exactly.
                new_x = new_x + 1;
                print(new_x);
            }
            // q steps toward the Cube_left targets; from 4 one press gives 3, and further q
            // presses at 3 are ignored by the guard.
            if (Input.GetButtonDown("q") && new_x > 3 )
            {
                new_x = new_x - 1;
                print(new_x);
            }
            // Lane 11 targets Cube_right4 with only a forward loop. If the player's z is already
            // at or past that cube's z, nothing moves in z, and there is no step that sets z onto
            // the cube afterwards.
            if (new_x == 11)
            {
                // Subtracting a vector whose z is -speed_of_right_left adds to z, so this loop
                // moves all three toward larger z.
                while (Soccer_player.transform.position.z < Cube_right4.transform.position.z)
                {
                    Main_Camera.transform.position -= new Vector3(0, 0, -speed_of_right_left) * Time.deltaTime;
                    Soccer_player.transform.position -= new Vector3(0, 0, -speed_of_right_left) * Time.deltaTime;
                    B.transform.position -= new Vector3(0, 0, -speed_of_right_left) * Time.deltaTime;

                    // The yield ends this run's work for the frame. Because Update restarts move,
                    // the next frame re-checks the branch instead of continuing this loop.
                    yield return null;
                }
            }
            // Lanes 10, 9 and 8 share one two-way pattern, targeting Cube_right3, Cube_right2 and
            // Cube_right1. Below the target z the objects step up; otherwise they step down, so
            // the glide works from either side.
            if (new_x == 10)
            {
                // Example: going back from lane 11 to 10 with the player's z beyond Cube_right3's
                // z fails this test. The else branch then steps toward smaller z.
                if (Soccer_player.transform.position.z < Cube_right3.transform.position.z)
                {
                    while (Soccer_player.transform.position.z < Cube_right3.transform.position.z)
                    {
                        Main_Camera.transform.position -= new Vector3(0, 0, -speed_of_right_left) * Time.deltaTime;
                        Soccer_player.transform.position -= new Vector3(0, 0, -speed_of_right_left) * Time.deltaTime;
                        B.transform.position -= new Vector3(0, 0, -speed_of_right_left) * Time.deltaTime;

                        yield return null;
                    }

                    // Keeps each object's x and y and copies the target cube's z. All three then
                    // sit on exactly the cube's z, with no leftover gap from the fixed-size steps.
                    Main_Camera.transform.position = new Vector3(Main_Camera.transform.position.x, Main_Camera.transform.position.y, Cube_right3.transform.position.z);
                    Soccer_player.transform.position = new Vector3(Soccer_player.transform.position.x, Soccer_player.transform.position.y, Cube_right3.transform.position.z);
                    B.transform.position = new Vector3(B.transform.position.x, B.transform.position.y, Cube_right3.transform.position.z);
                    yield return null;
                }

                else
                {
                    // move back
                    while (Soccer_player.transform.position.z > Cube_right3.transform.position.z)
                    {
                        // A positive speed_of_right_left in the subtracted vector lowers z; this
                        // is the return direction when the player sits beyond the target.
                        Main_Camera.transform.position -= new Vector3(0, 0, speed_of_right_left) * Time.deltaTime;
                        Soccer_player.transform.position -= new Vector3(0, 0, speed_of_right_left) * Time.deltaTime;
                        B.transform.position -= new Vector3(0, 0, speed_of_right_left) * Time.deltaTime;

                        yield return null;
                    }

                    // The else branch also covers an exactly equal z. In that case the loop above
                    // does not run, and this assignment executes in the same run, holding the
                    // objects on the lane.
                    Main_Camera.transform.position = new Vector3(Main_Camera.transform.position.x, Main_Camera.transform.position.y, Cube_right3.transform.position.z);
                    Soccer_player.transform.position = new Vector3(Soccer_player.transform.position.x, Soccer_player.transform.position.y, Cube_right3.transform.position.z);
                    B.transform.position = new Vector3(B.transform.position.x, B.transform.position.y, Cube_right3.transform.position.z);
                    yield return null;

                }

            }
            // Lane 9 uses the same two-way glide as lane 10, with Cube_right2 as the target.
            if (new_x == 9)
            {
                if (Soccer_player.transform.position.z < Cube_right2.transform.position.z)
                {
                    while (Soccer_player.transform.position.z < Cube_right2.transform.position.z)
                    {
                        Main_Camera.transform.position -= new Vector3(0, 0, -speed_of_right_left) * Time.deltaTime;
                        Soccer_player.transform.position -= new Vector3(0, 0, -speed_of_right_left) * Time.deltaTime;
                        B.transform.position -= new Vector3(0, 0, -speed_of_right_left) * Time.deltaTime;

                        yield return null;
                    }

                    Main_Camera.transform.position = new Vector3(Main_Camera.transform.position.x, Main_Camera.transform.position.y, Cube_right2.transform.position.z);
                    Soccer_player.transform.position = new Vector3(Soccer_player.transform.position.x, Soccer_player.transform.position.y, Cube_right2.transform.position.z);
                    B.transform.position = new Vector3(B.transform.position.x, B.transform.position.y, Cube_right2.transform.position.z);
                    yield return null;
                }

                else
                {
                    // move back
                    while (Soccer_player.transform.position.z > Cube_right2.transform.position.z)
                    {
                        Main_Camera.transform.position -= new Vector3(0, 0, speed_of_right_left) * Time.deltaTime;
                        Soccer_player.transform.position -= new Vector3(0, 0, speed_of_right_left) * Time.deltaTime;
                        B.transform.position -= new Vector3(0, 0, speed_of_right_left) * Time.deltaTime;

                        yield return null;
                    }

                    Main_Camera.transform.position = new Vector3(Main_Camera.transform.position.x, Main_Camera.transform.position.y, Cube_right2.transform.position.z);
                    Soccer_player.transform.position = new Vector3(Soccer_player.transform.position.x, Soccer_player.transform.position.y, Cube_right2.transform.position.z);
                    B.transform.position = new Vector3(B.transform.position.x, B.transform.position.y, Cube_right2.transform.position.z);
                    yield return null;

                }

            }
            // Lane 8 targets Cube_right1 and is selected after a single w press from the starting
            // index 7.
            if (new_x == 8)
            {
                if (Soccer_player.transform.position.z < Cube_right1.transform.position.z)
                {
                    while (Soccer_player.transform.position.z < Cube_right1.transform.position.z)
                    {
                        Main_Camera.transform.position -= new Vector3(0, 0, -speed_of_right_left) * Time.deltaTime;
                        Soccer_player.transform.position -= new Vector3(0, 0, -speed_of_right_left) * Time.deltaTime;
                        B.transform.position -= new Vector3(0, 0, -speed_of_right_left) * Time.deltaTime;

                        yield return null;
                    }

                    Main_Camera.transform.position = new Vector3(Main_Camera.transform.position.x, Main_Camera.transform.position.y, Cube_right1.transform.position.z);
                    Soccer_player.transform.position = new Vector3(Soccer_player.transform.position.x, Soccer_player.transform.position.y, Cube_right1.transform.position.z);
                    B.transform.position = new Vector3(B.transform.position.x, B.transform.position.y, Cube_right1.transform.position.z);
                    yield return null;
                }

                else
                {
                    // move back
                    while (Soccer_player.transform.position.z > Cube_right1.transform.position.z)
                    {
                        Main_Camera.transform.position -= new Vector3(0, 0, speed_of_right_left) * Time.deltaTime;
                        Soccer_player.transform.position -= new Vector3(0, 0, speed_of_right_left) * Time.deltaTime;
                        B.transform.position -= new Vector3(0, 0, speed_of_right_left) * Time.deltaTime;

                        yield return null;
                    }

                    Main_Camera.transform.position = new Vector3(Main_Camera.transform.position.x, Main_Camera.transform.position.y, Cube_right1.transform.position.z);
                    Soccer_player.transform.position = new Vector3(Soccer_player.transform.position.x, Soccer_player.transform.position.y, Cube_right1.transform.position.z);
                    B.transform.position = new Vector3(B.transform.position.x, B.transform.position.y, Cube_right1.transform.position.z);
                    yield return null;

                }

            }
            // Lane 7 targets Cube_center, the z Start aligns everything on. The test is mirrored
            // from the right lanes: it first checks for the player above the target and steps
            // down. The else branch, which includes an exactly equal z, steps up.
            if (new_x == 7)
            {
                if (Soccer_player.transform.position.z > Cube_center.transform.position.z)
                {
                    while (Soccer_player.transform.position.z > Cube_center.transform.position.z)
                    {
                        Main_Camera.transform.position -= new Vector3(0, 0, speed_of_right_left) * Time.deltaTime;
                        Soccer_player.transform.position -= new Vector3(0, 0, speed_of_right_left) * Time.deltaTime;
                        B.transform.position -= new Vector3(0, 0, speed_of_right_left) * Time.deltaTime;

                        yield return null;
                    }

                    Main_Camera.transform.position = new Vector3(Main_Camera.transform.position.x, Main_Camera.transform.position.y, Cube_center.transform.position.z);
                    Soccer_player.transform.position = new Vector3(Soccer_player.transform.position.x, Soccer_player.transform.position.y, Cube_center.transform.position.z);
                    B.transform.position = new Vector3(B.transform.position.x, B.transform.position.y, Cube_center.transform.position.z);
                    yield return null;

                }
                else
                {
                    // move back
                    while (Soccer_player.transform.position.z < Cube_center.transform.position.z)
                    {
                        // Adds to z when the player's z is below Cube_center's z.
                        Main_Camera.transform.position -= new Vector3(0, 0, -speed_of_right_left) * Time.deltaTime;
                        Soccer_player.transform.position -= new Vector3(0, 0, -speed_of_right_left) * Time.deltaTime;
                        B.transform.position -= new Vector3(0, 0, -speed_of_right_left) * Time.deltaTime;

                        yield return null;
                    }

                    Main_Camera.transform.position = new Vector3(Main_Camera.transform.position.x, Main_Camera.transform.position.y, Cube_center.transform.position.z);
                    Soccer_player.transform.position = new Vector3(Soccer_player.transform.position.x, Soccer_player.transform.position.y, Cube_center.transform.position.z);
                    B.transform.position = new Vector3(B.transform.position.x, B.transform.position.y, Cube_center.transform.position.z);
                    yield return null;
                }
            }
            // Lanes 6 down to 3 target Cube_left1 to Cube_left4, using the same mirrored test as
            // lane 7.
            if (new_x == 6)
            {
                if (Soccer_player.transform.position.z > Cube_left1.transform.position.z)
                {
                    while (Soccer_player.transform.position.z > Cube_left1.transform.position.z)
                    {
                        Main_Camera.transform.position -= new Vector3(0, 0, speed_of_right_left) * Time.deltaTime;
                        Soccer_player.transform.position -= new Vector3(0, 0, speed_of_right_left) * Time.deltaTime;
                        B.transform.position -= new Vector3(0, 0, speed_of_right_left) * Time.deltaTime;

                        yield return null;
                    }

                    Main_Camera.transform.position = new Vector3(Main_Camera.transform.position.x, Main_Camera.transform.position.y, Cube_left1.transform.position.z);
                    Soccer_player.transform.position = new Vector3(Soccer_player.transform.position.x, Soccer_player.transform.position.y, Cube_left1.transform.position.z);
                    B.transform.position = new Vector3(B.transform.position.x, B.transform.position.y, Cube_left1.transform.position.z);
                    yield return null;
                }

                else
                {
                    // move back
                    while (Soccer_player.transform.position.z < Cube_left1.transform.position.z)
                    {
                        Main_Camera.transform.position -= new Vector3(0, 0, -speed_of_right_left) * Time.deltaTime;
                        Soccer_player.transform.position -= new Vector3(0, 0, -speed_of_right_left) * Time.deltaTime;
                        B.transform.position -= new Vector3(0, 0, -speed_of_right_left) * Time.deltaTime;

                        yield return null;
                    }

                    Main_Camera.transform.position = new Vector3(Main_Camera.transform.position.x, Main_Camera.transform.position.y, Cube_left1.transform.position.z);
                    Soccer_player.transform.position = new Vector3(Soccer_player.transform.position.x, Soccer_player.transform.position.y, Cube_left1.transform.position.z);
                    B.transform.position = new Vector3(B.transform.position.x, B.transform.position.y, Cube_left1.transform.position.z);
                    yield return null;

                }
            }
            // Lane 5 targets Cube_left2, with the same two-way glide as lane 6.
            if (new_x == 5)
            {
                if (Soccer_player.transform.position.z > Cube_left2.transform.position.z)
                {
                    while (Soccer_player.transform.position.z > Cube_left2.transform.position.z)
                    {
                        Main_Camera.transform.position -= new Vector3(0, 0, speed_of_right_left) * Time.deltaTime;
                        Soccer_player.transform.position -= new Vector3(0, 0, speed_of_right_left) * Time.deltaTime;
                        B.transform.position -= new Vector3(0, 0, speed_of_right_left) * Time.deltaTime;

                        yield return null;
                    }

                    Main_Camera.transform.position = new Vector3(Main_Camera.transform.position.x, Main_Camera.transform.position.y, Cube_left2.transform.position.z);
                    Soccer_player.transform.position = new Vector3(Soccer_player.transform.position.x, Soccer_player.transform.position.y, Cube_left2.transform.position.z);
                    B.transform.position = new Vector3(B.transform.position.x, B.transform.position.y, Cube_left2.transform.position.z);
                    yield return null;
                }

                else
                {
                    // move back
                    while (Soccer_player.transform.position.z < Cube_left2.transform.position.z)
                    {
                        Main_Camera.transform.position -= new Vector3(0, 0, -speed_of_right_left) * Time.deltaTime;
                        Soccer_player.transform.position -= new Vector3(0, 0, -speed_of_right_left) * Time.deltaTime;
                        B.transform.position -= new Vector3(0, 0, -speed_of_right_left) * Time.deltaTime;

                        yield return null;
                    }

                    Main_Camera.transform.position = new Vector3(Main_Camera.transform.position.x, Main_Camera.transform.position.y, Cube_left2.transform.position.z);
                    Soccer_player.transform.position = new Vector3(Soccer_player.transform.position.x, Soccer_player.transform.position.y, Cube_left2.transform.position.z);
                    B.transform.position = new Vector3(B.transform.position.x, B.transform.position.y, Cube_left2.transform.position.z);
                    yield return null;

                }

            }
            // Lane 4 targets Cube_left3.
            if (new_x == 4)
            {
                if (Soccer_player.transform.position.z > Cube_left3.transform.position.z)
                {
                    while (Soccer_player.transform.position.z > Cube_left3.transform.position.z)
                    {
                        Main_Camera.transform.position -= new Vector3(0, 0, speed_of_right_left) * Time.deltaTime;
                        Soccer_player.transform.position -= new Vector3(0, 0, speed_of_right_left) * Time.deltaTime;
                        B.transform.position -= new Vector3(0, 0, speed_of_right_left) * Time.deltaTime;

                        yield return null;
                    }

                    Main_Camera.transform.position = new Vector3(Main_Camera.transform.position.x, Main_Camera.transform.position.y, Cube_left3.transform.position.z);
                    Soccer_player.transform.position = new Vector3(Soccer_player.transform.position.x, Soccer_player.transform.position.y, Cube_left3.transform.position.z);
                    B.transform.position = new Vector3(B.transform.position.x, B.transform.position.y, Cube_left3.transform.position.z);
                    yield return null;
                }

                else
                {
                    // move back
                    while (Soccer_player.transform.position.z < Cube_left3.transform.position.z)
                    {
                        Main_Camera.transform.position -= new Vector3(0, 0, -speed_of_right_left) * Time.deltaTime;
                        Soccer_player.transform.position -= new Vector3(0, 0, -speed_of_right_left) * Time.deltaTime;
                        B.transform.position -= new Vector3(0, 0, -speed_of_right_left) * Time.deltaTime;

                        yield return null;
                    }

                    Main_Camera.transform.position = new Vector3(Main_Camera.transform.position.x, Main_Camera.transform.position.y, Cube_left3.transform.position.z);
                    Soccer_player.transform.position = new Vector3(Soccer_player.transform.position.x, Soccer_player.transform.position.y, Cube_left3.transform.position.z);
                    B.transform.position = new Vector3(B.transform.position.x, B.transform.position.y, Cube_left3.transform.position.z);
                    yield return null;

                }
            }
            // Lane 3 is the lowest index the q guard allows and targets Cube_left4.
            if (new_x == 3)
            {
                if (Soccer_player.transform.position.z > Cube_left4.transform.position.z)
                {
                    while (Soccer_player.transform.position.z > Cube_left4.transform.position.z)
                    {
                        Main_Camera.transform.position -= new Vector3(0, 0, speed_of_right_left) * Time.deltaTime;
                        Soccer_player.transform.position -= new Vector3(0, 0, speed_of_right_left) * Time.deltaTime;
                        B.transform.position -= new Vector3(0, 0, speed_of_right_left) * Time.deltaTime;

                        yield return null;
                    }

                    Main_Camera.transform.position = new Vector3(Main_Camera.transform.position.x, Main_Camera.transform.position.y, Cube_left4.transform.position.z);
                    Soccer_player.transform.position = new Vector3(Soccer_player.transform.position.x, Soccer_player.transform.position.y, Cube_left4.transform.position.z);
                    B.transform.position = new Vector3(B.transform.position.x, B.transform.position.y, Cube_left4.transform.position.z);
                    yield return null;
                }

                else
                {
                    // move back
                    while (Soccer_player.transform.position.z < Cube_left4.transform.position.z)
                    {
                        Main_Camera.transform.position -= new Vector3(0, 0, -speed_of_right_left) * Time.deltaTime;
                        Soccer_player.transform.position -= new Vector3(0, 0, -speed_of_right_left) * Time.deltaTime;
                        B.transform.position -= new Vector3(0, 0, -speed_of_right_left) * Time.deltaTime;

                        yield return null;
                    }

                    Main_Camera.transform.position = new Vector3(Main_Camera.transform.position.x, Main_Camera.transform.position.y, Cube_left4.transform.position.z);
                    Soccer_player.transform.position = new Vector3(Soccer_player.transform.position.x, Soccer_player.transform.position.y, Cube_left4.transform.position.z);
                    B.transform.position = new Vector3(B.transform.position.x, B.transform.position.y, Cube_left4.transform.position.z);
                    yield return null;
                }
            }


        }
    }

    /// <summary>
    /// Aligns camera, player and B on Cube_center's z while keeping their x and y. This matches the
    /// initial index 7, so on the first frame the lane 7 branch only sets z to the value it already
    /// has and no glide happens.
    /// </summary>
    void Start()
    {
       
        // start center 
        Main_Camera.transform.position = new Vector3(Main_Camera.transform.position.x, Main_Camera.transform.position.y, Cube_center.transform.position.z);
        Soccer_player.transform.position = new Vector3(Soccer_player.transform.position.x, Soccer_player.transform.position.y, Cube_center.transform.position.z);
        B.transform.position = new Vector3(B.transform.position.x, B.transform.position.y, Cube_center.transform.position.z);
    }

    void Update()
    {
        // A new move coroutine is started every frame. Its x shift and key checks run at once,
        // and the one started on the previous frame is stopped first so only one lane loop runs.
        StopCoroutine("move");
        // Starting the coroutine by its string name is what lets the StopCoroutine("move") call
        // above find and stop it.
        StartCoroutine("move");
    }
}
