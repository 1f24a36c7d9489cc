/*
 * Destroys its own GameObject on the first frame Time.timeScale is below 1, such as
 * stopMotionPlayer's 0.001.
 */
using UnityEngine;

public class masirHarkatToop : MonoBehaviour
{
    ray ray_script;
    void Start()
    {
        ray_script = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<ray>();
    }

    void Update()
    {
        if (Time.timeScale < 1f)
        {
            Destroy(gameObject);

        }
    }
}
