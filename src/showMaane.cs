/*
 * Destroys this obstacle at start if it lies within dzMavane along z and within dxMavane along x
 * of anty_enemy. Otherwise, it shows the obstacle's main body.
 */
using UnityEngine;

public class showMaane : MonoBehaviour
{
    total_script Total_script;
    Transform antyEnemy;

    public GameObject main_body_maane;

    void Start()
    {
        Total_script = GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();
        antyEnemy = GameObject.FindGameObjectWithTag("anty_enemy").transform;

        // Removal needs closeness on both axes, so an obstacle near on z but far on x still
        // appears.
        if (Mathf.Abs(transform.position.z - antyEnemy.position.z) < Total_script.dzMavane && Mathf.Abs(transform.position.x - antyEnemy.position.x) < Total_script.dxMavane)
        {
            Destroy(this.gameObject);
        }
        else
        {
            main_body_maane.SetActive(true);
        }


    }

}
