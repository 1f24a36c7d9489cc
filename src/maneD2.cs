/*
 * Keeps an enemy's body hidden until the player comes near along z, then shows it and silences its
 * audio three seconds later. Start drops the enemy if it spawns within Total_script.dzEnemy of
 * anty_enemy. Update destroys it when nabudKardaneEnemyHA is set. While vaghfe_avale_bazi on the
 * player's movement script is false, Update also destroys it once the player has moved more than 3
 * units past it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class maneD2 : MonoBehaviour
{

	total_script Total_script;
	moveX_mainPlayer MoveX_mainPlayer;

    Transform Player;
    Transform antyEnemy;
    /// <summary>
    /// This is the z gap, with the enemy ahead of the player, below which the body appears. For
    /// example, an enemy at z 20 and a player at 12.5 give 7.5, which is under 8.2.
    /// </summary>
    float distance_z_to_tackle = 8.2f;

    bool ejaze = true;
    bool ejaze2 = true;

	public GameObject main_body_enemy;


	void Start()
    {

		Total_script = GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();
        MoveX_mainPlayer = GameObject.FindGameObjectWithTag("mplayer").GetComponent<moveX_mainPlayer>();

        Player = GameObject.FindGameObjectWithTag("mplayer").transform;

        main_body_enemy.SetActive(false);

        antyEnemy = GameObject.FindGameObjectWithTag("anty_enemy").transform;

        if (Mathf.Abs(transform.position.z - antyEnemy.position.z) < Total_script.dzEnemy)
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

        if (MoveX_mainPlayer.vaghfe_avale_bazi==false)
        {

            if (ejaze2)
            {

                // The gap goes negative once the player passes the enemy, so this stays true from
                // then on.
                if ((transform.position.z - Player.position.z) < distance_z_to_tackle)
                {
                    if (ejaze)
                    {
                        // The flag is cleared before the reveal, so the coroutine starts once even
                        // though the distance test holds every frame after.
                        ejaze = false;
                        main_body_enemy.SetActive(true);

                        StartCoroutine("move_toEnd");
                    }
                }

                if ((Player.position.z - transform.position.z) > 3)
                {
                    Destroy(this.gameObject);
                }

            }

        }

       
    }

    IEnumerator  move_toEnd()
    {
        yield return new WaitForSeconds(3);
        main_body_enemy.GetComponent<AudioSource>().enabled = false;
    }
}
