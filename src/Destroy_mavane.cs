/*
 * Removes this obstacle at start if it lies within Total_script.dzMavane of anty_enemy along z.
 * Later, it removes the obstacle in whichever frame the shared nabudKardaneEnemyHA flag turns on.
 */
using UnityEngine;

public class Destroy_mavane : MonoBehaviour
{

   total_script Total_script;
    Transform antyEnemy;

   void Start()
   {
        Total_script = GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();

        antyEnemy = GameObject.FindGameObjectWithTag("anty_enemy").transform;

        if(Mathf.Abs(transform.position.z- antyEnemy.position.z) < Total_script.dzMavane)
        {
            Destroy(this.gameObject);
        }
   }

   
   void Update()
   {
        if (Total_script.nabudKardaneEnemyHA)
        {
            Destroy(this.gameObject);
        }
    }
}
