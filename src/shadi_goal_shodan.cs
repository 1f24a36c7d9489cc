/*
 * Hides jangju at start. Once colider_tuye_darvaze reports goal_shodan, it shows jangju and hides
 * main_player, and it repeats this every frame while the flag stays set.
 */
using UnityEngine;

public class shadi_goal_shodan : MonoBehaviour
{
    public GameObject jangju;

    public GameObject main_player;

    public colider_tuye_darvaze colider_tuye_darvaze_Script;

    void Start()
    {
        colider_tuye_darvaze_Script = colider_tuye_darvaze_Script.GetComponent<colider_tuye_darvaze>();

        jangju.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if (colider_tuye_darvaze_Script.goal_shodan )
        {
            jangju.SetActive(true);
            main_player.SetActive(false);
        }
    }
}
