using UnityEngine;
using System.Collections;

/// <summary>
/// Grows three cubes from zero scale to their own target sizes at their own per-second speeds.
/// </summary>
public class change_scale : MonoBehaviour
{
    public GameObject Cube1;
    public GameObject Cube2;
    public GameObject Cube3;

    public float speed_scale_cube1 = 0.3f;
    public float speed_scale_cube2 = 0.3f;
    public float speed_scale_cube3 = 0.3f;

    public float scale_cube1 = 1f;
    public float scale_cube2 = 0.7f;
    public float scale_cube3 = 0.4f;

    // Use this for initialization
    void Start()
    {
        Cube1.transform.localScale = new Vector3(0, 0, 0);
        Cube2.transform.localScale = new Vector3(0, 0, 0);
        Cube3.transform.localScale = new Vector3(0, 0, 0);
    }

    // Update is called once per frame
    void Update()
    {
        // A new set of three coroutines starts on every frame and replaces the previous set. Each one
        // runs until its cube is larger than its target, and only one is active per cube.
        StopCoroutine("change_scale1");
        StopCoroutine("change_scale2");
        StopCoroutine("change_scale3");
        StartCoroutine("change_scale1");
        StartCoroutine("change_scale2");
        StartCoroutine("change_scale3");
    }

    IEnumerator change_scale1()
    {

        // Each coroutine counts up from the cube's current scale, so a replacing run carries on
        // where the previous one stopped.
        float scale_x1 = Cube1.transform.localScale.x;
        float scale_y1 = Cube1.transform.localScale.y;
        float scale_z1 = Cube1.transform.localScale.z;

        // The loop exits only after x has grown past scale_cube1, so the final scale goes slightly
        // over the target by up to one frame's step. With speed 0.3 and target 1, this takes about
        // 3.3 seconds.
        while (Cube1.transform.localScale.x <= scale_cube1)
        {
            scale_x1 = scale_x1 + speed_scale_cube1 * Time.deltaTime;
            scale_y1 = scale_y1 + speed_scale_cube1 * Time.deltaTime;
            scale_z1 = scale_z1 + speed_scale_cube1 * Time.deltaTime;

            Cube1.transform.localScale = new Vector3(scale_x1, scale_y1, scale_z1);

            yield return null;
        }
    }

    IEnumerator change_scale2()
    {

        float scale_x2 = Cube2.transform.localScale.x;
        float scale_y2 = Cube2.transform.localScale.y;
        float scale_z2 = Cube2.transform.localScale.z;

        // Same growth as cube 1; with the defaults it reaches 0.7 in about 2.3 seconds.
        while (Cube2.transform.localScale.x <= scale_cube2)
        {
            scale_x2 = scale_x2 + speed_scale_cube2 * Time.deltaTime;
            scale_y2 = scale_y2 + speed_scale_cube2 * Time.deltaTime;
            scale_z2 = scale_z2 + speed_scale_cube2 * Time.deltaTime;

            Cube2.transform.localScale = new Vector3(scale_x2, scale_y2, scale_z2);

            yield return null;
        }
    }

    IEnumerator change_scale3()
    {

        float scale_x3 = Cube3.transform.localScale.x;
        float scale_y3 = Cube3.transform.localScale.y;
        float scale_z3 = Cube3.transform.localScale.z;

        // Same growth as cube 1; with the defaults it reaches 0.4 in about 1.3 seconds.
        while (Cube3.transform.localScale.x <= scale_cube3)
        {
            scale_x3 = scale_x3 + speed_scale_cube3 * Time.deltaTime;
            scale_y3 = scale_y3 + speed_scale_cube3 * Time.deltaTime;
            scale_z3 = scale_z3 + speed_scale_cube3 * Time.deltaTime;

            Cube3.transform.localScale = new Vector3(scale_x3, scale_y3, scale_z3);

            yield return null;
        }
    }
}
