using System.Collections;
using UnityEngine;

public partial class generate_enemy : MonoBehaviour
{
    /// <summary>
    /// Lays out the line-up tarkib: its tens digit is how many defenders stand in the way (one in
    /// stage mode, tarkib 0), its last digit which of the team sets A, B, C the first one wears.
    /// The 2xx line-ups add a chaser and a late defender. Then the match's power-ups may spawn.
    /// They stand in this round's play set, so they go with it.
    /// </summary>
    IEnumerator GenerEnemy()
    {
        yield return new WaitForSeconds(timeGenarateEnemy);

        int[] set = { A, B, C };
        int tedad = Total_script.tarkib == 0 ? 1 : Total_script.tarkib / 10 % 10;
        for (int i = 0; i < tedad && i < spownPoint.Length; i++)
        {
            GameObject e = enemy[set[(Total_script.tarkib % 10 + i) % 3]];
            Instantiate(e, spownPoint[i].position, e.transform.rotation, transform);
        }
        if (Total_script.tarkib >= 200)
        {
            Instantiate(enemy_fantezi[0], sPoint2[0].position, enemy_fantezi[0].transform.rotation, transform);
            Instantiate(maneD2[0], sPoint2[1].position, maneD2[0].transform.rotation, transform);
        }
        if (Total_script.halate_marhaleii && Total_script.mamuriat[5] > 0)
        {
            Instantiate(star3D_moterharrek, sPoint2[2].position, star3D_moterharrek.transform.rotation, transform);
        }

        // oil, grenades and the decoy land on a spot after the defenders
        int azad = tedad < spownPoint.Length ? tedad : spownPoint.Length - 1;
        roghan1 = Random.Range(azad, spownPoint.Length);
        doodza1 = Random.Range(azad, spownPoint.Length);
        enfejari1 = Random.Range(azad, spownPoint.Length);
        enemy_khialy1 = Random.Range(azad, spownPoint.Length);

        StartCoroutine("BuildNav");
        ejaze_optionE = true;
    }
}
