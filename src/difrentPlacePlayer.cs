/*
 * Places the main player at one of four groups of spawn points before play starts, but only in
 * level mode with a level above 100000; otherwise it just sets a default lateral target. A group
 * is picked from a random roll shifted by a stored factor, and a point within the group is picked
 * at random. Both choices are saved to PlayerPrefs, and a saved positive value wins over a new
 * draw, so a replay reuses the same start. The chosen index also sets moveX_mainPlayer's new_x,
 * and the anty_Enemy and enemy generator objects are enabled last.
 */
using UnityEngine;
using UnityEngine.UI;


public class difrentPlacePlayer : MonoBehaviour {

	private total_script Total_script;
    public moveX_mainPlayer moveX_mainPlayer_Script;
    public GameObject mainPlayer, mainCamera, generatEnemy, anty_Enemy;
    public Transform[] group_1, group_2, group_3, group_4;
    int rf1 ,rf2;
    void Awake ()
    {
        // The object tagged "Total" must exist when this Awake runs, or GetComponent is called on
        // null.
        Total_script = GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();
        if (Total_script.halate_marhaleii && Total_script.level > 100000){
            
            // Random.Range with ints excludes the top, so the roll is -5..13 before the factor is
            // added; for example a roll of 3 with a factor of 4 gives 7, which picks group_2.
            rf1 = Random.Range(-5,14);
            rf1 = rf1 + PlayerPrefs.GetInt("factorTekrarMarhale_startHarakat");
            if (PlayerPrefs.GetInt("rf1Start") > 0){
                rf1 = PlayerPrefs.GetInt("rf1Start");
            }
            if(rf1 < 5){
                rf2 = Random.Range(0,group_1.Length);
                if ((PlayerPrefs.GetInt("rf2Start") > 0)&&(PlayerPrefs.GetInt("rf2Start") < group_1.Length)){
                    rf2 = PlayerPrefs.GetInt("rf2Start");
                }
                mainPlayer.transform.position = new Vector3(group_1[rf2].position.x,mainPlayer.transform.position.y,group_1[rf2].position.z );
            }else if(rf1 < 9 || Total_script.mamuriat[5] > 0){
                rf2 = Random.Range(0,group_2.Length);
                // A saved rf2Start is reused only if it is above 0 and a valid index for this
                // group, so a saved 0 leads to a fresh draw.
                if ((PlayerPrefs.GetInt("rf2Start") > 0)&&(PlayerPrefs.GetInt("rf2Start") < group_2.Length)){
                    rf2 = PlayerPrefs.GetInt("rf2Start");
                }
                mainPlayer.transform.position = new Vector3(group_2[rf2].position.x,mainPlayer.transform.position.y,group_2[rf2].position.z );
            }else if(rf1 < 12 || Total_script.mamuriat[4] > 0){
                rf2 = Random.Range(0,group_3.Length);
                if ((PlayerPrefs.GetInt("rf2Start") > 0)&&(PlayerPrefs.GetInt("rf2Start") < group_3.Length)){
                    rf2 = PlayerPrefs.GetInt("rf2Start");
                }
                mainPlayer.transform.position = new Vector3(group_3[rf2].position.x,mainPlayer.transform.position.y,group_3[rf2].position.z );
            }else{
                rf2 = Random.Range(0,group_4.Length);
                if ((PlayerPrefs.GetInt("rf2Start") > 0)&&(PlayerPrefs.GetInt("rf2Start") < group_4.Length)){
                    rf2 = PlayerPrefs.GetInt("rf2Start");
                }
                mainPlayer.transform.position = new Vector3(group_4[rf2].position.x,mainPlayer.transform.position.y,group_4[rf2].position.z );
            }

            // The spawn index maps to new_x in a cycle of five, for example rf2 = 7 gives 7 % 5 =
            // 2 and new_x = 7.
            if (rf2%5 == 0){
                moveX_mainPlayer_Script.new_x = 9;
            }else if (rf2%5 == 1){
                moveX_mainPlayer_Script.new_x = 8;
            }else if (rf2%5 == 2){
                moveX_mainPlayer_Script.new_x = 7;
            }else if (rf2%5 == 3){
                moveX_mainPlayer_Script.new_x = 6;
            }else {
                moveX_mainPlayer_Script.new_x = 5;
            }

            anty_Enemy.transform.position = new Vector3(mainPlayer.transform.position.x, mainPlayer.transform.position.y, mainPlayer.transform.position.z);
            anty_Enemy.SetActive(true);
            generatEnemy.SetActive(true);
            PlayerPrefs.SetInt("rf1Start", rf1);
            PlayerPrefs.SetInt("rf2Start", rf2);
        }else{
            anty_Enemy.SetActive(true);
            moveX_mainPlayer_Script.new_x = 7;
            generatEnemy.SetActive(true);
        }
        
    }
	void Start () {
		
       
	}
}
