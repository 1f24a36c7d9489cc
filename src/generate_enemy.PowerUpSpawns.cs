/*
 * Each frame, while both Total_script.ejaze_taghire_parametrHA_hengame_bazi and ejaze_optionE are
 * true, checks four counters on Total_script; for each positive one it instantiates one prefab at
 * its spawn point and sets that counter back to zero.
 */
using System.Collections;
using UnityEngine;

public partial class generate_enemy : MonoBehaviour
{
    int A = 1, B = 1, C = 1, kh = 1;
    private Vector3 changePoint = new Vector3(0, 1, 0);
    float timeGenarateEnemy = .1f;

    void Update()
    {
        if (Total_script.ejaze_taghire_parametrHA_hengame_bazi)
            if (ejaze_optionE)
            {   //generate narenjake ke roghan sefid darad
                if (Total_script.roghan_makan > 0)
                {
                    Instantiate(roghan, spownPoint[roghan1].position, roghan.transform.rotation);
                    // Zeroing right after spawning keeps the next frame from spawning again, so
                    // any positive value, such as 3, still gives one instance.
                    Total_script.roghan_makan = 0;
                }
                // and baghie narenjake
                if (Total_script.doodza_makan > 0)
                {
                    Instantiate(narenjakeDoodza, spownPoint[doodza1].position, narenjakeDoodza.transform.rotation);
                    Total_script.doodza_makan = 0;
                }
                if (Total_script.enfejari_makan > 0)
                {
                    Instantiate(narenjakeEnfejari, spownPoint[enfejari1].position, narenjakeEnfejari.transform.rotation);
                    Total_script.enfejari_makan = 0;
                }
                if (Total_script.jadoogar2 > 0)
                {
                    // kh is 1, so enemy_khialy[1] spawns one unit above its spawn point
                    // (changePoint adds 0,1,0), with enemy[1]'s rotation.
                    Instantiate(enemy_khialy[kh], spownPoint[enemy_khialy1].position + changePoint, enemy[1].transform.rotation);
                    Total_script.jadoogar2 = 0;
                }
            }
    }

    IEnumerator BuildNav()
    {
        // Yields once, so the coroutine ends after one frame.
        yield return null;
    }


}
